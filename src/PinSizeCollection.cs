using System.Collections;

namespace Ralnetec.ZALBEVIO
{
	/// <summary>
	/// Typed wrapper over an ArrayList of PinSize objects, in insertion order.
	/// </summary>
	public class PinSizeCollection : IEnumerable
	{
		protected ArrayList _list = new ArrayList();

		public IEnumerator GetEnumerator()
		{
			return _list.GetEnumerator();
		}

		public int Count { get { return _list.Count; } }

		public void Add(PinSize size)
		{
			_list.Add(size);
		}

		/// <summary>
		/// Adds a new size unless one of the same width and height is already there.
		/// </summary>
		public void Add(int width, int height)
		{
			foreach (PinSize size in _list)
			{
				if (size.Width == width && size.Height == height) return;
			}
			_list.Add(new PinSize(width, height));
		}

		public void Clear()
		{
			_list.Clear();
		}
	}
}
