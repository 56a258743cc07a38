using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Ralnetec.ZALBEVIO.Config;
using Xunit;

namespace Ralnetec.ZALBEVIO.Tests
{
	public class ScreenCaptureTests
	{
		/// <summary>
		/// Shows a window on the (Xvfb) screen exactly the size of the main pin area, left half black
		/// and right half white, and lets the capture loop map it at SX 1. Only the gray filter is
		/// on, with the band 0..50, so black pixels are in the band.
		/// </summary>
		private static bool[,] CaptureHalfBlackWindow(ScreenCaptureMode mode, bool invert)
		{
			TestApp.Start();
			ScreenCapture sc = Program.ScreenCapture;
			var area = Program.VirtualDevice.PinAreaMain;
			int w = area.Width, h = area.Height;
			Form form = new Form() { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, ShowInTaskbar = false, TopMost = true };
			form.Bounds = new Rectangle(30, 40, w, h);
			form.BackColor = Color.Black;
			form.Controls.Add(new Panel() { Dock = DockStyle.Right, Width = w - w / 2, BackColor = Color.White });
			try
			{
				form.Show();
				sc.FilterGray.Active = true;
				sc.FilterGray.V1 = 0;
				sc.FilterGray.V2 = 50;
				sc.FilterRed.Active = sc.FilterGreen.Active = sc.FilterBlue.Active = false;
				sc.FollowMousePointer = sc.ShowMousepointer = sc.FollowFocus = false;
				sc.SX = 1f;
				sc.CapturePosition = form.Location;
				sc.Mode = mode;
				sc.Invert = invert;
				// The corner pin is white (off, or on when inverted); it starts the other way, so a
				// pass of the loop (every 50 ms) shows.
				area.SetAllPins(false);
				area[w - 1, h - 1] = !invert;
				sc.Active = true;
				DateTime end = DateTime.Now.AddSeconds(5);
				while (area[w - 1, h - 1] != invert && DateTime.Now < end)
				{
					Application.DoEvents();
					Thread.Sleep(20);
				}
				Thread.Sleep(200);
				sc.Active = false;
				Thread.Sleep(200);
				bool[,] pins = new bool[w, h];
				for (int y = 0; y < h; y++)
					for (int x = 0; x < w; x++)
						pins[x, y] = area[x, y];
				return pins;
			}
			finally
			{
				sc.Active = false;
				sc.Invert = false;
				sc.Mode = ScreenCaptureMode.Threshold;
				form.Close();
			}
		}

		[Fact]
		public void ActiveCaptureSetsThePinsOfTheScreenRegionInsideTheFilter()
		{
			bool[,] pins = CaptureHalfBlackWindow(ScreenCaptureMode.Threshold, false);
			int w = pins.GetLength(0), h = pins.GetLength(1);
			for (int y = 0; y < h; y++)
				for (int x = 0; x < w; x++)
					Assert.True(pins[x, y] == (x < w / 2), string.Format("pin {0},{1}", x, y));
			Assert.Equal(new Rectangle(30, 40, w, h), Program.ScreenCapture.SourceRectangle);
		}

		/// <summary>
		/// Invert flips every pin; edge detection raises only the column where the filter result
		/// changes (the last black column).
		/// </summary>
		[Theory]
		[InlineData(ScreenCaptureMode.Threshold, true)]
		[InlineData(ScreenCaptureMode.EdgeDetection, false)]
		public void InvertAndEdgeDetectionChangeThePins(ScreenCaptureMode mode, bool invert)
		{
			bool[,] pins = CaptureHalfBlackWindow(mode, invert);
			int w = pins.GetLength(0), h = pins.GetLength(1);
			for (int y = 0; y < h; y++)
				for (int x = 0; x < w; x++)
				{
					bool expected = invert ? x >= w / 2 : x == w / 2 - 1;
					Assert.True(pins[x, y] == expected, string.Format("pin {0},{1}", x, y));
				}
		}

		/// <summary>
		/// Threshold +/- moves the band of the active filter by the Shift step (10): with Anchor both
		/// bounds, without only V1; a step that leaves 0..255 or passes V2 is refused.
		/// </summary>
		[Theory]
		[InlineData(true, 80, 120, 1, 90, 130)]
		[InlineData(false, 80, 120, 1, 90, 120)]
		[InlineData(true, 200, 250, 1, 200, 250)]
		[InlineData(false, 115, 120, 1, 115, 120)]
		[InlineData(true, 5, 40, -1, 5, 40)]
		public void ThresholdShortcutMovesTheActiveFilterBand(bool anchor, int v1, int v2, int step, int expectedV1, int expectedV2)
		{
			TestApp.Start();
			ScreenCapture sc = Program.ScreenCapture;
			sc.FilterRed.Active = sc.FilterGreen.Active = sc.FilterBlue.Active = false;
			Filter f = sc.FilterGray;
			f.Active = true;
			f.Anchor = anchor;
			f.V1 = v1;
			f.V2 = v2;

			ShortcutAction action = step > 0 ? ShortcutAction.ThresholdPlus : ShortcutAction.ThresholdMinus;
			action.Action();

			Assert.Equal(expectedV1, f.V1);
			Assert.Equal(expectedV2, f.V2);
		}

