/*
 * Rectangular touch controls drawn on a braille pin area: each draws its outline and, if it fits,
 * the first line of its Text as braille characters, and raises TouchDown or TouchUp when its On
 * methods are called. PinControlCollection keeps one device's controls in insertion order and
 * draws every visible one on that device's main pin area.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Ralnetec.ZALBEVIO.PinControls
{
	public delegate void TouchEventHandler(object sender, TouchEventArgs e);

	public class TouchEventArgs
	{
		public TouchEventArgs() {}
	}

	public class PinControl
	{
		public int Left;
		public int Top;
		public int Width;
		public int Height;

		public bool Visible;
		public string Text;
		public bool Pressed;
		public Finger PressedFinger;
		public object Tag;

		public event TouchEventHandler TouchDown;
		public event TouchEventHandler TouchUp;

		public PinControl()
		{
			Pressed = false;
			Left = 0;
			Top = 0;
			Width = 75;
			Height = 23;
			Visible = true;
			Text = "";
			Tag = null;
		}

		public override string ToString()
		{
			return string.Format("{0},{1} {2}x{3}", Left, Top, Width, Height);
		}

		public void Draw(PinArea pins)
		{
			pins.DrawRectangle(Left, Top, Width, Height);
			DrawText(pins);
		}

		protected void DrawText(PinArea pins)
		{
			if (Text == null) return;
			if (Text.Length == 0) return;
			string[] strings = Text.Split('\r');
			if (strings.Length == 0) return;
			string line = strings[0];

			// Characters advance 2 pins on a braille line device and 3 otherwise; with pitch 3 the
			// text "OK" needs 1 + 6 + 1 = 8 pins of width, which fits the default width of 75.
			int pitch = (Program.VirtualDevice.IsBrailleLine ? 2 : 3);
			// calculate text width
			int Twidth = 1 + (line.Length * pitch) + 1;
			int Theight = 6;
			// Text that is too wide or too tall is skipped entirely, not cut off.
			if (Twidth >= Width) return;
			if (Theight >= Height) return;
			int y = Top + 2;
			int x = Left + 2;
			char[] chars = line.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				pins.DrawBrailleChar(x, y, chars[index]);
				x += pitch;
			}
		}

		public virtual void OnTouchDown(TouchEventArgs e)
		{
			// Handlers receive this control as sender and a new TouchEventArgs, not the e passed
			// in.
			if (TouchDown != null)
				TouchDown(this, new TouchEventArgs());
		}

		public virtual void OnTouchUp(TouchEventArgs e)
		{
			if (TouchUp != null)
				TouchUp(this, new TouchEventArgs());
		}

	}	// PinControl


	public class PinControlCollection : IEnumerable
	{
		public VirtualDeviceControl Device;
		protected ArrayList _controls;

		public PinControlCollection(VirtualDeviceControl device)
		{
			_controls = new ArrayList();
			Device = device;
		}

		public PinControl this[int index]
		{
			get { return (PinControl)_controls[index]; }
		}

		public int Count
		{
			get { return _controls.Count; }
		}

		public IEnumerator GetEnumerator()
		{
			return _controls.GetEnumerator();
		}

		public void Clear()
		{
			_controls.Clear();
		}

		public void Add(PinControl pinControl)
		{
			_controls.Add(pinControl);
		}

		public void Remove(PinControl pinControl)
		{
			_controls.Remove(pinControl);
		}

		public override string ToString()
		{
			return string.Format("Count={0}", _controls.Count);
		}

		public void Draw()
		{
		  // An exception from any control ends the loop and is discarded, so controls after it are
		  // not drawn on that pass.
		  try
		  {
			foreach (PinControl control in _controls)
			{
				if (control.Visible)
				{
					control.Draw(Device.PinAreaMain);
				}
			}
		  }
		  catch (Exception)
		  {
		  }
		}
	
	}	// PinControlCollection

}	// namespace Ralnetec.ZALBEVIO.PinControls
