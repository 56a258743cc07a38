using System.Collections;

namespace Ralnetec.ZALBEVIO
{
	/// <summary>
	/// Typed wrapper over an ArrayList of the PinPicture objects of one movie, in playing order.
	/// </summary>
	public class PinPictureCollection : IEnumerable
	{
		protected PinMovie _movie;
		protected ArrayList _list = new ArrayList();

		public PinPictureCollection(PinMovie movie)
		{
			_movie = movie;
		}

		public IEnumerator GetEnumerator()
		{
			return _list.GetEnumerator();
		}

		public int Count { get { return _list.Count; } }

		public PinPicture this[int index]
		{
			get { return (PinPicture)_list[index]; }
		}

		public void Add(PinPicture picture)
		{
			_list.Add(picture);
		}

		public void Remove(PinPicture picture)
		{
			_list.Remove(picture);
		}
	}
}
