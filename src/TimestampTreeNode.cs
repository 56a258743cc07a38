using System;
using System.Windows.Forms;

namespace Ralnetec.ZALBEVIO
{
	/// <summary>
	/// A tree node with the time it was last seen, so stale nodes can be removed.
	/// </summary>
	public class TimestampTreeNode : TreeNode
	{
		protected DateTime _dtTimestamp;
		public DateTime Timestamp
		{
			get { return _dtTimestamp; }
			set { _dtTimestamp = value; }
		}
	}
}
