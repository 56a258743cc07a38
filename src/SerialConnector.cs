using System;
using System.IO.Ports;
using System.Diagnostics;
using System.Threading;

namespace Ralnetec.ZALBEVIO
{
	/// <summary>
	/// Emulates a braille display on a serial port. A frame is 2, length HI, length LO, two
	/// identifier letters, data, 3. The length counts its own two bytes, the identifier and the
	/// data, so KB with two data bytes has length 6.
	/// </summary>
	public class SerialConnector : IDisposable
	{
		public bool Active;
		public string PortName;

		protected SerialPort _com;
		protected ActionThread _thread;

		public long SentBytes;
		public long ReceivedBytes;

		protected int _lastBrailleKeys; // Last send braille key value
		protected int _lastKeys; // Last send key value
		protected int _lastIAB; // 1-based index of the last sent routing key, 0 when none is pressed
		private bool _disposed;


		public SerialConnector()
		{
			this.Active = true;
			this.PortName = "COM_ZALBEVIO";
			
			// The thread starts here and opens the port by itself, so callers never open it.
			_thread = new ActionThread(Thread_Run, "SerialConnector");
			_thread.Start();
			
		}
		~SerialConnector()
		{
			this.Dispose();			
		}
		public void Dispose()
		{
			_disposed = true;
			this.Active = false;
			this.Close();
		}

		protected void Thread_Run()
		{
			while (!_disposed)
			{
				// Exceptions are logged and swallowed so the loop keeps polling.
				try
				{
					Thread_OpenPort();
					Thread_CheckKeys();
				}
				catch (Exception ex)
				{
					Debug.Print("--> catch: {0} {1}", Thread.CurrentThread.ManagedThreadId, ex.Message);
				}
				// Polls keys every 100 ms while open, and retries opening once a second while
				// closed.
				if (this.IsOpen)
				{
					_thread.Sleep(100);
				}
				else
				{
					_thread.Sleep(1000);
				}
			}
			this.Close();
		}
		protected void Thread_OpenPort()
		{
			if (this.Active)
			{
				// The port object is created once and reused. Close sets it back to null, so the
				// next pass builds a new one with the current PortName.
				if (_com == null)
				{
					_com = new SerialPort();
					_com.BaudRate = 9600;
					// A write blocks for at most 200 ms, and a timeout reaches Send, which closes
					// the port.
					_com.WriteTimeout = 200;
					_com.DataReceived += new SerialDataReceivedEventHandler(COM_DataReceived);
					_com.PortName = this.PortName;
				}
				if (_com != null)
				{
					if (!_com.IsOpen)
					{
						try
						{
							// Open failures are ignored, and the next pass tries again.
							_com.Open();
						}
						catch (Exception ex)
						{ }
					}
				}
			}
			else
			{
				// Clearing Active closes the port on the next pass.
				this.Close();
			}
		}
		public bool IsOpen
		{
			get
			{
				return _com != null && _com.IsOpen;
			}
		}
		public void Close()
		{
			if (_com != null)
			{
				if (_com.IsOpen)
				{
					_com.Close();
				}
				_com = null;
			}
			// The counters restart from zero with each new connection.
			this.ReceivedBytes = 0;
			this.SentBytes = 0;
		}

