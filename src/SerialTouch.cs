using System;
using System.IO.Ports;
using System.Diagnostics;

namespace Ralnetec.ZALBEVIO
{
	/// <summary>
	/// A touch panel on a serial port (used with HyperBraille S). A package is 6 bytes as in the
	/// touch report of the HID devices: status (bit 7 set, bit 0 = finger on the panel), X high
	/// 7 bits, X low 7 bits, Y high 7 bits, Y low 7 bits, finger number + 65. X and Y run 0..2047
	/// over the whole pin area; each package moves one of the virtual device's fingers.
	/// </summary>
	public class SerialTouch
	{
		public const int Maximum = 2047;

		public string PortName;
		public long ReceivedPackages;

		protected bool _active;
		protected SerialPort _com;
		protected ActionThread _thread;
		protected byte[] _package = new byte[6];
		protected int _count;

		public SerialTouch()
		{
			PortName = "";
			_thread = new ActionThread(Thread_Run, "SerialTouch");
		}

		/// <summary>
		/// While active the port is opened (and re-opened once a second when that fails) and read;
		/// clearing it closes the port.
		/// </summary>
		public bool Active
		{
			get { return _active; }
			set
			{
				_active = value;
				if (value) _thread.Start();
			}
		}

		public bool IsOpen
		{
			get { return _com != null && _com.IsOpen; }
		}

		protected void Thread_Run()
		{
			while (_active)
			{
				try
				{
					// A new port name closes the old port; the next pass opens the new one.
					if (_com != null && _com.PortName != PortName) Close();
					if (_com == null)
					{
						_com = new SerialPort(PortName, 9600);
						_com.ReadTimeout = 500;
						_com.Open();
						ReceivedPackages = 0;
						_count = 0;
					}
					Read(_com.ReadByte());
				}
				catch (TimeoutException)
				{
				}
				catch (Exception ex)
				{
					Debug.Print("SerialTouch {0}: {1}", PortName, ex.Message);
					Close();
					_thread.Sleep(1000);
				}
			}
			Close();
		}

		/// <summary>
		/// Collects the bytes of a package; a byte with bit 7 set starts a new one.
		/// </summary>
		protected void Read(int b)
		{
			if (b < 0) return;
			if ((b & 0x80) != 0) _count = 0;
			else if (_count == 0) return;
			_package[_count++] = (byte)b;
			if (_count < _package.Length) return;
			_count = 0;
			ReceivedPackages++;

			bool pressed = (_package[0] & 0x01) != 0;
			int x = _package[2] | (_package[1] << 7);
			int y = _package[4] | (_package[3] << 7);
			int finger = (_package[5] & 0x7f) - 65;
			if (x > Maximum || y > Maximum || finger < 0 || finger > 9) return;

			VirtualDeviceControl device = Program.VirtualDevice;
			if (device == null) return;
			float rx = (float)x / Maximum;
			float ry = (float)y / Maximum;
			int px = (int)(rx * device.PinArray.CountX);
			int py = (int)(ry * device.PinArray.CountY);
			device.Fingers.Refresh(finger, pressed, x, y, px, py, rx, ry);
		}

		public void Close()
		{
			SerialPort com = _com;
			_com = null;
			if (com != null && com.IsOpen) com.Close();
		}
	}
}
