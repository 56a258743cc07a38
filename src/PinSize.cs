namespace Ralnetec.ZALBEVIO
{
	/// <summary>
	/// Pin size (width x height) with the movies made for it
	/// </summary>
	public class PinSize
	{
		protected int _width;
		protected int _height;
		protected PinMovieCollection _movies;

		public PinSize(int width, int height)
		{
			_width = width;
			_height = height;
			_movies = new PinMovieCollection();
		}

		public int Width { get { return _width; } }
		public int Height { get { return _height; } }
		public PinMovieCollection Movies { get { return _movies; } }
	}
}