		protected void Thread_CheckKeys()
		{
			if (_com == null) return;
			if (!_com.IsOpen) return;
			if (Program.VirtualDevice == null) return;

			// Get braille key state
			DeviceKeyCollection keys = Program.VirtualDevice.Keys;

			// Merge braille key bits
			int code = 0;
			if (keys.BK1.IsPressed) code |= 0x000001;
			if (keys.BK2.IsPressed) code |= 0x000002;
			if (keys.BK3.IsPressed) code |= 0x000004;
			if (keys.BK4.IsPressed) code |= 0x000008;
			if (keys.BK5.IsPressed) code |= 0x000010;
			if (keys.BK6.IsPressed) code |= 0x000020;
			if (keys.BK7.IsPressed) code |= 0x000040;
			if (keys.BK8.IsPressed) code |= 0x000080;
			if (keys.LT.IsPressed) code |= 0x000100;
			if (keys.LSpace.IsPressed) code |= 0x000200;
			// RT and RSpace set the same bits as LT and LSpace, so both keys of a pair report
			// identically.
			if (keys.RT.IsPressed) code |= 0x000100;
			if (keys.RSpace.IsPressed) code |= 0x000200;

			// Check state changed => Send data
			if (code != _lastBrailleKeys)
			{
				SendBrailleKeys(code);
				_lastBrailleKeys = code;
			}

			// Get IAB key state
			int iabCode = 0;
			// Only the first pressed key is reported, as a 1-based index where 0 means none. With
			// 40 cells, key 0 sends 1 and key 39 sends 40.
			for (int i = 0; i < Program.VirtualDevice.CellCountX; i++)
			 {
				 DeviceKey key = keys[i];
				 if (key.IsPressed)
				 {
					iabCode = i+1;
					break;
				 }
			}
			// Check state changed => Send data
			if (iabCode != 0)
			{
				SendIAB(iabCode);
			}
			else
			{
				_lastIAB = 0;
			}

			// Merge other key bits
			int code2 = 0;
			// Special keys go in the low byte and navigation keys in the top byte, and left and
			// right keys of one kind share a bit. LUp alone gives 0x01000000, which is sent as 01
			// 00 00 00.
			if (keys.LSpecial.IsPressed) code2 |= 0x000002;
			if (keys.RSpecial.IsPressed) code2 |= 0x000001;

			if (keys.LUp.IsPressed) code2 |= 0x1000000;
			if (keys.LDown.IsPressed) code2 |= 0x2000000;
			if (keys.LRight.IsPressed) code2 |= 0x4000000;
			if (keys.LLeft.IsPressed) code2 |= 0x8000000;
			if (keys.LSelect.IsPressed) code2 |= 0x10000000;

			if (keys.RUp.IsPressed) code2 |= 0x1000000;
			if (keys.RDown.IsPressed) code2 |= 0x2000000;
			if (keys.RRight.IsPressed) code2 |= 0x4000000;
			if (keys.RLeft.IsPressed) code2 |= 0x8000000;
			if (keys.RSelect.IsPressed) code2 |= 0x10000000;

			// Check state changed => Send data
			if (code2 != _lastKeys)
			{
				SendKeys(code2);
				_lastKeys = code2;
			}
			
		}

		protected void COM_DataReceived(object sender, SerialDataReceivedEventArgs e)
		{
			// Receive Eurobraille message with timeout (~3 sec)
			try
			{
				this.ReceiveEurobrailleMessage();
			}
			catch (Exception ex)
			{
				Debug.Print(ex.ToString());
			}
		}

		protected void ReceiveEurobrailleMessage()
		{
			// Gives up after 31 waits of 100 ms, about 3 s, if fewer than 3 bytes have arrived.
			int tryCount = 0;

			// > Wait for enough data
			while (_com.BytesToRead < 3)
			{
				Thread.Sleep(100);
				tryCount++;
				if (tryCount > 30) return;
			}

			// > Search for start character
			while (true)
			{
				// Bytes before the start character 2 are discarded. If none is found, the buffered
				// bytes are consumed and nothing is handled.
				if (_com.BytesToRead == 0) return;
				byte b = (byte)this.ReadByte();
				if (b == 2) break;
			}

			// > Receive length
			byte hi = (byte)this.ReadByte();
			byte lo = (byte)this.ReadByte();
			int length = ((hi << 8) | lo);

			// > Build identifier string and subtract length and identifier bytes from length
			char id0 = (char)this.ReadByte();
			char id1 = (char)this.ReadByte();
			string command = new string(new char[] { id0, id1 });
			// Removes the two length bytes and the two identifier bytes, leaving the data size, so
			// an SI query of length 4 carries no data. A length under 4 or over 84 drops the
			// frame.
			length -= 4;
			if ((length < 0) || (length > 80)) return;

			// > Read data
			byte[] data = new byte[length];
			int count = 0;
			while (count < length)
			{
				int n = Read(data, count, length - count);
				if (n <= 0) break;
				count += n;
			}
			if (count != length) return;

			// > Wait for stop character
			if (this.ReadByte() != 3) return;

			// Interprete command
			if ((command == "SI") && (length == 0)) // Querry for device model
			{
				Debug.Print("--> SI");
				SendModel(8); // ZALBEVIO > JAWS 32 BD
				SendCellCount();
			}
			else if (command == "BS") // Draw braille text command (last line always visibile)
			{
				// All pins are cleared first so cells beyond the new text lose their old dots.
				Program.VirtualDevice.PinAreaBrailleline.SetAllPins(false);
				for (int i = 0; i < data.Length; i++)
				{
					char ch = BrailleCharacter.GetCharValue(Program.BrailleEncoding, data[i]);
					Program.VirtualDevice.PinAreaBrailleline.DrawBrailleChar(i, ch);
				}
				Program.VirtualDevice.Flush();
			}
			else
			{
				System.Diagnostics.Debug.Print("--> Unbekanntes Kommando: {0}", command);
			}
		}

