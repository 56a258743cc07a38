namespace Ralnetec.ZALBEVIO
{
	/// <summary>
	/// An item of a combo box: the text it shows and the object behind it.
	/// </summary>
	public class ComboBoxItem
	{
		protected string _text;
		protected object _tag;

		public ComboBoxItem(string text, object tag)
		{
			_text = text;
			_tag = tag;
		}

		public object Tag { get { return _tag; } }

		public override string ToString()
		{
			return _text;
		}
	}
}
