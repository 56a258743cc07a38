/*
 * Sixteen shared channel objects numbered 1 to 16 that convert implicitly to and from their
 * numbers; the All table and each Name are filled in only when a ChannelCollection is constructed.
 */
namespace Ralnetec.ZALBEVIO.Midi
{
	public class Channel
	{
		#region Implicit operators
		public static implicit operator int(Channel ch)
		{
			return ch.Number;
		}

		public static implicit operator Channel(int number)
		{
			// Indexes All directly, so a number above 16 or below 0 throws, while 0, or any number
			// looked up before a ChannelCollection exists, gives null.
			return All[number];
		}
		#endregion

		public static Channel CH1 = new Channel(1);
		public static Channel CH2 = new Channel(2);
		public static Channel CH3 = new Channel(3);
		public static Channel CH4 = new Channel(4);
		public static Channel CH5 = new Channel(5);
		public static Channel CH6 = new Channel(6);
		public static Channel CH7 = new Channel(7);
		public static Channel CH8 = new Channel(8);
		public static Channel CH9 = new Channel(9);
		public static Channel CH10 = new Channel(10);
		public static Channel CH11 = new Channel(11);
		public static Channel CH12 = new Channel(12);
		public static Channel CH13 = new Channel(13);
		public static Channel CH14 = new Channel(14);
		public static Channel CH15 = new Channel(15);
		public static Channel CH16 = new Channel(16);
		/// <summary>
		/// Seventeen slots so the index equals the channel number; slot 0 stays empty.
		/// </summary>
		public static readonly Channel[] All = new Channel[17];

		public int	 Number;
		public string  Name;
		
		protected Channel(int number)
		{
			Number = number;
		}

		public override string ToString()
		{
			return string.Format("{0}", Name);
		}
	}
}
