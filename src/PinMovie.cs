using System;

namespace Ralnetec.ZALBEVIO
{
	/// <summary>
	/// Uebergeordnete Klasse fuer Pictures
	/// </summary>
	public class PinMovie
	{
		protected PinMovieCollection _movies;
		protected PinPictureCollection _pictures;
		protected string _name;
		protected int _width;
		protected int _height;
		
		/// <summary>
		/// Daten einer zusammenhaengenden Aufnahme
		/// </summary>
		/// <param name="movies">Container mit Aufnahmen</param>
		/// <param name="name">Name der Aufnahme</param>
		/// <param name="width">Ausgangsbreite der Aufnahme</param>
		/// <param name="height">Ausgangshoehe der Aufnahme</param>
		public PinMovie(PinMovieCollection movies, string name, int width, int height)
		{
			_movies = movies;
			// The collection receives this movie as its owner; it is created once and never
			// replaced.
			_pictures = new PinPictureCollection(this);

			_name = name;
			// Width and height keep the original size and never change later; only Name can
			// change.
			_width = width;
			_height = height;
		}

		public PinMovieCollection Movies { get { return _movies; } }
		public PinPictureCollection Pictures { get { return _pictures; } }
		public string Name { get { return _name; } set { _name = value; } }
		public int Width { get { return _width; } }
		public int Height { get { return _height; } }
		public override string ToString()
		{
			// For example, Demo at 60x27 with three pictures gives "Demo, 60x27 Pictures: 3".
			return String.Format("{0}, {1}x{2} Pictures: {3}", _name, _width, _height, _pictures.Count);
		}
	}
}
