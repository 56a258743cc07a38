/*
 * Turns the virtual device's finger events into Windows touch injection. Create sets up injection
 * once and returns null if that fails. After that, every TouchChanged event of the device re-sends
 * each finger that is down now or was down at the last event. The per-finger state kept in
 * _pressed decides whether a contact starts, moves or ends.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Ralnetec.ZALBEVIO
{
	/// <summary>
	/// Passes the fingers of the virtual device on to Windows as touch input: each finger is one
	/// touch contact, placed on the primary screen by its ScalarX/ScalarY.
	/// </summary>
	public class TouchInjector
	{
		#region Windows
		/// <summary>
		/// Sequential layout keeps the fields in the order of the native structure InjectTouchInput
		/// reads, so changing the order or type of a field shifts every later field.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct POINTER_INFO
		{
			public uint pointerType;
			public uint pointerId;
			public uint frameId;
			public uint pointerFlags;
			public IntPtr sourceDevice;
			public IntPtr hwndTarget;
			public Point ptPixelLocation;
			public Point ptHimetricLocation;
			public Point ptPixelLocationRaw;
			public Point ptHimetricLocationRaw;
			public uint dwTime;
			public uint historyCount;
			public int InputData;
			public uint dwKeyStates;
			public ulong PerformanceCount;
			public int ButtonChangeType;
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct POINTER_TOUCH_INFO
		{
			public POINTER_INFO pointerInfo;
			public uint touchFlags;
			public uint touchMask;
			public UIA.RECT rcContact;
			public UIA.RECT rcContactRaw;
			public uint orientation;
			public uint pressure;
		}

		public const uint TOUCH_FEEDBACK_DEFAULT = 0x1;
		public const uint PT_TOUCH = 2;
		public const uint POINTER_FLAG_INRANGE = 0x00000002;
		public const uint POINTER_FLAG_INCONTACT = 0x00000004;
		public const uint POINTER_FLAG_DOWN = 0x00010000;
		public const uint POINTER_FLAG_UPDATE = 0x00020000;
		public const uint POINTER_FLAG_UP = 0x00040000;

		[DllImport("user32.dll", SetLastError = true)]
		public static extern bool InitializeTouchInjection(uint maxCount, uint dwMode);

		[DllImport("user32.dll", SetLastError = true)]
		public static extern bool InjectTouchInput(uint count, [In] POINTER_TOUCH_INFO[] contacts);
		#endregion

		protected VirtualDeviceControl _device;
		/// <summary>
		/// Finger i's pressed state at the last event, one entry per contact set up in Create.
		/// </summary>
		protected bool[] _pressed;

		/// <summary>
		/// Returns null when Windows has no touch injection.
		/// </summary>
		public static TouchInjector Create(VirtualDeviceControl device)
		{
			try
			{
				// Allows at most 10 contacts, matching the size of _pressed. A false result, or
				// any exception from the call, gives null.
				if (!InitializeTouchInjection(10, TOUCH_FEEDBACK_DEFAULT)) return null;
			}
			catch (Exception)
			{
				return null;
			}
			return new TouchInjector(device);
		}

		protected TouchInjector(VirtualDeviceControl device)
		{
			_device = device;
			_pressed = new bool[10];
			_device.TouchChanged += new EventHandler(Device_TouchChanged);
		}

		/// <summary>
		/// A finger put down starts a contact, one that stays down moves it, one lifted ends it.
		/// </summary>
		private void Device_TouchChanged(object sender, EventArgs e)
		{
			Rectangle screen = Screen.PrimaryScreen.Bounds;
			FingerCollection fingers = _device.Fingers;
			POINTER_TOUCH_INFO[] contacts = new POINTER_TOUCH_INFO[fingers.Count];
			uint count = 0;
			// Fingers from index 10 on are skipped. Only the first count entries of contacts are
			// passed on.
			for (int i = 0; i < fingers.Count && i < _pressed.Length; i++)
			{
				Finger f = fingers[i];
				// A finger that is up now and was up before has nothing to report.
				if (!f.Pressed && !_pressed[i]) continue;
				uint flags;
				// Up after down ends the contact, down after up starts it, and down after down
				// moves it.
				if (!f.Pressed) flags = POINTER_FLAG_UP;
				else if (!_pressed[i]) flags = POINTER_FLAG_DOWN | POINTER_FLAG_INRANGE | POINTER_FLAG_INCONTACT;
				else flags = POINTER_FLAG_UPDATE | POINTER_FLAG_INRANGE | POINTER_FLAG_INCONTACT;
				// Stored here so the next event sees this state as the previous one.
				_pressed[i] = f.Pressed;

				POINTER_TOUCH_INFO c = new POINTER_TOUCH_INFO();
				c.pointerInfo.pointerType = PT_TOUCH;
				c.pointerInfo.pointerId = (uint)i;
				c.pointerInfo.pointerFlags = flags;
				// With ScalarX 0.5 on a 1920-pixel-wide primary screen at X 0, the contact lands
				// at x = 960.
				c.pointerInfo.ptPixelLocation = new Point(screen.X + (int)(f.ScalarX * screen.Width), screen.Y + (int)(f.ScalarY * screen.Height));
				contacts[count++] = c;
			}
			// No call is made when no finger is or was down.
			if (count != 0) InjectTouchInput(count, contacts);
		}
	}
}
