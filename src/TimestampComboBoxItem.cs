using System;

namespace Ralnetec.ZALBEVIO
{
	/// <summary>
	/// An item of a combo box with the time it was last seen, so stale items can be removed.
	/// </summary>
	public class TimestampComboBoxItem
	{
		protected DateTime _dtTimestamp;
		public DateTime Timestamp
		{
			get { return _dtTimestamp; }
			set { _dtTimestamp = value; }
		}
	}
}