		protected void SendModel(int identifier)
		{
            if (_com == null) return;
            if (!_com.IsOpen) return;

			byte[] data = new byte[]
			{
				2,	// start
				0, // length HI
				5, // length LO
				83, // S
				84, // T
				(byte)identifier,
				3
			};
			this.Send(data);
		}
		protected void SendCellCount()
		{
			if (_com == null) return;
			if (!_com.IsOpen) return;

			// Cell count
			int x = Program.VirtualDevice.PinAreaBrailleline.Width;
			// Falls back to the main pin area when the braille line has no width. Width is divided
			// by 2 on a braille line and by 3 otherwise, so 80 pins give 40 cells, and so do 120
			// main-area pins.
			if (x == 0) x = Program.VirtualDevice.PinAreaMain.Width;
			int count;
			if (Program.VirtualDevice.IsBrailleLine) count = x / 2;
			else count = x / 3;
			if (count == 0) count = 40; // Force 40 cells

			byte[] data = new byte[7];
			data[0] = 2; // Start character
			data[1] = 0; // Length HI
			data[2] = 5; // Length LO
			data[3] = 83; // S
			data[4] = 71; // G
			// The cell count goes out as one byte, so a count above 255 wraps.
			data[5] = (byte)count; // x cell count
			data[6] = 3; // Stop character

			Debug.Print("<-- SG SendNumberOfCells: {0}", data[5]);
			this.Send(data);
		}
		/// <summary>
		/// Send braillekeys Eurobraille: Data Byte 1 = Bit 8-15, Data Byte 2 = Bit 0-7 => BK1 = Bit 0, BK2 = Bit 1, BK3 = Bit 2, BK4 = Bit 3, BK5 = Bit 4, BK6 = Bit 5, BK7 = Bit 6, BK8 = Bit 7, LT/RT = Bit 8, LSpace/RSpace = Bit 9
		/// </summary>
		protected void SendBrailleKeys(int value)
		{
			if (_com == null) return;
			if (!_com.IsOpen) return;

			// BK1 together with LT gives 0x101, which is sent as 01 01.
			byte[] data = new byte[]
			{
				2,	// start
				0, // length HI
				6, // length LO
				75, // K
				66, // B
				(byte)(value >> 8), // HI byte
				(byte)(value), // LO byte
				3
			};
			this.Send(data);
		}
		protected void SendKeys(int value)
		{
			if (_com == null) return;
			if (!_com.IsOpen) return;

			byte[] data = new byte[]
			{
				2,	// start
				0, // length HI
				8, // length LO
				75, // K
				67, // C
				(byte)(value >> 24), // Byte 1
				(byte)(value >> 16), // Byte 2
				(byte)(value >> 8), // Byte 3
				(byte)(value), // Byte 4
				3
			};
			this.Send(data);
		}
		protected void SendIAB(int value)
		{
			if (_com == null) return;
			if (!_com.IsOpen) return;

			// Sent only when the index differs from the last one sent.
			if (value == _lastIAB) return;
			_lastIAB = value;
			byte[] data = new byte[]
			{
				2,	// start data
				0, // length HI
				6, // length LO
				75, // K
				73, // I IAB Index
				1, // X
				(byte)(value),
				3 // stop
			};
			this.Send(data);
		}

		/// <summary>
		/// SentBytes counts only completed writes. Any write failure closes the port, and the
		/// thread reopens it on a later pass while Active is set.
		/// </summary>
		protected void Send(byte[] ba)
		{
			int length = ba.Length;
			try
			{
				_com.Write(ba, 0, length);
				this.SentBytes += length;
			}
			catch (Exception ex)
			{
				Debug.Print(ex.Message);
				this.Close();
			}
		}
		/// <summary>
		/// Returns -1 after closing the port on failure, and callers cast the result to byte, which
		/// turns -1 into 255.
		/// </summary>
		protected int ReadByte()
		{
			try
			{
				int result = _com.ReadByte();
				this.ReceivedBytes++;
				return result;
			}
			catch (Exception ex)
			{
				Debug.Print(ex.Message);
				this.Close();
				return -1;
			}
		}
		/// <summary>
		/// Returns 0 on failure, which makes the caller's count check reject the frame.
		/// </summary>
		protected int Read(byte[] buffer, int offset, int count)
		{
			try
			{
				int result = _com.Read(buffer, offset, count);
				this.ReceivedBytes += result;
				return result;
			}
			catch (Exception ex)
			{
				Debug.Print(ex.Message);
				this.Close();
				return 0;
			}
		}

	}
}
