using System;
using System.Linq;
using System.Reflection;
using Ralnetec.ZALBEVIO.WLAN;
using Xunit;

namespace Ralnetec.ZALBEVIO.Tests
{
	/// <summary>
	/// WLAN page: searching through the Native Wifi API (the stand-in has no wireless adapter)
	/// and the channel of a frequency.
	/// </summary>
	[Collection("Program")]
	public class WlanTests
	{
		[Fact]
		public void RefreshWithoutAnAdapterListsNothingAndGivesAMessage()
		{
			FormMain form = TestApp.Start();
			Program.WLANs = null;

			typeof(PageWLAN).GetMethod("btnRefresh_Click", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(form.pageWLAN, new object[] { null, EventArgs.Empty });

			Assert.Empty(Program.WLANs.Cast<Wlan>());
			Assert.False(string.IsNullOrEmpty(Program.WLANs.LastNotificationMessage));
		}

		/// <summary>
		/// 2.4 GHz channels 1-14, 5 GHz channels 36-165 and 60 GHz (802.11ad) channels 1-4 by
		/// centre frequency in MHz; any other frequency gives 0.
		/// </summary>
		[Theory]
		[InlineData(2412, 1)]
		[InlineData(2484, 14)]
		[InlineData(5180, 36)]
		[InlineData(5825, 165)]
		[InlineData(58320, 1)]
		[InlineData(64800, 4)]
		[InlineData(65880, 0)]
		public void RefreshChannelGivesTheChannelOfAnExactFrequency(int frequency, int channel)
		{
			Wlan wlan = new Wlan("00:11:22:33:44:55");
			wlan.Frequency = frequency;
			wlan.RefreshChannel();
			Assert.Equal(channel, wlan.Channel);
		}
	}
}