		/// <summary>
		/// In the config menu Pos1 takes a filter's lower bound to 0 and End its upper bound to 255;
		/// with Anchor set the band keeps its width.
		/// </summary>
		[Theory]
		[InlineData(false, false, 0, 120)]
		[InlineData(false, true, 80, 255)]
		[InlineData(true, true, 215, 255)]
		public void FilterPos1AndEndMoveTheBandToTheEnds(bool anchor, bool end, int expectedV1, int expectedV2)
		{
			TestApp.Start();
			Filter f = Program.ScreenCapture.FilterGray;
			f.Anchor = anchor;
			f.V1 = 80;
			f.V2 = 120;
			ConfigValueFilter value = new ConfigValueFilter(ConfigValues.FilterGray, "Filter gray", "Filter Grau", "Filtro gris", new Filter(true, true, 80, 120), 0, 255, 1, 10, 50);

			if (end) value.ActionEnd(); else value.ActionPos1();

			Assert.Equal(expectedV1, f.V1);
			Assert.Equal(expectedV2, f.V2);
		}

		/// <summary>
		/// Zoom steps by 1.25 within 0.01..10 around the region's centre; a move steps half the region
		/// and stops where the region's centre reaches the screen edge.
		/// </summary>
		[Theory]
		[InlineData("ZoomUp", 1f, 1, 1.25f)]
		[InlineData("ZoomUp", 9f, 1, 10f)]
		[InlineData("ZoomDown", 0.011f, 1, 0.01f)]
		[InlineData("MoveRight", 1f, 100, 1f)]
		[InlineData("MoveLeft", 1f, 100, 1f)]
		public void ZoomAndMoveShortcutsAreClamped(string name, float sx, int count, float expectedSx)
		{
			TestApp.Start();
			ScreenCapture sc = Program.ScreenCapture;
			var area = Program.VirtualDevice.PinAreaMain;
			Rectangle screen = SystemInformation.VirtualScreen;
			sc.SX = sx;
			sc.CapturePosition = new Point(100, 100);
			int w = (int)(area.Width / sx);

			ShortcutAction action = (ShortcutAction)typeof(ShortcutAction).GetField(name).GetValue(null);
			for (int i = 0; i < count; i++)
				action.Action();

			Assert.Equal(expectedSx, sc.SX, 3);
			if (name == "MoveRight")
				Assert.Equal(screen.Right - 1 - w / 2, sc.CapturePosition.X);
			else if (name == "MoveLeft")
				Assert.Equal(screen.Left - w / 2, sc.CapturePosition.X);
			else if (sx == 1f)
				Assert.Equal(100 + area.Width / 2 - (int)(area.Width / 1.25f) / 2, sc.CapturePosition.X);
			sc.SX = 1f;
		}

		private static void Press(DeviceKey key)
		{
			key.IsPressed = true;
			key.IsPressed = false;
		}

		/// <summary>
		/// The config menu key (LGesture) switches the device keys into the menu: right enters Favorites, down
		/// moves to its second value (edge detection), select toggles it.
		/// </summary>
		[Fact]
		public void ConfigMenuWalksWithTheDeviceKeysAndChangesAValue()
		{
			TestApp.Start();
			ScreenCapture sc = Program.ScreenCapture;
			DeviceKeyCollection keys = Program.VirtualDevice.Keys;
			sc.Mode = ScreenCaptureMode.Threshold;
			// The capture loop takes up the device's key events within 200 ms.
			Thread.Sleep(500);
			Press(keys.LGesture);
			try
			{
				Assert.True(sc.ConfigMenuMode);
				Press(keys.RRight);
				Press(keys.LDown);
				Assert.Equal(ConfigValues.EdgeDetection, ((ConfigItemValue)sc.ConfigMenu.SelectedItem).Value.ID);
				Press(keys.LSelect);
				Assert.Equal(ScreenCaptureMode.EdgeDetection, sc.Mode);
				Press(keys.LUp);
				Press(keys.LLeft);
				Assert.Same(sc.ConfigMenu.Items[0], sc.ConfigMenu.SelectedItem);
			}
			finally
			{
				Press(keys.LGesture);
				sc.Mode = ScreenCaptureMode.Threshold;
			}
			Assert.False(sc.ConfigMenuMode);
		}

		/// <summary>
		/// With no default sound device (none under Mono) every top-level item is spoken on the walk
		/// down, mute and volume read off / 0 and can't be changed, and the walk reaches the last item.
		/// </summary>
		[Fact]
		public void ConfigMenuWalksToItsLastItemWithoutASoundDevice()
		{
			TestApp.Start();
			ScreenCapture sc = Program.ScreenCapture;
			DeviceKeyCollection keys = Program.VirtualDevice.Keys;
			Assert.Null(Program.SoundDevices.DefaultDevice);
			Thread.Sleep(500);
			Press(keys.LGesture);
			try
			{
				ConfigItemCollection items = sc.ConfigMenu.Items;
				while (sc.ConfigMenu.SelectedItem != items[items.Count - 1])
				{
					Press(keys.LDown);
					ConfigValue value = ((ConfigItemValue)sc.ConfigMenu.SelectedItem).Value;
					if (value.ID == ConfigValues.SoundDeviceMute)
					{
						Press(keys.LSelect);
						Assert.False(((ConfigValueBool)value).GetValue());
					}
					else if (value.ID == ConfigValues.SoundDeviceVolume)
					{
						Press(keys.LZoomUp);
						Assert.Equal(0, ((ConfigValueInt)value).GetValue());
					}
				}
			}
			finally
			{
				Press(keys.LGesture);
			}
			Assert.False(sc.ConfigMenuMode);
		}
	}
}
