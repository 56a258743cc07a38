/*
 * Tests the virtual device control, the PageMain and PageView pages that drive it, and the
 * PinArray and DeviceType rules beneath it. Device puts the shared Program.VirtualDevice into a
 * known model, position, zoom and empty pin state before each test, and Page looks up a page
 * inside the one main window. Field and Call use reflection to reach private controls and
 * handlers, so a test can act as the user without showing the form. Render draws the picture box
 * into an 800 by 400 bitmap, Count counts pixels of one exact colour, and ToScreen turns a device
 * point into a picture-box point for simulated mouse moves. Tests that change lasting settings
 * reset them at the end.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Ralnetec.ZALBEVIO.Tests
{
	/// <summary>
	/// The virtual device (issue 3): the view, its mouse, and PageMain / PageView driving it.
	/// </summary>
	public class VirtualDeviceTests
	{
		/// <summary>
		/// Every property set here may have been changed by an earlier test on the same shared
		/// device, so each is reset on every call; the model is set first, and the positions, zoom,
		/// pins and encoding are reset after it.
		/// </summary>
		private static VirtualDeviceControl Device(DeviceType deviceType)
		{
			TestApp.Start();
			VirtualDeviceControl device = Program.VirtualDevice;
			device.DeviceType = deviceType;
			device.SetWorkingPosition(Position.Front);
			device.ViewPosition = Position.Front;
			device.Percent = 100;
			device.PinArray.Clear();
			Program.BrailleEncoding = 0;
			return device;
		}

		private static T Page<T>() where T : Control
		{
			return (T)Find(TestApp.Start(), typeof(T));
		}

		/// <summary>
		/// Depth-first search of the control tree; it returns the first control whose exact type
		/// matches, so a subclass does not match, and null if none does.
		/// </summary>
		private static Control Find(Control parent, Type type)
		{
			foreach (Control c in parent.Controls)
			{
				if (c.GetType() == type) return c;
				Control found = Find(c, type);
				if (found != null) return found;
			}
			return null;
		}

		private static object Field(object o, string name)
		{
			// GetField does not return private fields declared on a base class, so the loop checks
			// each type up the hierarchy itself.
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo fi = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (fi != null) return fi.GetValue(o);
			}
			throw new MissingFieldException(name);
		}

		private static void Call(object o, string method, params object[] args)
		{
			// Only non-public instance methods declared on the object's own type are found this
			// way, which matches the private event handlers the tests call.
			o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
		}

		private static Bitmap Render(VirtualDeviceControl device)
		{
			// The picture box is resized before drawing so that the layout, and the transform it
			// sets, fit the 800 by 400 bitmap.
			device.pic.Size = new Size(800, 400);
			Bitmap bmp = new Bitmap(800, 400);
			device.pic.DrawToBitmap(bmp, new Rectangle(0, 0, 800, 400));
			return bmp;
		}

		private static int Count(Bitmap bmp, KnownColor color)
		{
			// Colours are compared by exact ARGB, so blended edge pixels are not counted; this is
			// why the painting tests use lower bounds rather than exact counts, except where a
			// pin's size is known.
			int argb = Color.FromKnownColor(color).ToArgb();
			int n = 0;
			for (int y = 0; y < bmp.Height; y++)
				for (int x = 0; x < bmp.Width; x++)
					if (bmp.GetPixel(x, y).ToArgb() == argb) n++;
			return n;
		}

		/// <summary>
		/// Point in the picture box where the painted device shows the given device point.
		/// </summary>
		private static Point ToScreen(VirtualDeviceControl device, Point pt)
		{
			// Renders first, so the device's private _matrix transform used below belongs to the
			// 800 by 400 layout.
			Render(device);
			Point[] pts = { pt };
			((Matrix)Field(device, "_matrix")).TransformPoints(pts);
			return pts[0];
		}

		private static MouseEventArgs Mouse(MouseButtons buttons, Point pt)
		{
			return new MouseEventArgs(buttons, 1, pt.X, pt.Y, 0);
		}

		[Fact]
		public void View_PaintsBodyKeysAndRaisedPins()
		{
			VirtualDeviceControl device = Device(DeviceType.BD40II);
			device.ColorDevice = KnownColor.Navy;
			device.ColorKey0 = KnownColor.Olive;
			device.ColorPin0 = KnownColor.Gray;
			device.ColorPin1 = KnownColor.Lime;

			// Counted before any pin is raised: no lime pixel may appear then, so the lime counted
			// later can only come from raised pins.
			int lime0 = Count(Render(device), KnownColor.Lime);
			device.PinArray.SetAllPins(true);
			Bitmap bmp = Render(device);

			Assert.Equal(0, lime0);
			// More than 80 * 4 = 320 lime pixels are needed after every pin is raised.
			Assert.True(Count(bmp, KnownColor.Lime) > 80 * 4, "raised pins");
			Assert.True(Count(bmp, KnownColor.Navy) > 1000, "body");
			Assert.True(Count(bmp, KnownColor.Olive) > 100, "keys");
		}

		[Fact]
		public void ChoosingAModel_RelaysTheView()
		{
			VirtualDeviceControl device = Device(DeviceType.BD40);
			Size bd40 = device.DeviceSize;
			device.DeviceType = DeviceType.Virtual128x64;

			// 90 + 80 pins x 5 + 40 cell gaps + 90
			Assert.Equal(620, bd40.Width);
			Assert.Equal(128, device.PinArray.CountX);
			Assert.Equal(64, device.PinArray.CountY);
			// 90 + 128 * 5 + 90 = 820; unlike the BD40 width of 620, this model's expected width
			// has no cell gaps.
			Assert.Equal(90 + 128 * 5 + 90, device.DeviceSize.Width);
			Assert.Equal(128, device.PinAreaMain.Width);
		}

		[Theory]
		[InlineData(0, new[] { 0, 0, 1, 2 })]		// German '1': dots 1 and 6
		[InlineData(1, new[] { 0, 1 })]				// US '1': dot 2
		public void Text_SetsThePinsOfItsBrailleInTheChosenEncoding(int encoding, int[] pins)
		{
			VirtualDeviceControl device = Device(DeviceType.BD40);
			PageView view = Page<PageView>();
			ComboBox cbo = (ComboBox)Field(view, "cboBrailleEncoding");
			// Clearing the selection first makes the next assignment a real change, so the change
			// handler runs even when the wanted encoding was already selected.
			cbo.SelectedIndex = -1;
			cbo.SelectedIndex = encoding;

			device.Text = "1ab";

			Assert.Equal(encoding, Program.BrailleEncoding);
			bool[,] expected = new bool[256, 256];
			// The pairs in pins are (x, y) coordinates: for German, (0, 0) and (1, 2).
			for (int i = 0; i < pins.Length; i += 2) expected[pins[i], pins[i + 1]] = true;
			expected[2, 0] = true;									// a: dot 1
			expected[4, 0] = true; expected[4, 1] = true;			// b: dots 1, 2
			// Each character takes a cell two pins wide and four high, so "1ab" fills x 0 to 5;
			// every pin there is checked, down ones included.
			for (int x = 0; x < 6; x++)
				for (int y = 0; y < 4; y++)
					Assert.True(expected[x, y] == device.PinArray[x, y], string.Format("pin {0},{1}", x, y));
		}

		[Fact]
		public void PageMain_TypedTextAllOnAllOff()
		{
			VirtualDeviceControl device = Device(DeviceType.BD40);
			PageMain page = Page<PageMain>();

			TextBox txtText = (TextBox)Field(page, "txtText");
			// Mono's line feed reaches the device as the carriage return it splits lines on.
			txtText.Text = "ab\ncd";
			// Setting the text box's text is enough to update the device; its change handler
			// passes the text on with the line feed replaced.
			Assert.Equal("ab\rcd", device.Text);
			txtText.Text = "a";
			// Each result is stored and asserted only at the end, so All off always runs and
			// leaves the pins down even if an earlier check would fail.
			bool a = device.PinArray[0, 0] && !device.PinArray[1, 0];
			Call(page, "btnAllOn_Click", null, EventArgs.Empty);
			// (79, 3) is the last pin of the BD40's 80 by 4 array, so both corners are checked.
			bool on = device.PinArray[1, 0] && device.PinArray[79, 3];
			Call(page, "btnAllOff_Click", null, EventArgs.Empty);

			Assert.True(a);
			Assert.True(on);
			Assert.False(device.PinArray[0, 0]);
		}

		[Fact]
		public void PageMain_PWMValueGoesToTheDevice()
		{
			VirtualDeviceControl device = Device(DeviceType.BD4_PWM);
			PageMain page = Page<PageMain>();
			((ComboBox)Field(page, "cboPWMValue")).SelectedIndex = 5;

			// List index 5 gives PWM value 5, so entries map one to one onto values.
			Assert.Equal(5, device.PWMValue);
			Assert.True(device.DeviceType.UsePWM);
		}

		[Fact]
		public void PageMain_ShowClock_DrawsTheTime()
		{
			VirtualDeviceControl device = Device(DeviceType.Virtual128x64);
			PageMain page = Page<PageMain>();
			((CheckBox)Field(page, "chkShowDateTime")).Checked = true;
			bool show = device.ShowDateTime;
			// DrawDateTime is called directly, so the test does not depend on a timer having drawn
			// the clock; more than 20 raised pins counts as drawn.
			device.PinArray.DrawDateTime();

			int raised = 0;
			foreach (bool pin in (bool[,])device.PinArray) if (pin) raised++;
			((CheckBox)Field(page, "chkShowDateTime")).Checked = false;

			Assert.True(show);
			Assert.True(raised > 20);
		}

		[Fact]
		public void CrossByMouse_DrawsRowAndColumnOfThePin()
		{
			VirtualDeviceControl device = Device(DeviceType.Virtual128x64);
			CheckBox chk = (CheckBox)Field(Page<PageMain>(), "chkDrawCrossByMouse");
			chk.Checked = true;
			try
			{
				Point pin = device.PtPins;
				// Moves 10 pin steps right and 3 down from the top-left pin, plus 1 pixel so the
				// point lands inside pin (10, 3) rather than on its edge.
				pin.Offset(10 * device._pinStep + 1, 3 * device._pinStep + 1);
				Point pt = ToScreen(device, pin);
				Call(device, "pic_MouseMove", device.pic, Mouse(MouseButtons.None, pt));
				Call(device, "pic_MouseMove", device.pic, Mouse(MouseButtons.None, pt));

				// The cross is the whole column 10 and row 3: (10, 60) is far down the column,
				// (100, 3) far along the row, and (11, 4) lies on neither, so it stays down.
				Assert.True(device.PinArray[10, 60]);
				Assert.True(device.PinArray[100, 3]);
				Assert.False(device.PinArray[11, 4]);
			}
			finally { chk.Checked = false; }
		}

		[Fact]
		public void PageMain_TestLines()
		{
			VirtualDeviceControl device = Device(DeviceType.BD40);
			PageMain page = Page<PageMain>();
			// InitDrawLines fills the line lists; without it, index 4 could not be selected.
			Call(page, "InitDrawLines");
			((ComboBox)Field(page, "cboVerticalLine")).SelectedIndex = 4;	// column 5
			((CheckBox)Field(page, "chkDrawVerticalLine")).Checked = true;
			// The pins are read while the line is drawn: column x = 4 must be up in rows 0 and 3,
			// and its neighbour x = 5 down.
			bool[] column = { device.PinArray[4, 0], device.PinArray[4, 3], device.PinArray[5, 0] };
			((CheckBox)Field(page, "chkDrawVerticalLine")).Checked = false;

			Assert.Equal(new[] { true, true, false }, column);
		}

		[Fact]
		public void PageView_BrailleTableDialogShowsTheTable()
		{
			Device(DeviceType.BD40);
			PageView view = Page<PageView>();
			Call(view, "lblBrailleEncoding_LinkClicked", null, null);
			Form dialog = (Form)Field(view, "frmBrailleEncodingDialog");
			try
			{
				Assert.True(dialog.Visible);
				Assert.Equal(256, ((ListView)Field(dialog, "lv")).Items.Count);
				// Closed by the user, the one dialog is only hidden and the link shows it again.
				dialog.Close();
				// The same dialog object is checked again after Close, because the link shows it
				// again rather than making a new one.
				Call(view, "lblBrailleEncoding_LinkClicked", null, null);
				Assert.True(dialog.Visible);
			}
			finally { dialog.Hide(); }
		}

		[Fact]
		public void PageView_WorkingPositionRotatesPinsAndView()
		{
			VirtualDeviceControl device = Device(DeviceType.Virtual128x64);
			PageView view = Page<PageView>();
			// Setting the position control is enough to update the device; the device, its pin
			// array and, with separate view positions off, the view all follow.
			view.gbWorkingPosition.Value = Position.Left;
			try
			{
				Assert.Equal(Position.Left, device.WorkingPosition);
				Assert.Equal(Position.Left, device.PinArray.WorkingPosition);
				Assert.Equal(Position.Left, device.ViewPosition);
				// Turning to Left swaps the pin area: 128 by 64 becomes 64 wide and 128 high.
				Assert.Equal(64, device.PinAreaMain.Width);
				Assert.Equal(128, device.PinAreaMain.Height);
			}
			finally { view.gbWorkingPosition.Value = Position.Front; }
		}

		[Fact]
		public void PageView_ColourAndTextAlphaChangePainting()
		{
			VirtualDeviceControl device = Device(DeviceType.BD40);
			PageView view = Page<PageView>();
			((ColorComboBox)Field(view, "cboColorPin0")).SelectedItem = KnownColor.Red;
			((TrackBar)Field(view, "sldTextAlpha")).Value = 0;
			device.ColorPin1 = KnownColor.Lime;
			device.Text = "a";

			// Text alpha 0 means no text is painted over the pins, so only the single raised pin
			// of 'a' gives lime pixels.
			Bitmap bmp = Render(device);

			Assert.Equal(KnownColor.Red, device.ColorPin0);
			Assert.Equal(0, device.TextAlpha);
			Assert.True(Count(bmp, KnownColor.Red) > 100);
			Assert.Equal(9, Count(bmp, KnownColor.Lime));	// dot 1 of 'a', 3x3 px, no text over it
			((TrackBar)Field(view, "sldTextAlpha")).Value = 100;
		}

		[Fact]
		public void Settings_ModelPositionsAndColoursSurviveARestart()
		{
			VirtualDeviceControl device = Device(DeviceType.HyperBraille60x60);
			device.UseViewPositionSeparately = true;
			device.SetWorkingPosition(Position.Rear);
			device.ViewPosition = Position.Right;
			device.ColorKey1 = KnownColor.Orange;
			device.TextAlpha = 77;
			// Saved while the values differ from their defaults; the changes below make sure that
			// the load, and nothing else, brings them back.
			Program.Settings.SaveVirtualDeviceControl(device);
			device.UseViewPositionSeparately = false;
			device.DeviceType = DeviceType.BD40;
			device.SetWorkingPosition(Position.Front);
			device.ColorKey1 = KnownColor.Red;

			// LoadVirtualDeviceControl returns true when it found the settings saved above.
			Assert.True(Program.Settings.LoadVirtualDeviceControl(device));
			Assert.Equal(DeviceType.HyperBraille60x60, device.DeviceType);
			Assert.Equal(Position.Rear, device.WorkingPosition);
			Assert.Equal(Position.Right, device.ViewPosition);
			Assert.Equal(KnownColor.Orange, device.ColorKey1);
			Assert.Equal(77, device.TextAlpha);
			device.UseViewPositionSeparately = false;
			device.TextAlpha = 100;
		}

		[Fact]
		public void PageView_ShowsThePositionsLoadedAfterItWasMade()
		{
			VirtualDeviceControl device = Device(DeviceType.HyperBraille60x60);
			PageView view = Page<PageView>();
			FormMain form = TestApp.Start();
			// The form is shown and PageView's tab selected, so Timer_Tick runs on a visible page;
			// the finally block hides the form again.
			form.Show();
			TabControl tc = (TabControl)view.Parent.Parent;
			tc.SelectedTab = (TabPage)view.Parent;
			try
			{
				device.UseViewPositionSeparately = true;
				device.SetWorkingPosition(Position.Right);
				device.ViewPosition = Position.Rear;
				// Timer_Tick is called directly, so the page takes the device's positions without
				// waiting for its timer.
				view.Timer_Tick();

				Assert.Equal(Position.Right, view.gbWorkingPosition.Value);
				Assert.Equal(Position.Rear, ((PositionControl)Field(view, "gbViewPosition")).Value);
				Assert.Equal(Position.Rear, device.ViewPosition);
			}
			finally
			{
				form.Hide();
				((CheckBox)Field(view, "chkUseViewPositionSeparately")).Checked = false;
				view.gbWorkingPosition.Value = Position.Front;
			}
		}

		// Rules

		[Theory]
		[InlineData(Position.Front, 1, 0)]
		[InlineData(Position.Rear, 126, 63)]
		[InlineData(Position.Left, 127, 1)]
		[InlineData(Position.Right, 0, 62)]
		public void PinArray_WritesRotatedByWorkingPosition(Position position, int storedX, int storedY)
		{
			PinArray pins = new PinArray();
			pins.CountX = 128;
			pins.CountY = 64;
			pins.WorkingPosition = position;

			// The write goes through the rotation for the working position: at 128 by 64, Rear
			// maps (x, y) to (127 - x, 63 - y), Left to (127 - y, x) and Right to (y, 63 - x), so
			// (1, 0) is stored at (126, 63), (127, 1) or (0, 62).
			pins[1, 0] = true;

			Assert.True(pins[storedX, storedY]);
			int raised = 0;
			// The cast gives the stored array without rotation; exactly one raised pin shows that
			// the write set no other pin.
			foreach (bool pin in (bool[,])pins) if (pin) raised++;
			Assert.Equal(1, raised);
		}

		[Fact]
		public void DeviceTypes_EachFallsUnderAGroupOfTheModelTree()
		{
			int[] groups = { 16, 17, 20, 21, 24, 32, 48, 64, 80, 96, 112, 128, 144, 160 };
			foreach (DeviceType deviceType in DeviceType.DeviceTypes)
			{
				// Bits 8 to 15 of an ID give its group, and the top four bits must equal its
				// Serie: 0x1104 gives group 0x11 = 17 and Serie 0x1000.
				Assert.Contains((deviceType.ID >> 8) & 255, groups);
				Assert.Equal((int)deviceType.Serie, deviceType.ID & 0xF000);
			}
			// Two fixed IDs pin the layout down: BD4_PWM is in group 17 and FlatPCB6 in group 0x15
			// = 21.
			Assert.Equal(0x1104, DeviceType.BD4_PWM.ID);
			Assert.Equal(0x1506, DeviceType.FlatPCB6.ID);
		}
	}
}
