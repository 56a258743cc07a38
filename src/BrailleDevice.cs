/*
 * Drives one physical braille or tactile pin display and keeps it in step with
 * Program.VirtualDevice, over one of four link kinds: a USB vendor-request driver, HID, Bluetooth
 * RFCOMM or a serial Arduino link. Three ActionThreads share each instance. The connect thread
 * opens the link chosen by ConnectionType whenever DoConnect or Reconnect is set, then calls
 * ThreadWrite in a tight loop. The read thread parses HID input and input from most Bluetooth
 * types. The recalibrate thread serves HyperBraille reset requests. Callers only raise flags
 * (Flush, FlushDelay, ArduinoDigitalWrite), which the connect thread sends and clears on its next
 * pass. Close releases whatever handle, socket or port is open and resets the reported status and
 * counters, so the loop can reconnect.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using static Ralnetec.ZALBEVIO.WinApi;

namespace Ralnetec.ZALBEVIO
{
	/// <summary>
	/// Public fields are read and written by the three worker threads and by callers without
	/// locking; only the unmanaged read buffer is guarded by _readLock.
	/// </summary>
	public class BrailleDevice : IDisposable
	{
		/// <summary>
		/// Key is the link address: the device path passed to CreateFileW for USB and HID, the
		/// serial port name for Arduino, and the Bluetooth address string when BTAddress is 0.
		/// </summary>
		public readonly string Key;
		public string Name;
		public bool Unused;
		public ConnectionType ConnectionType;
		public CommunicationType CommunicationType;
		public string Comment;
		public bool Reconnect;

		public int OffsetX;
		public int OffsetY;

		/// <summary>
		/// Sent as the third byte of the BD Blue delay command when FlushDelay is requested; it is
		/// cast to a byte.
		/// </summary>
		public int DelayValue;

		public BLUETOOTH_DEVICE_INFO BTDeviceInfo;
		/// <summary>
		/// Zero means ThreadConnect_BT parses the address from Key; RemoveAuthentication passes
		/// this field by reference to the Bluetooth API.
		/// </summary>
		public long BTAddress;
		public bool BTAuthenticated;
		public String BTName;
		public BluetoothClassOfDevice BTClassOfDevice;

		public DateTime LastSeen;

		public BrailleDeviceStatus Status;
		public DateTime LastSent;
		public long SentBytes;
		public long SentPackages;
		public long ReceivedBytes;
		public long ReceivedPackages;
		/// <summary>
		/// SetTouch counts a report as OK when x and y lie in 0..2047 and the finger number in
		/// 0..9, and as an error otherwise.
		/// </summary>
		public long ReceivedPackagesFingerOK;
		public long ReceivedPackagesFingerError;
		/// <summary>
		/// Counts bytes the Bluetooth read loop found where an ESC command start was expected.
		/// </summary>
		public int ErrorCounterNoESC;
		/// <summary>
		/// Incremented only by the Bluetooth connect attempt.
		/// </summary>
		public int TryConnectCounter;

		public int VID;
		public int PID;
		public string UsbPort;

		public Version FirmwareVersion, HardwareVersion;
		public bool DeviceCommunicationBT;
		public bool DeviceCommunicationUSB;
		public bool BatteryLoading;
		public int HighVoltage;
		/// <summary>
		/// Battery is in volts. BatteryPercent scales it linearly between BatteryMinimum and
		/// BatteryMaximum, and Close restores these defaults.
		/// </summary>
		public float BatteryMaximum = 4.2f, BatteryMinimum = 2.9f, Battery = 0;
		public int BatteryPercent = 0;
		public TimeSpan OperatingDuration;
		public int DeviceCellCount;
		public string SerialNumber;
		public string DeviceID;
		public string DeviceDescription;

		public BrailleDeviceType DeviceType;
		public BrailleDeviceFamily DeviceFamily;

		#region Joystick Calibration

		//Touch used if DeviceFamily == Tactile2D || DeviceFamily == Hyperflat || DeviceFamily == HyperBraille_F
		public bool TouchExchangeXY;
		/// <summary>
		/// SetTouch overwrites these offsets and maxima for each touch report according to
		/// DeviceFamily. It then applies them as raw plus offset, optionally mirrored as maximum
		/// minus value.
		/// </summary>
		public int TouchDX;
		public int TouchDY;
		public bool TouchConvertX;
		public bool TouchConvertY;

		public int TouchXMaximum;
		public int TouchYMaximum;
		#endregion

		#region USB Device
		/// <summary>
		/// Stays INVALID_HANDLE_VALUE while no USB or HID link is open; IsConnected and the USB and
		/// HID writers test it first.
		/// </summary>
		protected IntPtr _hDevice;
		/// <summary>
		/// _ep is the endpoint currently bound by SwitchPipe, with 0 meaning none; _ep0 and _ep1
		/// are the first two pipe addresses read by InitEndpoints.
		/// </summary>
		protected byte _ep;
		protected byte _ep0;
		protected byte _ep1;
		#endregion

		protected Socket _btSocket;
		protected NetworkStream _btStream;
		protected SerialPort _com;

		/// <summary>
		/// Holds the last converted cell bytes for the HyperBraille USB, BD Blue Bluetooth and BD
		/// HID writers.
		/// </summary>
		protected byte[] _values;
		/// <summary>
		/// Set by Flush and by the Bluetooth keepalive; each writer clears it after sending the pin
		/// image.
		/// </summary>
		protected bool _doFlush;
		protected bool _doFlushDelay = false;
		protected ActionThread _th;
		protected ActionThread _thReadHID;
		protected ActionThread _thRecalibrate;



		/// <summary>
		/// A one-shot request: ThreadConnect clears it after a single attempt, while Reconnect
		/// keeps a retry going on every pass.
		/// </summary>
		public bool DoConnect;
		protected bool _threadsStarted;
		protected bool _threadsStoped;
		/// <summary>
		/// Read only by the HyperBraille F HID writer, which then skips 44-byte reports identical
		/// to the last one sent.
		/// </summary>
		public bool SendOnlyChanges;


		/// <summary>
		/// Snapshot of the pin array, copied while PinArray.IsLocked is set so the slow transmit
		/// loops work on a stable image.
		/// </summary>
		protected bool[,] _pinCopy = new bool[256, 256];
		/// <summary>
		/// Previous USB key bytes; KeysChanged compares against them and updates them.
		/// </summary>
		protected byte[] _lastKeys = new byte[256];

		/// <summary>
		/// _cbRead bytes of unmanaged memory at _ptRead receive HID input. Close frees this buffer
		/// under _readLock, and the connect thread allocates it again once a link is up.
		/// </summary>
		protected int _cbRead;
		protected IntPtr _ptRead;
		private readonly object _readLock = new object();

		/// <summary>
		/// Last HyperBraille key word forwarded, so only a changed word raises OnKeysChanged.
		/// </summary>
		protected long _hbKeysBefore;

		/// <summary>
		/// Last HyperBraille packet counter; -1 means no counter has been seen since construction.
		/// </summary>
		protected int _paket = -1;

		/// <summary>
		/// One pending digital-write request, consumed by ThreadWrite_COM_Arduino.
		/// </summary>
		protected bool _arduinoDigitalWriteFlush = false;
		protected byte _arduinoDigitalWritePin = 0;
		protected bool _arduinoDigitalWriteValue = false;


		/// <summary>
		/// Allocates the read buffer and creates the three worker threads without starting them.
		/// StartThreads must run before any link can open, because connecting happens only on the
		/// connect thread.
		/// </summary>
		public BrailleDevice(string key, string name)
		{
			Reconnect = false;
			Comment = "";
			Key = key;
			Name = name;
			_hDevice = INVALID_HANDLE_VALUE;
			_cbRead = 2048;
			_ptRead = Marshal.AllocHGlobal(_cbRead);

			_th = new ActionThread(ThreadConnect, "BrailleDevice - Try connect", ThreadPriority.Normal);
			_thReadHID = new ActionThread(ThreadRead, "BrailleDevice - ReadHID", ThreadPriority.Normal);
			_thRecalibrate = new ActionThread(ThreadRecalibrate, "BrailleDevice - Recalibrate", ThreadPriority.Normal);
		}

		/// <summary>
		/// Starts only threads whose state is Stopped, so repeated calls do not start a second
		/// loop.
		/// </summary>
		public void StartThreads()
		{
			if (_th.State == ActionThreadState.Stopped)
				_th.Start();

			if (_thReadHID.State == ActionThreadState.Stopped)
				_thReadHID.Start();

			if (_thRecalibrate.State == ActionThreadState.Stopped)
				_thRecalibrate.Start();

			_threadsStarted = true;
			_threadsStoped = false;
		}

		/// <summary>
		/// Closes the link before stopping the threads. The _threadsStoped guard makes further
		/// calls do nothing until StartThreads runs again.
		/// </summary>
		public void StopThreads()
		{
			if (_threadsStoped)
				return;

			Close();

			if (_th != null)
				_th.Stop();
			if (_thRecalibrate != null)
				_thRecalibrate.Stop();
			if (_thReadHID != null)
				_thReadHID.Stop();

			_threadsStoped = true;
			_threadsStarted = false;
		}

		/// <summary>
		/// Runs the same teardown as Dispose, releasing the unmanaged read buffer and the device
		/// handle if they are still held.
		/// </summary>
		~BrailleDevice()
		{
			Dispose();
		}
		public void Dispose()
		{
			Close();

			if (_th != null)
				_th.Stop();
			if (_thRecalibrate != null)
				_thRecalibrate.Stop();
			if (_thReadHID != null)
				_thReadHID.Stop();
		}


		public override string ToString()
		{
			return string.Format("Name='{0}' Key={1} CommunicationType={2} Reconnect={3}", Name, Key, CommunicationType, Reconnect);
		}

		/// <summary>
		/// Can be called repeatedly: each resource is released only if it is held, and is then set
		/// back to its empty value.
		/// </summary>
		public void Close()
		{
			if (_hDevice != INVALID_HANDLE_VALUE)
			{
				// The power-off and pipe-unbind requests need the open handle, so they must run
				// before CloseHandle.
				if (ConnectionType == ConnectionType.USB_BD)
					WriteCellPowerUSB(false);
				else if (ConnectionType == ConnectionType.USB_HyperBraille)
					InternalUnbindPipe();

				CloseHandle(_hDevice);
				_hDevice = INVALID_HANDLE_VALUE;
			}

			// Holding the lock keeps this from freeing the buffer in the middle of a HID read,
			// because the read thread holds the same lock while it uses _ptRead.
			lock (_readLock)
			{
				if (_ptRead != IntPtr.Zero)
				{
					Marshal.FreeHGlobal(_ptRead);
					_ptRead = IntPtr.Zero;
				}
			}

			if (_btStream != null)
			{
				_btStream.Close();
				_btStream = null;
			}

			if (_btSocket != null)
			{
				if (_btSocket.Connected)
				{
					_btSocket.Close();
				}
				_btSocket = null;
			}

			if (_com != null)
			{
				if (_com.IsOpen)
				{
					_com.Close();
				}
				_com = null;
			}


			// Reported device status returns to its defaults so a later connection starts fresh;
			// DeviceType and DeviceFamily are left unchanged.
			Status = BrailleDeviceStatus.NotConnected;
			DeviceCellCount = 0;

			DeviceCommunicationBT = false;
			DeviceCommunicationUSB = false;
			BatteryLoading = false;
			HighVoltage = 0;
			BatteryMaximum = 4.2f;
			BatteryMinimum = 2.9f;
			Battery = 0f;
			BatteryPercent = 0;
			OperatingDuration = TimeSpan.Zero;
			FirmwareVersion = new Version();
			HardwareVersion = new Version();

			ResetCounters();

			SerialNumber = null;
			DeviceID = null;
			DeviceDescription = null;

			_ep = 0;
			_ep0 = 0;
			_ep1 = 0;

			// With DoConnect cleared, only Reconnect can trigger a new attempt.
			DoConnect = false;

			// Dropping the change cache makes HasPackageChanged treat every report as new after
			// reconnecting.
			_baLastSend = null;
		}

		public void ResetCounters()
		{
			SentBytes = 0;
			SentPackages = 0;

			ReceivedBytes = 0;
			ReceivedPackages = 0;
			ReceivedPackagesFingerOK = 0;
			ReceivedPackagesFingerError = 0;
			ErrorCounterNoESC = 0;

			TryConnectCounter = 0;
		}

		/// <summary>
		/// Bluetooth types count as connected once a stream exists, and Arduino once its port is
		/// open. Every other type, COM and BT_Unknown included, counts as connected once a device
		/// handle is held.
		/// </summary>
		public bool IsConnected()
		{
			switch (ConnectionType)
			{
				case Ralnetec.ZALBEVIO.ConnectionType.BT_BDBlue:
					if (_btStream != null)
						return true;
					break;
				case Ralnetec.ZALBEVIO.ConnectionType.BT_Hyperflat:
					if (_btStream != null)
						return true;
					break;
				case Ralnetec.ZALBEVIO.ConnectionType.BT_HyperBrailleF:
					if (_btStream != null)
						return true;
					break;
				case Ralnetec.ZALBEVIO.ConnectionType.BT_Tactile2D:
					if (_btStream != null)
						return true;
					break;

				case Ralnetec.ZALBEVIO.ConnectionType.Arduino:
					if (_com != null)
					{
						if (_com.IsOpen)
							return true;
					}
					break;

				default:
					if (_hDevice != INVALID_HANDLE_VALUE)
						return true;
					break;
			}
			return false;
		}

		/// <summary>
		/// Only raises a flag: the connect thread's next ThreadWrite pass converts and sends the
		/// current pin array, then clears the flag.
		/// </summary>
		public void Flush()
		{
			_doFlush = true;
		}

		/// <summary>
		/// Requests the BD Blue delay command; only ThreadWrite_BT_BDBlue reads this flag.
		/// </summary>
		public void FlushDelay()
		{
			_doFlushDelay = true;
		}


		#region Threads
		/// <summary>
		/// Never returns. Exceptions are caught per pass, so the loop keeps running until the
		/// ActionThread is stopped.
		/// </summary>
		protected void ThreadConnect()
		{
			while (true)
			{
				try
				{
					if (!IsConnected())
					{
						if (DoConnect || Reconnect)
						{
							Status = BrailleDeviceStatus.TryConnect;
							if (ConnectionType == ConnectionType.USB_BD)
							{
								ThreadConnect_USB_BD();
							}
							else if (ConnectionType == ConnectionType.USB_HyperBraille)
							{
								ThreadConnect_USB_HyperBraille();
							}
							else if (ConnectionType == ConnectionType.HID)
							{
								ThreadConnect_HID();
							}
							else if (ConnectionType == ConnectionType.BT_BDBlue)
							{
								ThreadConnect_BT();
							}
							else if (ConnectionType == ConnectionType.BT_Hyperflat)
							{
								ThreadConnect_BT();
							}
							else if (ConnectionType == ConnectionType.BT_Tactile2D)
							{
								ThreadConnect_BT();
							}
							else if (ConnectionType == ConnectionType.BT_HyperBrailleF)
							{
								ThreadConnect_BT();
							}
							else if (ConnectionType == ConnectionType.COM)
							{
							}
							else if (ConnectionType == ConnectionType.Arduino)
							{
								ThreadConnect_COM_Arduino();
							}
							else if (ConnectionType == ConnectionType.BT_Unknown)
							{
							}
							else
								System.Diagnostics.Debugger.Break();

							// Cleared after every attempt, whether it succeeded or not.
							DoConnect = false;
						}
					}

					if (IsConnected())
					{
						// Close frees the read buffer, so it is created again here once a link
						// exists, for use by the read thread.
						if (_ptRead == IntPtr.Zero)
						{
							_ptRead = Marshal.AllocHGlobal(_cbRead);
						}

						// While connected, writing and some input polling run about once per
						// millisecond; while disconnected, the loop retries once per second.
						ThreadWrite();

						_th.Sleep(1);
					}
					else
					{
						_th.Sleep(1000);
					}
				}
				catch (IOException e)
				{
					// An I/O failure means the link is gone, so Close resets it and the next pass
					// reconnects if Reconnect is set. Any other exception keeps the link and only
					// pauses.
					Debug.Print("--> catch: {0} {1}", Thread.CurrentThread.ManagedThreadId, e.Message);
					Close();			//Neue Verbindung erstellen
					_th.Sleep(500);
				}
				catch (Exception)
				{
					_th.Sleep(500);
				}
			} //While (true)
		}

		/// <summary>
		/// Opens Key, configures the device, binds the first pipe, powers the cells and announces
		/// the virtual device's cell count. Any failure closes the handle so the next pass starts
		/// clean. Program.VirtualDevice must exist because it supplies the cell count.
		/// </summary>
		protected bool ThreadConnect_USB_BD()
		{
			if (Program.VirtualDevice == null) return false;

			if (_hDevice != INVALID_HANDLE_VALUE)
				return true;

			Status = BrailleDeviceStatus.TryConnect;

			_hDevice = CreateFileW(Key, 0xc0000000, 0x00000003, IntPtr.Zero, 0x00000003, 0x00000000, IntPtr.Zero);
			if (_hDevice != INVALID_HANDLE_VALUE)
			{
				if (InitEndpoints())
				{
					//Darf BD auch schalten
					SwitchPipe(_ep0);
					WriteCellPowerUSB(true);
					WriteCellCountUSB(Program.VirtualDevice.CellCountX);

					Status = BrailleDeviceStatus.Connected;
					return true;
				}
			}
			Close();
			return false;
		}

		/// <summary>
		/// Opens Key, sets up the endpoints and powers the cells. It also sets
		/// HyperBrailleDoRecalibrate, so the recalibrate thread resets the display shortly
		/// afterwards.
		/// </summary>
		protected void ThreadConnect_USB_HyperBraille()
		{
			if (_hDevice != INVALID_HANDLE_VALUE)
				return;

			Status = BrailleDeviceStatus.TryConnect;

			_hDevice = CreateFileW(Key, 0xc0000000, 0x00000003, IntPtr.Zero, 0x00000003, 0x00000000, IntPtr.Zero);
			if (_hDevice == INVALID_HANDLE_VALUE)
			{
				Status = BrailleDeviceStatus.NotConnected;
				return;
			}
			InitEndpoints();
			WriteCellPowerHyperBraille(true);
			HyperBrailleDoRecalibrate = true;

			Status = BrailleDeviceStatus.Connected;
		}

		protected void ThreadConnect_BT()
		{
			if (_btStream != null) return;

			BluetoothAddress ba;
			// With no stored numeric address, Key is parsed as the Bluetooth address.
			if (BTAddress == 0)
				ba = new BluetoothAddress(Key);
			else
				ba = new BluetoothAddress(BTAddress);

			BluetoothEndPoint bep = new BluetoothEndPoint(ba.Address, new Guid("{00001101-0000-1000-8000-00805F9B34FB}"));
			_btSocket = new Socket((AddressFamily)32, SocketType.Stream, ProtocolType.Ggp);		//AF_BTH, BTHPROTO_RFCOMM

			Status = BrailleDeviceStatus.TryConnect;

			TryConnectCounter++;

			// The connect runs asynchronously so the attempt can be bounded to five seconds. A
			// timeout only sets the status; the Connected check below decides the outcome.
			IAsyncResult result = _btSocket.BeginConnect(bep, null, null);
			if (!result.AsyncWaitHandle.WaitOne(5000, true))
			{
				Status = BrailleDeviceStatus.TryConnectTimeout;
			}

			if (!_btSocket.Connected)
			{
				Status = BrailleDeviceStatus.NotConnected;
				_btSocket.Close();
				_btSocket = null;
			}
			else
			{
				// The stream owns the socket, so closing the stream closes the socket too. Reads
				// time out after 100 ms, so polling does not hang.
				_btStream = new NetworkStream(_btSocket, true);

				_btStream.ReadTimeout = 100;
				_btStream.WriteTimeout = 5000;
				Status = BrailleDeviceStatus.Connected;
			}
		}

		/// <summary>
		/// Opens the port at 115200 baud and asks the board for its layout; the link is kept only
		/// if a matching reply arrives.
		/// </summary>
		protected void ThreadConnect_COM_Arduino()
		{
			if (_com != null) return;

			bool found = false;
			try
			{
				_com = new SerialPort();
				_com.BaudRate = 115200;
				_com.WriteTimeout = 5000;
				_com.ReadTimeout = 5000;
				_com.PortName = Key;
				Status = BrailleDeviceStatus.TryConnect;
				_com.Open();
				Status = BrailleDeviceStatus.Connected;

				byte[] baRead = new byte[10];
				// The query 20,0,0 must be answered by a 10-byte reply starting 20,7,0. It is
				// polled ten times at 50 ms intervals, giving the board about half a second.
				baRead[0] = 20;
				baRead[1] = 0;
				baRead[2] = 0;
				_com.Write(baRead, 0, 3);
				for (int countRead = 0; countRead < 10; countRead++)
				{
					if (_com.BytesToRead >= 10)
					{
						_com.Read(baRead, 0, 10);
						if (baRead[0] == 20 && baRead[1] == 7 && baRead[2] == 0)
						{
							int celloutcountx = baRead[4];
							int celloutcounty = baRead[5];

							// Byte 4 is halved into DeviceCellCount, so a value of 80 gives 40
							// cells.
							DeviceCellCount = celloutcountx / 2;
							ConnectionType = Ralnetec.ZALBEVIO.ConnectionType.Arduino;
							found = true;
							break;
						}
					}
					Thread.Sleep(50);
				}
			}
			catch (Exception e)
			{
				Status = BrailleDeviceStatus.NotConnected;
				Debug.Print("Error ConnectBluetooth: {0}", e.Message);
			}
			// Without a matching reply the port is closed again, which also resets the Connected
			// status that was set right after Open.
			if (!found)
			{
				Close();
			}
		}


		/// <summary>
		/// Sends vendor request 0x03 with an 8-byte payload: first byte 0x02, second byte 0x01 to
		/// switch on or 0 to switch off. RecalibrateHyperBraille uses the same request with a
		/// different first byte.
		/// </summary>
		public bool WriteCellPowerHyperBraille(bool value)
		{
			if (_hDevice == INVALID_HANDLE_VALUE) return false;

			USBIO_CLASS_OR_VENDOR_REQUEST usb = new USBIO_CLASS_OR_VENDOR_REQUEST();
			usb.Type = 0x02;			//VENDOR_REQUEST
			usb.RequestType = 0x40;
			usb.Request = 0x03;

			byte[] ba = new byte[8];
			ba[0] = 0x02;
			if (value)
			{
				ba[1] = 0x01;
			}

			int LengthReturned = 0;
			if (DeviceIoControl(_hDevice, IOCTL_USBIO_CLASS_OR_VENDOR_REQUEST, ref usb, Marshal.SizeOf(usb), ba, ba.Length, ref LengthReturned, IntPtr.Zero))
			{
				SentBytes += 8;
				SentPackages++;
				return true;
			}
			else
			{
				Debug.Print("{0} Error WriteCellPowerHyperBraille", DateTime.Now);
				return false;
			}
		}

		/// <summary>
		/// Vendor request 0x01 with an 8-byte payload whose first byte is 0xef to switch on, all
		/// zero to switch off. Close sends the off form before it releases a USB_BD handle.
		/// </summary>
		public bool WriteCellPowerUSB(bool value)
		{
			if (_hDevice == INVALID_HANDLE_VALUE) return false;

			USBIO_CLASS_OR_VENDOR_REQUEST usb = new USBIO_CLASS_OR_VENDOR_REQUEST();
			usb.Type = 0x02;			//VENDOR_REQUEST
			usb.RequestType = 0x40;
			usb.Request = 0x01;		//Interface_Cell_Current

			byte[] ba = new byte[8];
			if (value)
				ba[0] = 0xef;	//führt zu keinem OVERCURRENT

			int LengthReturned = 0;
			if (DeviceIoControl(_hDevice, IOCTL_USBIO_CLASS_OR_VENDOR_REQUEST, ref usb, Marshal.SizeOf(usb), ba, ba.Length, ref LengthReturned, IntPtr.Zero))
			{
				SentBytes += 8;
				SentPackages++;
				return true;
			}
			else
			{
				Debug.Print("{0} Error WriteCellPowerUSB", DateTime.Now);
				return false;
			}
		}

		/// <summary>
		/// Counts up to 40 and above 255 are not sent and still report success. A count of 80, for
		/// example, goes out as one byte.
		/// </summary>
		public bool WriteCellCountUSB(int count)
		{
			if (_hDevice == INVALID_HANDLE_VALUE) return false;
			if (count <= 40) return true;
			if (count > 255) return true;

			USBIO_CLASS_OR_VENDOR_REQUEST usb = new USBIO_CLASS_OR_VENDOR_REQUEST();
			usb.Type = 0x02;			//VENDOR_REQUEST
			usb.RequestType = 0x40;
			usb.Request = 0x02;

			byte[] ba = new byte[8];
			ba[0] = (byte)count;

			int LengthReturned = 0;
			if (DeviceIoControl(_hDevice, IOCTL_USBIO_CLASS_OR_VENDOR_REQUEST, ref usb, Marshal.SizeOf(usb), ba, ba.Length, ref LengthReturned, IntPtr.Zero))
			{
				SentBytes += 8;
				SentPackages++;
				return true;
			}
			else
			{
				Debug.Print("{0} Error WriteCellPowerUSB", DateTime.Now);
				return false;
			}
		}

		/// <summary>
		/// Binding is skipped when ep is already bound, and any other bound pipe is unbound first.
		/// The HyperBraille writer alternates between _ep1 for output and _ep0 for input, so this
		/// check saves a rebind whenever it stays on one pipe.
		/// </summary>
		protected bool SwitchPipe(byte ep)
		{
			if (ep == _ep) return true;

			if (_ep != 0)
			{
				InternalUnbindPipe();
			}

			if (InternalBindPipe(ep))
			{
				_ep = ep;
				return true;
			}
			return false;
		}

		/// <summary>
		/// The single endpoint byte is counted as sent data.
		/// </summary>
		bool InternalBindPipe(byte ep)
		{
			byte[] ba = { ep };
			int LengthReturned = 0;
			if (DeviceIoControl(_hDevice, IOCTL_USBIO_BIND_PIPE, ba, 1, null, 0, ref LengthReturned, IntPtr.Zero))
			{
				SentBytes++;
				SentPackages++;
				return true;
			}
			else
			{
				Debug.Print("{0} Error BindPipe", DateTime.Now);
				return false;
			}
		}

		/// <summary>
		/// A failure is only logged, because Close calls this even when no pipe may be bound.
		/// </summary>
		void InternalUnbindPipe()
		{
			int bytesIO = 0;
			if (!DeviceIoControl(_hDevice, IOCTL_USBIO_UNBIND_PIPE, IntPtr.Zero, 0, IntPtr.Zero, 0, ref bytesIO, IntPtr.Zero))
			{
				Debug.Print("{0} Error UnbindPipe (Is pipe unbound?)", DateTime.Now);
			}
		}

		/// <summary>
		/// Requests the description with vendor request 0x04, then reads up to 1024 bytes. Only
		/// replies of 81 to 99 bytes are kept, minus their last byte, and the temporary buffer is
		/// freed on every path.
		/// </summary>
		void ReadDescription()
		{
			int len = 1024;
			int bytesRead = 0;
			int LengthReturned = 0;

			IntPtr ptr = Marshal.AllocHGlobal(len);

			USBIO_CLASS_OR_VENDOR_REQUEST usb = new USBIO_CLASS_OR_VENDOR_REQUEST();
			usb.Type = 0x02;			//VENDOR_REQUEST
			usb.RequestType = 0x40;
			usb.Request = 0x04;

			byte[] ba = new byte[1];
			if (DeviceIoControl(_hDevice, IOCTL_USBIO_CLASS_OR_VENDOR_REQUEST, ref usb, Marshal.SizeOf(usb), ba, ba.Length, ref LengthReturned, IntPtr.Zero))
			{
				if (ReadFile(_hDevice, ptr, len, out bytesRead, IntPtr.Zero))
				{
					ReceivedBytes += bytesRead;
					if (bytesRead > 80 && bytesRead < 100)
					{
						DeviceDescription = Marshal.PtrToStringAnsi(ptr, bytesRead - 1);
					}
				}
			}
			Marshal.FreeHGlobal(ptr);
		}

		/// <summary>
		/// Selects configuration 0 with one interface, alternate setting 0 and a 4096-byte transfer
		/// size, then reads the pipe table. The first two pipes become _ep0 and _ep1, and the
		/// method returns false if either request fails.
		/// </summary>
		bool InitEndpoints()
		{
			int LengthReturned = 0;

			USBIO_SET_CONFIGURATION usbConfig = new USBIO_SET_CONFIGURATION();
			usbConfig.ConfigurationIndex = 0;
			usbConfig.NbOfInterfaces = 1;

			usbConfig.InterfaceList = new USBIO_INTERFACE_SETTING[32];

			usbConfig.InterfaceList[0].InterfaceIndex = 0;
			usbConfig.InterfaceList[0].AlternateSettingIndex = 0;
			usbConfig.InterfaceList[0].MaximumTransferSize = 4096;

			if (!DeviceIoControl(_hDevice, IOCTL_USBIO_SET_CONFIGURATION, ref usbConfig, Marshal.SizeOf(usbConfig), IntPtr.Zero, 0, ref LengthReturned, IntPtr.Zero))
			{
				int iError = Marshal.GetLastWin32Error();
				Debug.Print("Error SET_CONFIGURATION {0}", iError);
				return false;
			}

			USBIO_CONFIGURATION_INFO ConfigInfo = new USBIO_CONFIGURATION_INFO();
			ConfigInfo.InterfaceInfo = new USBIO_INTERFACE_CONFIGURATION_INFO[32];
			ConfigInfo.PipeInfo = new USBIO_PIPE_CONFIGURATION_INFO[32];

			if (DeviceIoControl(_hDevice, 0x80942050 /*IOCTL_USBIO_GET_CONFIGURATION_INFO*/, IntPtr.Zero, 0, ref ConfigInfo, Marshal.SizeOf(ConfigInfo), ref LengthReturned, IntPtr.Zero))
			{
				_ep0 = ConfigInfo.PipeInfo[0].EndpointAddress;
				_ep1 = ConfigInfo.PipeInfo[1].EndpointAddress;
			}
			else
			{
				Debug.Print("{0} Error GET_CONFIGURATION", DateTime.Now);
				return false;
			}
			return true;
		}

		#endregion

		#region USB ThreadWrite

		/// <summary>
		/// Dispatches on ConnectionType. The Bluetooth pin formats pass packets, rows per packet
		/// and bytes per row; for Hyperflat that is 13*6 = 78 rows of 6*8 = 48 pins. HID output
		/// also depends on DeviceFamily and DeviceType, which SetVersion fills in from the device's
		/// version reply.
		/// </summary>
		protected void ThreadWrite()
		{
			if (ConnectionType == ConnectionType.USB_BD)
				ThreadWrite_USB_BD();
			else if (ConnectionType == ConnectionType.USB_HyperBraille)
				ThreadWrite_USB_HyperBraille();
			else if (ConnectionType == ConnectionType.HID)
			{
				if (DeviceFamily == BrailleDeviceFamily.BDBlue)
					ThreadWrite_HID_BDBlue();
				else if (DeviceFamily == BrailleDeviceFamily.BDIII)
					ThreadWrite_HID_BDBlue();
				else if (DeviceType == BrailleDeviceType.HyperBraille_F)
					ThreadWrite_HID_HyperBrailleF();

			}
			else if (ConnectionType == ConnectionType.BT_BDBlue)
				ThreadWrite_BT_BDBlue();
			else if (ConnectionType == ConnectionType.BT_Tactile2D)
				ThreadWrite_BT(7, 6, 6);
			else if (ConnectionType == ConnectionType.BT_Hyperflat)
				ThreadWrite_BT(13, 6, 6);
			else if (ConnectionType == ConnectionType.BT_HyperBrailleF)
				ThreadWrite_BT(21, 5, 8);
			else if (ConnectionType == ConnectionType.Arduino)
				ThreadWrite_COM_Arduino();
			else
				System.Diagnostics.Debugger.Break();
		}

		/// <summary>
		/// On a pending flush, converts the pin array in the format chosen by the virtual device
		/// type and sends it as 8-byte vendor requests. It then polls 8 key bytes on every call,
		/// and a failed key poll closes the link.
		/// </summary>
		protected void ThreadWrite_USB_BD()
		{
			if (_hDevice == INVALID_HANDLE_VALUE) return;

			USBIO_CLASS_OR_VENDOR_REQUEST usb;
			int LengthReturned = 0;
			byte[] ba;
			if (_doFlush)
			{
				byte[] values;
				if (Program.VirtualDevice.DeviceType.IsP16)
				{
					values = ValueTransformation.LineP16.ConvertPinsToValues(Program.VirtualDevice.PinArray, OffsetX, OffsetY);
				}
				else if (Program.VirtualDevice.DeviceType.IsFlatPCBSerie)
				{
					values = ValueTransformation.Line.ConvertPinsToValues(Program.VirtualDevice.PinArray, OffsetX, OffsetY);
				}
				else
				{
					values = ValueTransformation.LineBigEndian.ConvertPinsToValues(Program.VirtualDevice.PinArray, OffsetX, OffsetY);
				}

				///Hochstrom gegen Hitze: PWM
				if (Program.VirtualDevice.DeviceType.UsePWM)
				{
					values[47] = (byte)Program.VirtualDevice.PWMValue;
				}

				usb = new USBIO_CLASS_OR_VENDOR_REQUEST();
				// 48 bytes are sent for up to 40 cells, because byte 47 may carry the PWM value;
				// wider displays send one byte per cell.
				int n = 48;
				int len = 8;
				if (Program.VirtualDevice.CellCountX > 40)
				{
					n = Program.VirtualDevice.CellCountX;
				}

				// Chunk k goes out as request 10+k carrying up to 8 bytes. 48 bytes give requests
				// 10..15; 84 cells give 11 requests, 10..20, the last carrying 4 bytes.
				for (int i = 0; i < n; i += 8)
				{
					if (i + len > n) len = n - i;

					usb.Type = 0x02;			//VENDOR_REQUEST
					usb.RequestType = 0x40;

					usb.Request = (byte)((i / 8) + 10);

					usb.Index = 0; //0 cell out (Pins), 1 cell in (Touch)
					usb.Value = 0;
					ba = new byte[len];
					Array.Copy(values, i, ba, 0, len);

					if (DeviceIoControl(_hDevice, IOCTL_USBIO_CLASS_OR_VENDOR_REQUEST, ref usb, Marshal.SizeOf(usb), ba, ba.Length, ref LengthReturned, IntPtr.Zero))
					{
						SentBytes += ba.Length;
						SentPackages++;
					}
					else
					{
						Debug.Print("Error Flush To USB, DeviceIoControl i={0}", i);
					}
				}
				_doFlush = false;
			}

			usb = new USBIO_CLASS_OR_VENDOR_REQUEST();
			usb.Type = 0x02;			//VENDOR_REQUEST
			usb.RequestType = 0xc0;
			usb.Request = 0x80;

			ba = new byte[8];
			// Vendor IN request 0x80 returns 8 key bytes. Only a change against _lastKeys updates
			// the virtual keys and repaints.
			if (DeviceIoControl(_hDevice, 0x80942032 /*IOCTL_USBIO_CLASS_OR_VENDOR_IN_REQUEST*/, ref usb, Marshal.SizeOf(usb), ba, ba.Length, ref LengthReturned, IntPtr.Zero))
			{
				ReceivedBytes += 8;
				if (KeysChanged(ba))
				{
					Program.VirtualDevice.Keys.SetBDKeys(ba);
					Program.VirtualDevice.OnKeysChanged();
					Program.VirtualDevice.Invalidate();
				}
			}
			else
			{
				System.Diagnostics.Debug.WriteLine("Error Read");
				Close();
			}
		}

		/// <summary>
		/// Compares byte by byte and copies every differing byte into _lastKeys, so the next call
		/// compares against this reading.
		/// </summary>
		protected bool KeysChanged(byte[] keys)
		{
			bool result = false;
			for (int i = 0; i < keys.Length; i++)
			{
				if (keys[i] != _lastKeys[i])
				{
					result = true;
					_lastKeys[i] = keys[i];
				}
			}
			return result;
		}

		/// <summary>
		/// Checks HyperBrailleDoRecalibrate once a second. After a successful reset request it
		/// waits six seconds, clears all pins, requests a flush and powers the cells again. The
		/// flag is cleared whether or not the request worked.
		/// </summary>
		protected void ThreadRecalibrate()
		{
			while (true)
			{
				if (HyperBrailleDoRecalibrate)
				{
					if (RecalibrateHyperBraille())
					{
						_thRecalibrate.Sleep(6000);
						if (Program.VirtualDevice != null)
						{
							Program.VirtualDevice.PinArray.SetAllPins(false);
						}
						this.Flush();
						WriteCellPowerHyperBraille(true);
					}
					HyperBrailleDoRecalibrate = false;
				}
				else
				{
					_thRecalibrate.Sleep(1000);
				}
			}
		}

		/// <summary>
		/// Set by the HyperBraille USB connect and read by the recalibrate thread.
		/// </summary>
		public bool HyperBrailleDoRecalibrate = false;

		/// <summary>
		/// Sent as the third payload byte of the reset request.
		/// </summary>
		public Byte HyperBrailleDoRecalibrateValue = 0xff;
		/// <summary>
		/// Sends vendor request 0x03 with payload 1, 0, HyperBrailleDoRecalibrateValue. Returns
		/// false when there is no handle or the driver rejects the request.
		/// </summary>
		protected bool RecalibrateHyperBraille()
		{

			//Reset
			if (_hDevice == INVALID_HANDLE_VALUE) return false;

			USBIO_CLASS_OR_VENDOR_REQUEST usb = new USBIO_CLASS_OR_VENDOR_REQUEST();
			usb.Type = 0x02;			//VENDOR_REQUEST
			usb.RequestType = 0x40;
			usb.Request = 0x03;

			byte[] ba = new byte[8];

			ba[0] = (byte)0x01;
			ba[1] = (byte)0x00;
			ba[2] = HyperBrailleDoRecalibrateValue;


			int LengthReturned = 0;
			if (DeviceIoControl(_hDevice, IOCTL_USBIO_CLASS_OR_VENDOR_REQUEST, ref usb, Marshal.SizeOf(usb), ba, ba.Length, ref LengthReturned, IntPtr.Zero))
			{
				SentBytes += 8;
				SentPackages++;
				return true;
			}
			else
			{
				Debug.Print("{0} Error RecalibrateHyperBraille", DateTime.Now);
				return false;
			}
		}

		/// <summary>
		/// Each pass can write the pin image, then triggers and reads one input frame. A flush
		/// first makes an 8-byte IN request; only if that succeeds is _ep1 bound and the image
		/// written, otherwise the link is closed. Next SetTrigger is sent, _ep0 is bound and up to
		/// 1488 bytes are read. The reply length selects the frame layout.
		/// </summary>
		protected void ThreadWrite_USB_HyperBraille()
		{
			if (_hDevice == INVALID_HANDLE_VALUE) return;


			int iLast = -1;
			int iMustDelay = 200;
			int LengthReturned = 0;
			int iLenToRead = 1488;

			byte[] ba = new byte[iLenToRead];
			int iRead = 0;

			USBIO_CLASS_OR_VENDOR_REQUEST usb = new USBIO_CLASS_OR_VENDOR_REQUEST();
			usb.Type = 0x02;			//VENDOR_REQUEST
			usb.RequestType = 0x40;
			usb.Request = 0x0A;		//SetTrigger

			byte[] ba2 = new byte[1];
			ba2[0] = 0x01;
			USBIO_CLASS_OR_VENDOR_REQUEST usb3 = new USBIO_CLASS_OR_VENDOR_REQUEST();
			usb3.Type = 0x02;			//VENDOR_REQUEST
			usb3.RequestType = 0xc0;
			usb3.Request = 0x80;

			byte[] ba3 = new byte[8];

			if (_doFlush)
			{
				_values = ValueTransformation.HB.ConvertPinsToValues(Program.VirtualDevice.PinArray, OffsetX, OffsetY);

				if (DeviceIoControl(_hDevice, 0x80942032 /*IOCTL_USBIO_CLASS_OR_VENDOR_IN_REQUEST*/, ref usb3, Marshal.SizeOf(usb3), ba3, ba3.Length, ref LengthReturned, IntPtr.Zero))
				{
					SwitchPipe(_ep1);

					int plenOut = 0;
					if (WriteFile(_hDevice, _values, _values.Length, out plenOut, IntPtr.Zero))
					{
						SentBytes += plenOut;
						SentPackages++;
					}
					else
					{
						Debug.Print("{0} Error WriteFile", DateTime.Now);
					}
				}
				else
				{
					Close();
				}
				_doFlush = false;
			}
			if (DeviceIoControl(_hDevice, IOCTL_USBIO_CLASS_OR_VENDOR_REQUEST, ref usb, Marshal.SizeOf(usb), ba2, ba2.Length, ref LengthReturned, IntPtr.Zero))
			{
				SwitchPipe(_ep0);

				if (ReadFile(_hDevice, ba, iLenToRead, out iRead, IntPtr.Zero))
				{
					ReceivedBytes += iRead;
				}
				else
				{
					Debug.Print("{0} Error ReadFile", DateTime.Now);
				}
			}
			else
			{
				Debug.Print("{0} Error Read", DateTime.Now);
				Close();
			}

			// In a full 1488-byte frame, byte 1 is the packet counter and byte 3 is the delay in
			// ms the device asks for before the next read.
			if (iRead == 1488)
			{
				iLast = ba[1];
				iMustDelay = ba[3];

				if (_paket != -1)
				{
					// A counter that does not follow the previous one is logged, unless it is 0.
					if (_paket + 1 != iLast)
					{
						if (iLast != 0)
						{
							Debug.Print("Falsches Paket {0} {1}", _paket + 1, iLast);
						}
					}
				}
				_paket = iLast;

				long keys1, keys2, keys3, keys4, keys5;
				// Five key snapshots sit 8 bytes apart from offset 1448 upward, each 40 bits
				// little-endian. For example, bytes 0x01,0x00,0x00,0x00,0x02 give 0x0200000001.
				keys1 = (long)ba[1480] | ((long)ba[1481] << 8) | ((long)ba[1482] << 16) | ((long)ba[1483] << 24) | ((long)ba[1484] << 32);
				keys2 = (long)ba[1472] | ((long)ba[1473] << 8) | ((long)ba[1474] << 16) | ((long)ba[1475] << 24) | ((long)ba[1476] << 32);
				keys3 = (long)ba[1464] | ((long)ba[1465] << 8) | ((long)ba[1466] << 16) | ((long)ba[1467] << 24) | ((long)ba[1468] << 32);
				keys4 = (long)ba[1456] | ((long)ba[1457] << 8) | ((long)ba[1458] << 16) | ((long)ba[1459] << 24) | ((long)ba[1460] << 32);
				keys5 = (long)ba[1448] | ((long)ba[1449] << 8) | ((long)ba[1450] << 16) | ((long)ba[1451] << 24) | ((long)ba[1452] << 32);
				// Each snapshot is compared with the last one forwarded, so a press and a release
				// inside one frame both reach the virtual device.
				if (keys1 != _hbKeysBefore)
				{
					_hbKeysBefore = keys1;
					Program.VirtualDevice.Keys.SetHyperBrailleKeys(keys1);
					Program.VirtualDevice.OnKeysChanged();
					Program.VirtualDevice.Invalidate();
				}
				if (keys2 != _hbKeysBefore)
				{
					_hbKeysBefore = keys2;
					Program.VirtualDevice.Keys.SetHyperBrailleKeys(keys2);
					Program.VirtualDevice.OnKeysChanged();
					Program.VirtualDevice.Invalidate();
				}
				if (keys3 != _hbKeysBefore)
				{
					_hbKeysBefore = keys3;
					Program.VirtualDevice.Keys.SetHyperBrailleKeys(keys3);
					Program.VirtualDevice.OnKeysChanged();
					Program.VirtualDevice.Invalidate();
				}
				if (keys4 != _hbKeysBefore)
				{
					_hbKeysBefore = keys4;
					Program.VirtualDevice.Keys.SetHyperBrailleKeys(keys4);
					Program.VirtualDevice.OnKeysChanged();
					Program.VirtualDevice.Invalidate();
				}
				if (keys5 != _hbKeysBefore)
				{
					_hbKeysBefore = keys5;
					Program.VirtualDevice.Keys.SetHyperBrailleKeys(keys5);
					Program.VirtualDevice.OnKeysChanged();
					Program.VirtualDevice.Invalidate();
				}
				Program.VirtualDevice.Touches.Refresh(ba);
				Program.VirtualDevice.Invalidate();

				Thread.Sleep(iMustDelay);
			}
			else if (iRead == 733)
			{
				// A 733-byte frame carries the counter at 720, the delay at 722 and five 16-bit
				// little-endian key words from 723 to 732, which are decoded as BrailleDis keys.
				iLast = ba[720];
				iMustDelay = ba[722];
				_paket = iLast;

				long keys1, keys2, keys3, keys4, keys5;
				keys1 = (long)ba[723] | ((long)ba[724] << 8);
				keys2 = (long)ba[725] | ((long)ba[726] << 8);
				keys3 = (long)ba[727] | ((long)ba[728] << 8);
				keys4 = (long)ba[729] | ((long)ba[730] << 8);
				keys5 = (long)ba[731] | ((long)ba[732] << 8);

				if (keys1 != _hbKeysBefore)
				{
					_hbKeysBefore = keys1;
					Program.VirtualDevice.Keys.SetBrailleDisKeys(keys1);
					Program.VirtualDevice.OnKeysChanged();
					Program.VirtualDevice.Invalidate();
				}
				if (keys2 != _hbKeysBefore)
				{
					_hbKeysBefore = keys2;
					Program.VirtualDevice.Keys.SetBrailleDisKeys(keys2);
					Program.VirtualDevice.OnKeysChanged();
					Program.VirtualDevice.Invalidate();
				}
				if (keys3 != _hbKeysBefore)
				{
					_hbKeysBefore = keys3;
					Program.VirtualDevice.Keys.SetBrailleDisKeys(keys3);
					Program.VirtualDevice.OnKeysChanged();
					Program.VirtualDevice.Invalidate();
				}
				if (keys4 != _hbKeysBefore)
				{
					_hbKeysBefore = keys4;
					Program.VirtualDevice.Keys.SetBrailleDisKeys(keys4);
					Program.VirtualDevice.OnKeysChanged();
					Program.VirtualDevice.Invalidate();
				}
				if (keys5 != _hbKeysBefore)
				{
					_hbKeysBefore = keys5;
					Program.VirtualDevice.Keys.SetBrailleDisKeys(keys5);
					Program.VirtualDevice.OnKeysChanged();
					Program.VirtualDevice.Invalidate();
				}
				Thread.Sleep(iMustDelay);
			}
			else
			{
				Debug.Print("Keine 733 oder 1488");
			}
		}

		/// <summary>
		/// Runs on the connect thread and handles both directions for the BD Blue. In order it
		/// sends a pending delay command, then a pending pin image, then parses at most one
		/// incoming ESC command per call.
		/// </summary>
		protected void ThreadWrite_BT_BDBlue()
		{
			if (_btStream == null) return;

			byte[] ba = new byte[256];

			// _doFlushDelay is cleared once the delay command has been written.
			if (_doFlushDelay)
			{
				ba[0] = 0x1B;
				ba[1] = 0x91;
				ba[2] = (byte)DelayValue;
				_btStream.Write(ba, 0, 3); //Mit dem Delay gibt es sonst Probleme!
				_btStream.Flush();
				SentBytes += 3;
				SentPackages++;
				_doFlushDelay = false;
			}

			if (_doFlush)
			{
				// The frame is ESC 0x01 followed by one byte per cell. ba holds 256 bytes, enough
				// for 2 + 2*127 even if every cell byte were doubled.
				_values = ValueTransformation.Line.ConvertPinsToValues(Program.VirtualDevice.PinArray, OffsetX, OffsetY);

				//Das 0x1B muss doppelt gesendet werden!
				int c = 0;
				ba[c] = 0x1B;
				c++;
				ba[c] = 0x01;
				c++;

				for (int i = 0; i < Program.VirtualDevice.CellCountX; i++)
				{
					byte bValue = _values[i];
					if (bValue == 0x1B)
					{
						ba[c] = 0x1B;
						c++;
					}
					ba[c] = bValue;
					c++;
				}
				_btStream.Write(ba, 0, c);
				_btStream.Flush();
				SentBytes += c;
				SentPackages++;
				_doFlush = false;
			}

			// Input is ESC, a command byte and a fixed-length payload. A first byte other than ESC
			// is consumed and dropped.
			if (_btStream.DataAvailable)
			{
				int n;
				int b1 = _btStream.ReadByte();
				ReceivedBytes++;
				if (b1 == 0x1B)
				{
					int b2 = _btStream.ReadByte();
					ReceivedBytes++;
					if (b2 == 0x01)
					{
						//Get Celloutcount
						DeviceCellCount = _btStream.ReadByte();
						ReceivedBytes++;
					}
					else if (b2 == 0x22)
					{
						_btStream.Read(ba, 0, 5);
						ReceivedBytes += 5;
						Debug.Print("$22 TSP Data {0} {1} {2} {3} {4}", ba[0], ba[1], ba[2], ba[3], ba[4]);
						Program.VirtualDevice.Keys.ClearIAB();
						Program.VirtualDevice.Keys.SetIAB(ba, 0, 5);
						Program.VirtualDevice.OnKeysChanged();
					}
					else if (b2 == 0x24)
					{
						int b3 = _btStream.ReadByte();
						ReceivedBytes++;
						System.Diagnostics.Debug.Print("$24 Button-data {0}", b3);
					}
					else if (b2 == 0x33)
					{
						// Waits up to 10 s for the two payload bytes; the second is the
						// braille-key bitmask.
						WaitForBTData(2);

						int b3 = _btStream.ReadByte();
						int b4 = _btStream.ReadByte(); //Braillekeys
						ReceivedBytes += 2;

						Program.VirtualDevice.Keys.SetBrailleKeys((byte)b4);
						Program.VirtualDevice.OnKeysChanged();

						System.Diagnostics.Debug.Print("$33 Braille Keys {0,2} {1,2} {2}", b3, b4, Key);
					}
					else if (b2 == 0x34)
					{
						int b3 = _btStream.ReadByte();//Joystick
						ReceivedBytes++;
						// Bits 0 to 7 map to right up, left, down, right, select, special, T and
						// space.
						Program.VirtualDevice.Keys.RUp.IsPressed = (b3 & 0x01) != 0;
						Program.VirtualDevice.Keys.RLeft.IsPressed = (b3 & 0x02) != 0;
						Program.VirtualDevice.Keys.RDown.IsPressed = (b3 & 0x04) != 0;
						Program.VirtualDevice.Keys.RRight.IsPressed = (b3 & 0x08) != 0;
						Program.VirtualDevice.Keys.RSelect.IsPressed = (b3 & 0x10) != 0;
						Program.VirtualDevice.Keys.RSpecial.IsPressed = (b3 & 0x20) != 0;
						Program.VirtualDevice.Keys.RT.IsPressed = (b3 & 0x40) != 0;
						Program.VirtualDevice.Keys.RSpace.IsPressed = (b3 & 0x80) != 0;
						Program.VirtualDevice.OnKeysChanged();
						System.Diagnostics.Debug.Print("$34 Joystick Keys {0}", b3);
					}
					else if (b2 == 0x40)
					{
						int b3 = _btStream.ReadByte();
						ReceivedBytes++;
						Debug.Print("$40 Error-codes: {0}", b3);
					}
					else if (b2 == 0x84)
					{
						//$84 Device-ID					Case 132 
						n = _btStream.Read(ba, 0, 16);
						ReceivedBytes += n;
						// Fixed-width ASCII fields are trimmed of trailing NUL characters.
						DeviceID = Encoding.ASCII.GetString(ba, 0, 16).TrimEnd(new char[1]);
						Debug.Print("$84 DeviceID {0}", DeviceID);
					}
					else if (b2 == 0x85)
					{
						//$85 Firmware & Hardware-Version	Case 133 
						n = _btStream.Read(ba, 0, 4);
						ReceivedBytes += n;
						// One byte each for major and minor: 3 and 12 give version 3.12.
						FirmwareVersion = new Version((int)ba[0], (int)ba[1]);
						HardwareVersion = new Version((int)ba[2], (int)ba[3]);
						Debug.Print("$85 Firmware: {0} Hardware: {1}", FirmwareVersion, HardwareVersion);
					}
					else if (b2 == 0x8A)
					{
						//$8A Serien-Nummer				Case 138 
						n = _btStream.Read(ba, 0, 8);
						ReceivedBytes += n;
						SerialNumber = Encoding.ASCII.GetString(ba, 0, 8).TrimEnd(new char[1]);
						Debug.Print("$8A SerialNumber: {0}", SerialNumber);
					}
					else if (b2 == 0x8C)
					{
						//$8C Name der Bluetooth-Verbindung 		Case 140 
						n = _btStream.Read(ba, 0, 14);
						ReceivedBytes += n;
						string name = Encoding.ASCII.GetString(ba, 0, 14).TrimEnd(new char[1]);
						Debug.Print("$8C Bluetooth Device Name: {0}", name);
					}
					else if (b2 == 0x90)
					{
						//$90 Battery Status and Temperature	Case 144 
						WaitForBTData(7);

						n = _btStream.Read(ba, 0, 7);
						ReceivedBytes += n;
						if (n != 7)
						{
							Debug.Print("Count ist nicht 7");
						}

						// The 7-byte status block has the same layout as on the HID path and the
						// other Bluetooth paths.
						SetStatusInformation(ba, 0);
					}
					else
					{
						Debug.Print("Read Bluetooth: Unknown command {0}", b2);
					}
					Program.VirtualDevice.Invalidate();
				}
			}
		}

		/// <summary>
		/// Polls the socket's Available count every 200 ms and throws TimeoutException after 10 s.
		/// That exception is not an IOException, so ThreadConnect keeps the link and only pauses.
		/// </summary>
		protected void WaitForBTData(int len)
		{
			int timeOut = 10;
			DateTime dtMax = DateTime.Now.AddSeconds(timeOut);
			while (true)
			{
				if (_btSocket.Available >= len) break;
				if (DateTime.Now > dtMax)
					throw new TimeoutException(string.Format("Tcp Read Timeout in TcpWaitForData({0})", len));
				Thread.Sleep(200);
			}
		}

		/// <summary>
		/// Results 0 and 1168 both clear BTAuthenticated, but only 0 returns true. Any other result
		/// breaks into an attached debugger.
		/// </summary>
		public bool RemoveAuthentication()
		{
			int result = BluetoothRemoveDevice(ref BTAddress);
			if (result == 0)
			{
				BTAuthenticated = false;
			}
			else if (result == 1168)		//Element nicht gefunden, das ist in Ordnung
			{
				BTAuthenticated = false;
			}
			else
			{
				System.Diagnostics.Debugger.Break();
			}
			return result == 0;
		}

		/// <summary>
		/// result starts at 1244, so the method returns false when registration yields no handle.
		/// Otherwise it authenticates BTDeviceInfo with MITM protection required, while Callback
		/// answers the PIN request.
		/// </summary>
		public bool Authenticate()
		{
			int result = 1244;
			IntPtr phRegHandle = IntPtr.Zero;
			PFN_AUTHENTICATION_CALLBACK_EX callback = new PFN_AUTHENTICATION_CALLBACK_EX(Callback);

			//Diese Methode ab XP SP2
			int registerResult = WinApi.BluetoothRegisterForAuthenticationEx(ref BTDeviceInfo, out phRegHandle, callback, IntPtr.Zero);
			if (phRegHandle != IntPtr.Zero)
			{
				result = WinApi.BluetoothAuthenticateDeviceEx(IntPtr.Zero, IntPtr.Zero, ref BTDeviceInfo, IntPtr.Zero, WinApi.BLUETOOTH_AUTHENTICATION_REQUIREMENTS.MITMProtectionRequired);
				// The callback stays registered, and its delegate alive, until the pairing is done.
				WinApi.BluetoothUnregisterAuthentication(phRegHandle);
				GC.KeepAlive(callback);
				phRegHandle = IntPtr.Zero;
			}
			return result == 0;
			//1244 (0x4dc) Für das Gerät, für das der Vorgang ausgeführt wird, ist kein Authentifizierungsrückruf registriert.
			//1168 (0x490) Das angegebene Element wurde nicht gefunden.

		}

		/// <summary>
		/// Answers only for devices whose name starts with hyperflat, ignoring case, and replies
		/// with a fixed four-byte PIN. Other devices get no response, and the method returns true
		/// in every case.
		/// </summary>
		private bool Callback(IntPtr pvParam, ref BLUETOOTH_AUTHENTICATION_CALLBACK_PARAMS bdi)
		{
			String name = bdi.deviceInfo.szName;
			if (name != null)
				name = name.ToLower();
			if (name != null && name.StartsWith("hyperflat"))
			{
				//Nur HyperFlat soll angemeldet werden, weil sonst alle Geräte, die einmal mit dem PC gekoppelt wurden, übergeben werden!
				BLUETOOTH_AUTHENTICATE_RESPONSE_PIN_INFO bar = new BLUETOOTH_AUTHENTICATE_RESPONSE_PIN_INFO();
				bar.bthAddressRemote = bdi.deviceInfo.Address;
				bar.authMethod = bdi.authenticationMethod;

				bar.pinInfo = new BLUETOOTH_PIN_INFO();
				bar.pinInfo.pin = new byte[] { 0x00, 0x00, 0x00, 0x00 };
				bar.pinInfo.pinLength = 4;

				bar.negativeResponse = 0;
				int result = WinApi.BluetoothSendAuthenticationResponseEx(IntPtr.Zero, ref bar);
			}
			return true;
		}

		/// <summary>
		/// Builds every packet into one buffer and sends it with a single Write, so one
		/// SentPackages count covers the whole image.
		/// </summary>
		protected void ThreadWrite_BT(int packages, int lines, int bytes)
		{
			if (_btStream == null) return;
			if (Program.VirtualDevice == null) return;

			// Keepalive for Display every minute
			if ((DateTime.Now - LastSent).TotalSeconds > 60.0)
			{
				_doFlush = true;
			}

			if (_doFlush)
			{
				byte[] packet = new byte[2048];
				// Bytes are packed LSB-first: pin X of the row goes to bit 0, X+1 to bit 1. Any
				// 0x1B data byte is written twice, so one packet can grow past
				// packages*lines*bytes; packet holds 2048, and the largest case, 21*5*8 = 840 data
				// bytes plus 4 header bytes per packet, fits even if every byte is doubled
				// (2*840+84 = 1764).
				// The pin array is locked only for the copy, so the slow Bluetooth write below
				// works on a snapshot and never holds the lock.
				Program.VirtualDevice.PinArray.IsLocked = true;
				Array.Copy((bool[,])Program.VirtualDevice.PinArray, _pinCopy, _pinCopy.Length);
				Program.VirtualDevice.PinArray.IsLocked = false;

				byte[] ByteMask = new byte[8] { 0x01, 0x02, 0x04, 0x08, 0x10, 0x20, 0x40, 0x80 };

				int Count = 0;
				int X;
				int Y = 0;
				for (int PaketCnt = 0; PaketCnt < packages; PaketCnt++)
				{
					// Each packet starts with ESC 50 and its first row index, low byte first.
					// Hyperflat's third packet starts at row 12, sent as 12, 0.
					packet[Count++] = 27;
					packet[Count++] = 50;

					int IndexY = PaketCnt * lines;
					packet[Count++] = (byte)(IndexY);
					packet[Count++] = (byte)(IndexY >> 8);

					for (int Lines = 0; Lines < lines; Lines++)
					{
						X = 0;
						for (int j = 0; j < bytes; j++)
						{
							byte Value = 0;
							/// N x 8 (große Hyperflat)
							if (ConnectionType == ConnectionType.BT_Tactile2D)
							{
								// Tactile2D indexes the snapshot as [X, Y] and the other two types
								// as [Y, X]. Hyperflat also mirrors the column as 47 - X, so its
								// 48 columns run right to left.
								for (int i = 0; i < 8; i++)
								{
									if (_pinCopy[X, Y])
										Value |= ByteMask[i];
									X++;
								}
							}
							else if (ConnectionType == ConnectionType.BT_Hyperflat)
							{
								for (int i = 0; i < 8; i++)
								{
									if (_pinCopy[Y, (47 - X)])
										Value |= ByteMask[i];
									X++;
								}
							}
							else if (ConnectionType == ConnectionType.BT_HyperBrailleF)
							{
								for (int i = 0; i < 8; i++)
								{
									if (_pinCopy[Y, X])
										Value |= ByteMask[i];
									X++;
								}
							}
							packet[Count++] = Value;

							if (Value == 0x1B)
								packet[Count++] = 0x1B;
						}
						Y++;
					}
				}

				_btStream.Write(packet, 0, Count);
				SentBytes += Count;
				SentPackages++;
				LastSent = DateTime.Now;
				_doFlush = false;
			}
		}

		/// <summary>
		/// Describes the virtual device layout to a Bluetooth display in pin units. It sends six
		/// header bytes (device size, pin-area origin, pin counts), then a key count, then seven
		/// bytes per visible key. Each value is cast to a byte, so a width of 600 with pinStep 5 is
		/// sent as 120.
		/// </summary>
		public void SendDeviceGraphic()
		{
			if (_btStream == null) return;


			VirtualDeviceControl vdc = Program.VirtualDevice;
			BinaryStream bsw = new BinaryStream();
			int pinStep = vdc._pinStep;

			Size sizeVirtualDevice = vdc.DeviceSize;
			int sx = sizeVirtualDevice.Width / pinStep;
			int sy = sizeVirtualDevice.Height / pinStep;

			int ptpinsx = vdc.PtPins.X / pinStep;
			int ptpinsy = vdc.PtPins.Y / pinStep;


			bsw.Write((byte)sx);
			bsw.Write((byte)sy);
			bsw.Write((byte)ptpinsx);
			bsw.Write((byte)ptpinsy);

			bsw.Write((byte)vdc.PinArray.CountX);
			bsw.Write((byte)vdc.PinArray.CountY);

			ArrayList al = new ArrayList();
			foreach (DeviceKey dk in vdc.Keys)
			{
				if (dk.Visible)
					al.Add(dk);
			}
			bsw.Write((byte)al.Count);

			foreach (DeviceKey dki in al)
			{
				int left = dki.Rectangle.X / pinStep;
				int top = dki.Rectangle.Y / pinStep;
				int w = dki.Rectangle.Width / pinStep;
				int h = dki.Rectangle.Height / pinStep;

				// Keys without a ButtonV2 mapping send 0 for both codes.
				int keya = 0;
				int keyb = 0;
				if (dki.Index == (int)DeviceKeys.LUp)
				{
					keya = (int)ButtonV2KeysA.BI3;
					keyb = (int)ButtonV2KeysB.BI3;
				}
				else if (dki.Index == (int)DeviceKeys.LLeft)
				{
					keya = (int)ButtonV2KeysA.BI2;
					keyb = (int)ButtonV2KeysB.BI2;
				}
				else if (dki.Index == (int)DeviceKeys.LDown)
				{
					keya = (int)ButtonV2KeysA.BI1;
					keyb = (int)ButtonV2KeysB.BI1;
				}
				else if (dki.Index == (int)DeviceKeys.LRight)
				{
					keya = (int)ButtonV2KeysA.BI4;
					keyb = (int)ButtonV2KeysB.BI4;
				}
				else if (dki.Index == (int)DeviceKeys.LSelect)
				{
					keya = (int)ButtonV2KeysA.BI5;
					keyb = (int)ButtonV2KeysB.BI5;
				}
				else if (dki.Index == (int)DeviceKeys.LT)
				{
					keya = (int)ButtonV2KeysA.LeftBT;
					keyb = (int)ButtonV2KeysB.LeftBT;
				}
				else if (dki.Index == (int)DeviceKeys.LSpace)
				{
					keya = (int)ButtonV2KeysA.LeftSpace;
					keyb = (int)ButtonV2KeysB.LeftSpace;
				}
				else if (dki.Index == (int)DeviceKeys.LZoomUp)
				{
					keya = (int)ButtonV2KeysA.BI7;
					keyb = (int)ButtonV2KeysB.BI7;
				}
				else if (dki.Index == (int)DeviceKeys.LZoomDown)
				{
					keya = (int)ButtonV2KeysA.BI6;
					keyb = (int)ButtonV2KeysB.BI6;
				}
				else if (dki.Index == (int)DeviceKeys.Back)
				{
					keya = (int)ButtonV2KeysA.F6;
					keyb = (int)ButtonV2KeysB.F6;
				}
				else if (dki.Index == (int)DeviceKeys.Home)
				{
					keya = (int)ButtonV2KeysA.F1;
					keyb = (int)ButtonV2KeysB.F1;
				}
				else if (dki.Index == (int)DeviceKeys.Esc)
				{
					keya = (int)ButtonV2KeysA.F3;
					keyb = (int)ButtonV2KeysB.F3;
				}
				else if (dki.Index == (int)DeviceKeys.LGesture)
				{
					keya = (int)ButtonV2KeysA.F2;
					keyb = (int)ButtonV2KeysB.F2;
				}

				bsw.Write((byte)dki.Index);
				bsw.Write((byte)left);
				bsw.Write((byte)top);
				bsw.Write((byte)w);
				bsw.Write((byte)h);
				bsw.Write((byte)keya);
				bsw.Write((byte)keyb);
			}


			///Stream in Puffer laden
			byte[] data = bsw.Data;
			///Stream ist eigentlich zu gross, ganz aufgefüllt ist fast nie
			byte[] escaped = new byte[2 * bsw.Position + 2];
			// The frame is ESC 52, then the data with every 27 doubled. A buffer of 2*Position+2
			// covers the case where every byte is 27.
			int bytePos = 0;
			escaped[bytePos++] = 27;
			escaped[bytePos++] = 52;
			for (int i = 0; i < bsw.Position; i++)
			{
				byte x = data[i];
				if (x == 27)
					escaped[bytePos++] = 27;
				escaped[bytePos++] = x;
			}

			_btStream.Write(escaped, 0, bytePos);

			SentBytes += bytePos;
			SentPackages++;
		}

		#endregion USB ThreadWrite

		/// <summary>
		/// Raising and then dropping DTR pulses the line; nothing happens before the port exists.
		/// </summary>
		public void ArduinoReset()
		{
			if (_com == null) return;
			_com.DtrEnable = true;
			_com.DtrEnable = false;
		}

		/// <summary>
		/// Only one request is held: a second call before the connect thread's next pass replaces
		/// the first.
		/// </summary>
		public void ArduinoDigitalWrite(byte pin, bool value)
		{
			_arduinoDigitalWritePin = pin;
			_arduinoDigitalWriteValue = value;
			_arduinoDigitalWriteFlush = true;
		}

		protected void ThreadWrite_COM_Arduino()
		{
			if (_com == null) return;

			byte[] ba = new byte[256];

			if (_doFlush)
			{
				byte[] values = ValueTransformation.Line.ConvertPinsToValues(Program.VirtualDevice.PinArray, OffsetX, OffsetY);
				int len = Program.VirtualDevice.CellCountX;

				// Sends header 0x03 plus a 16-bit little-endian cell count, then the cells one
				// byte at a time with a 2 ms pause each, so 40 cells take at least 80 ms.
				ba[0] = 0x03;
				ba[1] = (byte)len;
				ba[2] = (byte)(len >> 8);
				_com.Write(ba, 0, 3);
				SentBytes += 3;
				for (int i = 0; i < len; i++)
				{
					_com.Write(values, i, 1);
					Thread.Sleep(2);
				}
				SentBytes += len;
				SentPackages++;
				_doFlush = false;
			}

			// A digital write goes out as 0x1d,0x02,0 followed by the pin number and 1 or 0.
			if (_arduinoDigitalWriteFlush)
			{
				//Testset = 1
				ba[0] = 0x1d;
				ba[1] = 0x02;
				ba[2] = 0;
				_com.Write(ba, 0, 3);
				SentBytes += 3;

				//Testset = 2
				ba[0] = _arduinoDigitalWritePin;
				if (_arduinoDigitalWriteValue)
				{
					ba[1] = 1;
				}
				else
				{
					ba[1] = 0;
				}
				_com.Write(ba, 0, 2);
				SentBytes += 2;
				SentPackages++;

				_arduinoDigitalWriteFlush = false;
			}

			// Key events are 3 bytes starting 0x16 for press or 0x17 for release, followed by a
			// key index byte read separately. Other 3-byte messages are dropped.
			if (_com.BytesToRead >= 3)
			{
				int count = _com.Read(ba, 0, 3);
				ReceivedBytes += count;

				if (ba[0] == 0x16)
				{
					count = _com.Read(ba, 3, 1);
					ReceivedBytes += count;
					Program.VirtualDevice.Keys[ba[3]].IsPressed = true;
				}
				else if (ba[0] == 0x17)
				{
					count = _com.Read(ba, 3, 1);
					ReceivedBytes += count;
					Program.VirtualDevice.Keys[ba[3]].IsPressed = false;
				}
			}
		}

		#region HID

		/// <summary>
		/// Opens Key, queries the HID descriptors and sends the version request. Its 0x05/0x33
		/// reply, parsed on the read thread by SetVersion, sets the DeviceType and DeviceFamily
		/// that select the HID writer.
		/// </summary>
		protected bool ThreadConnect_HID()
		{
			if (_hDevice != INVALID_HANDLE_VALUE)
				return true;

			Status = BrailleDeviceStatus.TryConnect;

			_hDevice = CreateFileW(Key, 0xc0000000, 0x00000003, IntPtr.Zero, 0x00000003, 0x20000000 | 0x40000000, IntPtr.Zero);
			if (_hDevice == INVALID_HANDLE_VALUE)
			{
				Status = BrailleDeviceStatus.NotConnected;
				return false;
			}

			Status = BrailleDeviceStatus.Connected;
			ThreadConnect_HID_Reports();

			ThreadWrite_HID_GetVersion();

			return true;
		}

		/// <summary>
		/// Reads the input-buffer count, the manufacturer, product and serial strings, and the
		/// attributes, using one 1024-byte buffer that is freed before returning.
		/// </summary>
		protected void ThreadConnect_HID_Reports()
		{
			int outCount = 0;
			bool bResult = WinApi.HidD_GetNumInputBuffers(_hDevice, ref outCount);

			int strLen = 1024;
			IntPtr ptr = Marshal.AllocHGlobal(strLen);
			string sresult;
			if (WinApi.HidD_GetManufacturerString(_hDevice, ptr, strLen) != false)
				sresult = Marshal.PtrToStringAuto(ptr);
			if (WinApi.HidD_GetProductString(_hDevice, ptr, strLen) != false)
				sresult = Marshal.PtrToStringAuto(ptr);
			if (WinApi.HidD_GetSerialNumberString(_hDevice, ptr, strLen) != false)
				sresult = Marshal.PtrToStringAuto(ptr);


			int VendorId, ProductId, VersionNumber;
			HIDD_ATTRIBUTES attributes = new HIDD_ATTRIBUTES();
			attributes.Size = Marshal.SizeOf(attributes);
			if (WinApi.HidD_GetAttributes(_hDevice, ref attributes))
			{
				VendorId = attributes.VendorID;
				ProductId = attributes.ProductID;
				VersionNumber = attributes.VersionNumber;
			}
			Marshal.FreeHGlobal(ptr);
		}

		/// <summary>
		/// Builds report 0x01 with command 0x33 and fixed parameter 0xff in a 44-byte buffer.
		/// </summary>
		public void ThreadWrite_HID_GetVersion()
		{
			if (_hDevice == INVALID_HANDLE_VALUE) return;

			byte[] report = new byte[44];

			report[0] = 0x01;		//Report-Code
			report[1] = 0x33;		//Command-Code
			report[2] = 0xff;		//Parameter fixed

			ThreadWrite_HID_WriteFile(report);
		}

		/// <summary>
		/// Sends a 44-byte report 0x01/0x31 followed by the cell bytes. Counts above 42 are cut to
		/// the 42 bytes that fit.
		/// </summary>
		protected void ThreadWrite_HID_BDBlue()
		{
			if (_hDevice == INVALID_HANDLE_VALUE) return;
			if (Program.VirtualDevice == null) return;
			if (!_doFlush) return;

			_values = ValueTransformation.Line.ConvertPinsToValues(Program.VirtualDevice.PinArray, OffsetX, OffsetY);

			byte[] report = new byte[44];

			report[0] = 0x01;		//Report-Code
			report[1] = 0x31;		//Command-Code

			int len = Program.VirtualDevice.CellCountX;
			if (len > (44 - 2))
				len = (44 - 2);

			for (int i = 0; i < len; i++)
			{
				report[2 + i] = _values[i];
			}

			ThreadWrite_HID_WriteFile(report);

			_doFlush = false;
		}

		/// <summary>
		/// Sends the image as 21 reports of 44 bytes: 1, 0x32, the 16-bit starting row, then 5 rows
		/// of 8 bytes. Each row holds 64 pins, least significant bit first, so the reports cover
		/// 105 rows.
		/// </summary>
		protected void ThreadWrite_HID_HyperBrailleF()
		{
			if (_hDevice == INVALID_HANDLE_VALUE) return;
			if (!_doFlush) return;
			if (Program.VirtualDevice == null) return;

			Program.VirtualDevice.PinArray.IsLocked = true;
			Array.Copy((bool[,])Program.VirtualDevice.PinArray, _pinCopy, _pinCopy.Length);
			Program.VirtualDevice.PinArray.IsLocked = false;

			byte[] ByteMask = new byte[] { 0x01, 0x02, 0x04, 0x08, 0x10, 0x20, 0x40, 0x80 };

			byte[] packet = new byte[44];
			int Count;
			int i;	//Pins


			int Y = 0;
			for (int PaketCount = 0; PaketCount < 21; PaketCount++)
			{
				Count = 0;
				packet[Count++] = 1;
				packet[Count++] = 0x32;

				int IndexY = PaketCount * 5;
				packet[Count++] = (byte)(IndexY);
				packet[Count++] = (byte)(IndexY >> 8);

				for (int i1 = 0; i1 < 5; i1++)
				{
					i = 0;

					for (int j = 0; j < 8; j++)
					{
						byte Value = 0;

						for (int k = 0; k < 8; k++)
						{
							if (_pinCopy[Y, i])
								Value |= ByteMask[k];
							i++;
						}
						packet[Count++] = Value;
					}
					Y++;
				}

				// With SendOnlyChanges, unchanged reports are skipped. Because the report header
				// is nonzero, the first report after a cache reset differs from the zeroed cache
				// and is sent.
				if (SendOnlyChanges)
				{
					if (HasPackageChanged(PaketCount, packet))
					{
						ThreadWrite_HID_WriteFile(packet);
					}
				}
				else
				{
					ThreadWrite_HID_WriteFile(packet);
				}
			}
			_doFlush = false;
		}

		/// <summary>
		/// Keeps a 21 x 44 copy of the last reports sent and updates every byte that differs. p
		/// must be below 21 and ba at most 44 bytes long.
		/// </summary>
		protected bool HasPackageChanged(int p, byte[] ba)
		{
			if (_baLastSend == null)
			{
				_baLastSend = new byte[21, 44];
			}
			int len = ba.Length;
			bool result = false;
			for (int x = 0; x < len; x++)
			{
				if (_baLastSend[p, x] != ba[x])
				{
					_baLastSend[p, x] = ba[x];
					result = true;
				}
			}
			return result;
		}
		protected byte[,] _baLastSend = null;

		/// <summary>
		/// Writes one report with its own event. When GetLastWin32Error returns 997 it waits up to
		/// one second, cancels the I/O on timeout, and counts bytes only once the write completes.
		/// The event handle is closed on every path.
		/// </summary>
		protected void ThreadWrite_HID_WriteFile(byte[] ba)
		{
			if (_hDevice == INVALID_HANDLE_VALUE) return;

			OVERLAPPED overlapped = new OVERLAPPED();
			overlapped.hEvent = CreateEvent(IntPtr.Zero, false, false, string.Empty);

			int len;
			if (WriteFile(_hDevice, ba, ba.Length, out len, ref overlapped))
			{
				SentBytes += len;
				SentPackages++;
				Debug.Print("WriteFile True {0}", len);
			}
			else
			{
				int iError = Marshal.GetLastWin32Error();
				if (iError == 997)
				{
					if (WaitForSingleObject(overlapped.hEvent, 1000) == 258)    //    WAIT_TIMEOUT
					{
						CancelIo(_hDevice);
					}
					else
					{
						if (GetOverlappedResult(_hDevice, ref overlapped, out len, true))
						{
							SentBytes += len;
							SentPackages++;
						}
					}
				}
				else
				{
					string strError = new System.ComponentModel.Win32Exception(iError).Message;
					Debug.Print("Write Error! {0} {1}", iError, strError);
				}
			}
			CloseHandle(overlapped.hEvent);
		}
		#endregion

		#region Thread Read
		/// <summary>
		/// HID reads run under _readLock so Close cannot free the buffer mid-read. Input from
		/// Bluetooth Hyperflat, Tactile2D and HyperBraille F is parsed here, while BD Blue input is
		/// parsed on the connect thread.
		/// </summary>
		protected void ThreadRead()
		{
			while (true)
			{
				try
				{
					if (IsConnected())
					{
						if (ConnectionType == ConnectionType.HID)
							lock (_readLock)
								ThreadRead_HID();
						else if (ConnectionType == ConnectionType.BT_Hyperflat)
							ThreadRead_BT();
						else if (ConnectionType == ConnectionType.BT_Tactile2D)
							ThreadRead_BT();
						else if (ConnectionType == ConnectionType.BT_HyperBrailleF)
							ThreadRead_BT();
						else
							_thReadHID.Sleep(500);
						_thReadHID.Sleep(10);
					}
					else
					{
						_thReadHID.Sleep(500);
					}
				}
				catch (Exception e)
				{
					Debug.Print("--> catch: {0} {1}", Thread.CurrentThread.ManagedThreadId, e.Message);
					_thReadHID.Sleep(500);
				}
			} //While (true)
		}


		/// <summary>
		/// Drains every available command: ESC, a command byte, then a payload read through BTRead,
		/// which collapses doubled ESCs. A missing payload skips the handler but still counts the
		/// package.
		/// </summary>
		protected void ThreadRead_BT()
		{
			if (_btStream == null) return;

			while (_btStream.DataAvailable)
			{
				int b = _btStream.ReadByte();
				ReceivedBytes++;
				if (b == 0x1b)
				{
					int b2 = _btStream.ReadByte();
					ReceivedBytes++;
					if (b2 == 0x01)
					{
						//Get Celloutcount
						DeviceCellCount = _btStream.ReadByte();
						ReceivedBytes++;
					}
					else if (b2 == 0x31)
					{
						byte[] ba = null;
						// The key payload is 5 bytes for Tactile2D and Hyperflat and 6 for
						// HyperBraille F. Other families read nothing here, so their payload stays
						// in the stream.
						if (DeviceFamily == BrailleDeviceFamily.Tactile2D)
							ba = BTRead(5);
						else if (DeviceFamily == BrailleDeviceFamily.Hyperflat)
							ba = BTRead(5);
						else if (DeviceFamily == BrailleDeviceFamily.HyperBraille_F)
							ba = BTRead(6);
						if (ba != null)
							SetKeys(ba, 0);
					}
					else if (b2 == 0x32)
					{
						byte[] ba = BTRead(7);
						if (ba != null)
							SetStatusInformation(ba, 0);
					}
					else if (b2 == 0x33)
					{
						byte[] ba = BTRead(6);
						if (ba != null)
						{
							FirmwareVersion = new Version(ba[0], ba[1]);
							HardwareVersion = new Version(ba[2], ba[3]);

							// The serial is big-endian: 0x30,0x39 gives 12345, which Tactile2D
							// formats as 802012345.
							int number = (ba[4] << 8) | ba[5];
							if (number != 0)
							{
								if (ConnectionType == ConnectionType.BT_Tactile2D)
								{
									SerialNumber = string.Format("802{0:000000}", number);
								}
								else
								{
									SerialNumber = number.ToString();
								}
							}
						}
					}
					else if (b2 == 0x38)
					{
						byte[] ba = BTRead(6);
						if (ba != null)
							SetTouch(ba, 0);
					}
					else if (b2 == 0x39)
					{
						byte[] ba = BTRead(4);
						if (ba != null)
							SetBrailleKeys(ba, 0);
					}
					else
					{
						Debug.Print("Unknown command: 0x{0:X02}", b2);
					}
					ReceivedPackages++;
				}
				else
				{
					ErrorCounterNoESC++;
					Debug.Print("No ESC! 0x{0:X02}", b, (char)b);
				}
			}
		}

		/// <summary>
		/// Collects length payload bytes, turning each ESC pair into one ESC. Each read waits up to
		/// one second, and this ReadTimeout of 1000 ms stays in force for later reads. After more
		/// than 20 empty or failed reads it returns null.
		/// </summary>
		protected byte[] BTRead(int length)
		{
			byte[] ba = new byte[length];
			int cb = 0;
			bool ignore = false;

			int noData = 0;
			int b;
			while (true)
			{
				b = -1;
				_btStream.ReadTimeout = 1000;
				try
				{
					b = _btStream.ReadByte();
				}
				catch (Exception e)
				{
					Debug.Print(e.Message);
				}

				if (b == -1)
				{
					Thread.Sleep(50);
					noData++;
					if (noData > 20)
						return null;
					continue;
				}

				ReceivedBytes++;
				byte b2 = (byte)b;

				if (b2 == 0x1b)
				{
					if (!ignore)
					{
						ignore = true;
						continue;
					}
					ignore = false;
					ba[cb++] = b2;
				}
				else
					ba[cb++] = b2;

				if (cb >= length)
				{
					return ba;
				}
			} //While
		}



		/// <summary>
		/// Issues one overlapped read into _ptRead and waits at most 100 ms. On timeout it cancels
		/// the read and ends the pass quietly, so an idle read thread polls about every 110 ms with
		/// ThreadRead's sleep.
		/// </summary>
		protected void ThreadRead_HID()
		{
			if (_ptRead == IntPtr.Zero) return;
			OVERLAPPED readOverlapped = new OVERLAPPED();
			readOverlapped.hEvent = CreateEvent(IntPtr.Zero, false, false, string.Empty);

			int len;
			if (ReadFile(_hDevice, _ptRead, _cbRead, out len, ref readOverlapped))
			{
				ReceivedBytes += len;
				ThreadRead_HID_2(len);
			}
			else
			{
				int iError = Marshal.GetLastWin32Error();
				if (iError == 997)
				{
					if (WaitForSingleObject(readOverlapped.hEvent, 100) == 258)    //    WAIT_TIMEOUT
					{
						CancelIo(_hDevice);
						CloseHandle(readOverlapped.hEvent);
						return;
					}
					if (GetOverlappedResult(_hDevice, ref readOverlapped, out len, true))
					{
						ReceivedBytes += len;
						ThreadRead_HID_2(len);
					}
				}
				else
				{
					string strError = new System.ComponentModel.Win32Exception(iError).Message;
					Debug.Print("ReadFile: ERROR {0} {1}", iError, strError);
				}
			}
			CloseHandle(readOverlapped.hEvent);
		}

		/// <summary>
		/// Splits the buffer into 9-byte reports, so 27 bytes give 3; any remainder is logged and
		/// ignored. Reports with id 0x05 are dispatched on their command byte, with the payload
		/// starting at index 2.
		/// </summary>
		protected void ThreadRead_HID_2(int len)
		{
			int packets = len / 9;

			if (packets * 9 != len)
				Debug.Print("Pakete nicht durch 9 teilbar");

			ReceivedPackages += packets;

			byte[] ba = new byte[9];
			int offs = 0;

			for (int i = 0; i < packets; i++)
			{
				Marshal.Copy(_ptRead + offs, ba, 0, 9);


				if (ba[0] == 0x05)
				{
					if (ba[1] == 0x31)
						SetKeys(ba, 2);
					else if (ba[1] == 0x32)
						SetStatusInformation(ba, 2);
					else if (ba[1] == 0x33)
						SetVersion(ba, 2);
					else if (ba[1] == 0x34)
						SetDeviceID(ba);
					else if (ba[1] == 0x35)
						SetDeviceID(ba);
					else if (ba[1] == 0x36)
						SetDeviceID(ba);
					else if (ba[1] == 0x37)
						Debug.Print("Messmaschine");
					else if (ba[1] == 0x38)
						SetTouch(ba, 2);
					else if (ba[1] == 0x39)
						SetBrailleKeys(ba, 2);
					else
						Debug.Print("Unknown command in HID {0} {1}", ba[0], ba[1]);
				}
				else
				{
					Debug.Print("Unknown command in HID {0} {1}", ba[0], ba[1]);
				}
				offs += 9;
			}
		}

		/// <summary>
		/// index points at the payload start. The BD families read bytes index+2 to index+5, the
		/// graphic families index+3 onward, and other families are ignored.
		/// </summary>
		protected void SetKeys(byte[] ba, int index)
		{
			if (Program.VirtualDevice == null) return;

			DeviceKeyCollection keys = Program.VirtualDevice.Keys;

			if (DeviceFamily == BrailleDeviceFamily.BDBlue)
			{
				keys.ClearIAB();
				keys.SetIAB(ba[index + 2]);
				keys.SetBrailleKeys(ba[index + 3]);
				keys.SetLeftKeys(ba[index + 4]);
				keys.SetRightKeys(ba[index + 5]);

				Program.VirtualDevice.OnKeysChanged();
			}
			else if (DeviceFamily == BrailleDeviceFamily.BDIII)
			{
				keys.ClearIAB();
				keys.SetIAB(ba[index + 2]);
				keys.SetBrailleKeys(ba[index + 3]);
				keys.SetLeftKeys(ba[index + 4]);
				keys.SetRightKeys(ba[index + 5]);

				Program.VirtualDevice.OnKeysChanged();
			}
			else if (DeviceFamily == BrailleDeviceFamily.HyperBraille_F)
			{
				// This bounds check accepts a 6-byte Bluetooth payload read at index 0 and rejects
				// shorter ones.
				if (index + 5 >= ba.Length) return;
				byte b1 = ba[index + 3];
				byte b2 = ba[index + 4];
				byte b3 = ba[index + 5];

				keys.RUp.IsPressed = (b1 & 0x01) != 0;
				keys.RLeft.IsPressed = (b1 & 0x02) != 0;
				keys.RDown.IsPressed = (b1 & 0x04) != 0;
				keys.RRight.IsPressed = (b1 & 0x08) != 0;
				keys.RSelect.IsPressed = (b1 & 0x10) != 0;
				keys.RGesture.IsPressed = (b1 & 0x20) != 0;
				keys.RZoomDown.IsPressed = (b1 & 0x40) != 0;
				keys.RZoomUp.IsPressed = (b1 & 0x80) != 0;

				keys.LUp.IsPressed = (b2 & 0x01) != 0;
				keys.LLeft.IsPressed = (b2 & 0x02) != 0;
				keys.LDown.IsPressed = (b2 & 0x04) != 0;
				keys.LRight.IsPressed = (b2 & 0x08) != 0;
				keys.LSelect.IsPressed = (b2 & 0x10) != 0;
				keys.LGesture.IsPressed = (b2 & 0x20) != 0;
				keys.LZoomDown.IsPressed = (b2 & 0x40) != 0;
				keys.LZoomUp.IsPressed = (b2 & 0x80) != 0;

				keys.MoveDown.IsPressed = (b3 & 0x01) != 0;
				keys.MoveUp2.IsPressed = (b3 & 0x02) != 0;
				keys.MoveUp.IsPressed = (b3 & 0x04) != 0;
				keys.MoveDown2.IsPressed = (b3 & 0x08) != 0;
				keys.MoveRight2.IsPressed = (b3 & 0x10) != 0;
				keys.MoveRight.IsPressed = (b3 & 0x20) != 0;
				keys.MoveLeft2.IsPressed = (b3 & 0x40) != 0;
				keys.MoveLeft.IsPressed = (b3 & 0x80) != 0;

				Program.VirtualDevice.OnKeysChanged();
			}
			else if (DeviceFamily == BrailleDeviceFamily.Tactile2D)
			{
				byte b1 = ba[index + 3];
				byte b2 = ba[index + 4];

				keys.RUp.IsPressed = (b1 & 0x01) != 0;
				keys.RLeft.IsPressed = (b1 & 0x02) != 0;
				keys.RDown.IsPressed = (b1 & 0x04) != 0;
				keys.RRight.IsPressed = (b1 & 0x08) != 0;
				keys.RSelect.IsPressed = (b1 & 0x10) != 0;
				keys.RZoomUp.IsPressed = (b1 & 0x80) != 0;
				keys.RZoomDown.IsPressed = (b1 & 0x40) != 0;

				keys.F1.IsPressed = (b2 & 0x04) != 0;
				keys.F2.IsPressed = (b2 & 0x10) != 0;
				keys.F3.IsPressed = (b2 & 0x80) != 0;
				keys.F4.IsPressed = (b2 & 0x02) != 0;
				keys.F5.IsPressed = (b2 & 0x01) != 0;
				keys.F6.IsPressed = (b2 & 0x08) != 0;

				Program.VirtualDevice.OnKeysChanged();
			}
			else if (DeviceFamily == BrailleDeviceFamily.Hyperflat)
			{
				// Hyperflat joystick bits are rotated to match how the display is placed: bit 0
				// means up in the Left position, down in Right and left in Rear. Right and Rear
				// also swap the zoom bits, and the function-key bits differ from the default
				// layout.
				Position posWorkingPosition = Program.VirtualDevice.PinArray.WorkingPosition;

				byte b1 = ba[index + 3];
				byte b2 = ba[index + 4];

				if (posWorkingPosition == Position.Left)
				{
					keys.RLeft.IsPressed = (b1 & 0x02) != 0;
					keys.RDown.IsPressed = (b1 & 0x04) != 0;
					keys.RRight.IsPressed = (b1 & 0x08) != 0;
					keys.RUp.IsPressed = (b1 & 0x01) != 0;
					keys.RSelect.IsPressed = (b1 & 0x10) != 0;
					keys.RZoomUp.IsPressed = (b1 & 0x80) != 0;
					keys.RZoomDown.IsPressed = (b1 & 0x40) != 0;

					keys.F1.IsPressed = (b2 & 0x08) != 0;
					keys.F2.IsPressed = (b2 & 0x01) != 0;
					keys.F3.IsPressed = (b2 & 0x02) != 0;
					keys.F4.IsPressed = (b2 & 0x80) != 0;
					keys.F5.IsPressed = (b2 & 0x10) != 0;
					keys.F6.IsPressed = (b2 & 0x04) != 0;
				}
				else if (posWorkingPosition == Position.Right)
				{
					keys.RRight.IsPressed = (b1 & 0x02) != 0;
					keys.RUp.IsPressed = (b1 & 0x04) != 0;
					keys.RLeft.IsPressed = (b1 & 0x08) != 0;
					keys.RDown.IsPressed = (b1 & 0x01) != 0;
					keys.RSelect.IsPressed = (b1 & 0x10) != 0;
					keys.RZoomDown.IsPressed = (b1 & 0x80) != 0;
					keys.RZoomUp.IsPressed = (b1 & 0x40) != 0;

					keys.F1.IsPressed = (b2 & 0x08) != 0;
					keys.F2.IsPressed = (b2 & 0x01) != 0;
					keys.F3.IsPressed = (b2 & 0x02) != 0;
					keys.F4.IsPressed = (b2 & 0x80) != 0;
					keys.F5.IsPressed = (b2 & 0x10) != 0;
					keys.F6.IsPressed = (b2 & 0x04) != 0;
				}
				else if (posWorkingPosition == Position.Rear)
				{
					keys.RDown.IsPressed = (b1 & 0x02) != 0;
					keys.RRight.IsPressed = (b1 & 0x04) != 0;
					keys.RUp.IsPressed = (b1 & 0x08) != 0;
					keys.RLeft.IsPressed = (b1 & 0x01) != 0;
					keys.RSelect.IsPressed = (b1 & 0x10) != 0;
					keys.RZoomDown.IsPressed = (b1 & 0x80) != 0;
					keys.RZoomUp.IsPressed = (b1 & 0x40) != 0;

					keys.F1.IsPressed = (b2 & 0x08) != 0;
					keys.F2.IsPressed = (b2 & 0x01) != 0;
					keys.F3.IsPressed = (b2 & 0x02) != 0;
					keys.F4.IsPressed = (b2 & 0x80) != 0;
					keys.F5.IsPressed = (b2 & 0x10) != 0;
					keys.F6.IsPressed = (b2 & 0x04) != 0;
				}
				else
				{ 
					keys.RUp.IsPressed = (b1 & 0x01) != 0;
					keys.RLeft.IsPressed = (b1 & 0x02) != 0;
					keys.RDown.IsPressed = (b1 & 0x04) != 0;
					keys.RRight.IsPressed = (b1 & 0x08) != 0;
					keys.RSelect.IsPressed = (b1 & 0x10) != 0;
					keys.RZoomUp.IsPressed = (b1 & 0x80) != 0;
					keys.RZoomDown.IsPressed = (b1 & 0x40) != 0;

					keys.F1.IsPressed = (b2 & 0x04) != 0;
					keys.F2.IsPressed = (b2 & 0x10) != 0;
					keys.F3.IsPressed = (b2 & 0x80) != 0;
					keys.F4.IsPressed = (b2 & 0x02) != 0;
					keys.F5.IsPressed = (b2 & 0x01) != 0;
					keys.F6.IsPressed = (b2 & 0x08) != 0;
				}

				Program.VirtualDevice.OnKeysChanged();
			}
		}

		protected void SetStatusInformation(byte[] ba, int index)
		{
			///0x00  Firmware-Version Main/Sub  x  /  0..15(0..F)
			int firmware = ba[index++];
			// The high nibble is the major and the low nibble the minor: 0x23 gives 2.3.
			int major = (firmware >> 4) & 0x0F;
			int minor = (firmware & 0x0F);
			FirmwareVersion = new Version(major, minor);



			///0x01  Device communication bits (Bits können gleichzeitig gesetzt sein), aktuelle Verbindungen
			int dcommunication = ba[index++];
			DeviceCommunicationBT = (dcommunication & 0x01) != 0;
			DeviceCommunicationUSB = (dcommunication & 0x02) != 0;
			BatteryLoading = (dcommunication & 0x10) != 0;

			///0x02  Circuit breaker script
			HighVoltage = ba[index++];



			///0x03  Battery tension
			double batteryValue = ba[index++];
			// One unit is 20 mV: 180 gives 3.6 V, which CalculatePercent turns into 54 % with the
			// 2.9 to 4.2 V defaults.
			Battery = (float)(batteryValue * 20 / 1000);
			BatteryPercent = CalculatePercent(this.BatteryMinimum, this.BatteryMaximum, this.Battery);


			///0x04  System-Operating time H
			///0x05  System-Operating time M
			///0x06  System-Operating time L
			int seconds = (ba[index++] << 16) | (ba[index++] << 8) | ba[index++];
			// Operating time is a 24-bit big-endian count of seconds: 0x00,0x0E,0x10 gives 3600 s,
			// one hour.
			this.OperatingDuration = TimeSpan.FromSeconds(seconds);
		}

		/// <summary>
		/// Clamps to 0 and 100 outside min..max, and returns 0 when min equals max so there is no
		/// division by zero.
		/// </summary>
		protected int CalculatePercent(float min, float max, float value)
		{
			if (value < min)
				return 0;
			else if (value > max)
				return 100;
			else
			{
				float a = max - min;
				if (a == 0f)
					return 0;
				else
				{
					float x = value - min;
					return (int)Math.Round((x / a) * 100);
				}
			}
		}

		/// <summary>
		/// The payload holds firmware major and minor, hardware major and minor, a 16-bit
		/// big-endian serial, then the device type. The type picks DeviceFamily, and unlisted types
		/// keep the previous family.
		/// </summary>
		protected void SetVersion(byte[] ba, int index)
		{
			FirmwareVersion = new Version(ba[index], ba[index + 1]);
			HardwareVersion = new Version(ba[index + 2], ba[index + 3]);

			DeviceType = (BrailleDeviceType)ba[index + 6];
			if (DeviceType == BrailleDeviceType.BDBlue20)				//20 BD Blue
				DeviceFamily = BrailleDeviceFamily.BDBlue;
			else if (DeviceType == BrailleDeviceType.BDBlue25)			//25 BD Blue
				DeviceFamily = BrailleDeviceFamily.BDBlue;
			else if (DeviceType == BrailleDeviceType.BDBlue32)			//32 BD Blue
				DeviceFamily = BrailleDeviceFamily.BDBlue;
			else if (DeviceType == BrailleDeviceType.BDBlue40)			//40 BD Blue
				DeviceFamily = BrailleDeviceFamily.BDBlue;
			else if (DeviceType == BrailleDeviceType.BDII20)			//20 BD-II
				DeviceFamily = BrailleDeviceFamily.BDII;
			else if (DeviceType == BrailleDeviceType.BDII25)			//25 BD-II
				DeviceFamily = BrailleDeviceFamily.BDII;
			else if (DeviceType == BrailleDeviceType.BDII32)			//32 BD-II
				DeviceFamily = BrailleDeviceFamily.BDII;
			else if (DeviceType == BrailleDeviceType.BDII40)			//40 BD-II
				DeviceFamily = BrailleDeviceFamily.BDII;
			else if (DeviceType == BrailleDeviceType.BDIII20)			//20 BD-III
				DeviceFamily = BrailleDeviceFamily.BDIII;
			else if (DeviceType == BrailleDeviceType.BDIII40)			//40 BD-III
				DeviceFamily = BrailleDeviceFamily.BDIII;
			else if (DeviceType == BrailleDeviceType.BDIII20BLUE)		//20 BD-III Blue
				DeviceFamily = BrailleDeviceFamily.BDIII;
			else if (DeviceType == BrailleDeviceType.BDIII40BLUE)		//40 BD-III Blue
				DeviceFamily = BrailleDeviceFamily.BDIII;
			else if (DeviceType == BrailleDeviceType.Hyperflat_76x48)	//76x48 HyperBrailleDisplay
				DeviceFamily = BrailleDeviceFamily.Hyperflat;
			else if (DeviceType == BrailleDeviceType.Tactile2D_48x39)		//48x39 
				DeviceFamily = BrailleDeviceFamily.Tactile2D;
			else if (DeviceType == BrailleDeviceType.HyperBraille_F)		//HyperBraille F
				DeviceFamily = BrailleDeviceFamily.HyperBraille_F;


			if (Program.BrailleDeviceCanChangeVirtualDevice)
			{
				if (Program.VirtualDevice != null)
				{
					Program.VirtualDevice.ChangeDeviceTypeByBrailleDeviceType(DeviceType);
				}
			}

			// A serial of 0 clears SerialNumber; otherwise graphic families get a prefix. For
			// example, 12345 on a Hyperflat becomes 801 012 345, and on BD families 000 012 345.
			int number = (ba[index + 4] << 8) | ba[index + 5];
			if (number == 0)
				SerialNumber = null;
			else
			{
				if (DeviceFamily == BrailleDeviceFamily.Hyperflat)
					SerialNumber = string.Format("801 {0:000 000}", number);
				else if (DeviceFamily == BrailleDeviceFamily.Tactile2D)
					SerialNumber = string.Format("802 {0:000 000}", number);
				else if (DeviceFamily == BrailleDeviceFamily.HyperBraille_F)
					SerialNumber = string.Format("803 {0:000 000}", number);
				else
					SerialNumber = string.Format("{0:000 000 000}", number);
			}
		}

		/// <summary>
		/// Commands 0x34, 0x35 and 0x36 each carry seven ASCII bytes. 0x34 starts DeviceID and the
		/// other two append to it, so the parts must arrive in that order; trailing NULs are
		/// trimmed from each part.
		/// </summary>
		protected void SetDeviceID(byte[] ba)
		{
			int codeType = ba[1];

			if (codeType == 0x34)
			{
				DeviceID = Encoding.ASCII.GetString(ba, 2, 7).TrimEnd(new char[1]);
			}
			else if (codeType == 0x35)
			{
				DeviceID += Encoding.ASCII.GetString(ba, 2, 7).TrimEnd(new char[1]);
			}
			else if (codeType == 0x36)
			{
				DeviceID += Encoding.ASCII.GetString(ba, 2, 7).TrimEnd(new char[1]);
			}
		}

		/// <summary>
		/// Loads the calibration for the family, decodes 14-bit coordinates from pairs of 7-bit
		/// bytes, and passes valid touches to Fingers.Refresh as calibrated value, pin index and
		/// 0..1 ratio. Families without a calibration are ignored.
		/// </summary>
		protected void SetTouch(byte[] ba, int index)
		{
			if (DeviceFamily == BrailleDeviceFamily.HyperBraille_F)
			{
				TouchExchangeXY = false;
				TouchDX = 0;
				TouchDY = 0;
				TouchConvertX = false;
				TouchConvertY = true;
				TouchXMaximum = 2047;
				TouchYMaximum = 2047;
			}
			else if (DeviceFamily == BrailleDeviceFamily.Hyperflat)
			{
				TouchExchangeXY = false;
				TouchDX = 0;
				TouchDY = -270;
				TouchConvertX = false;
				TouchConvertY = true;
				TouchXMaximum = 1475; //1484 zu groß gezogen
				TouchYMaximum = 1600;
			}
			else if (DeviceFamily == BrailleDeviceFamily.Tactile2D)
			{
				TouchExchangeXY = true;
				TouchDX = -282;
				TouchDY = -27;
				TouchConvertX = false;
				TouchConvertY = false;
				TouchXMaximum = 1608;
				TouchYMaximum = 735;
			}
			else
			{
				return;
			}
			int b0 = ba[index];
			bool onPin = (b0 & 0x01) != 0;

			int x, y;
			if (TouchExchangeXY)
			{
				// The high byte comes first: 3 and 0x10 give 3*128 + 16 = 400. Tactile2D swaps
				// which pair is x.
				x = ba[index + 4] | (ba[index + 3] << 7);
				y = ba[index + 2] | (ba[index + 1] << 7);
			}
			else
			{
				y = ba[index + 4] | (ba[index + 3] << 7);
				x = ba[index + 2] | (ba[index + 1] << 7);
			}

			// Finger bytes 65 to 74, after masking bit 7, map to fingers 0 to 9.
			int finger = (ba[index + 5] & 0x7f) - 65;

			System.Diagnostics.Debug.Print("Touch-Original: {0,-5} n={1}   x={2,-4} y={3,-4}", onPin, finger, x, y);
			if (x < 0 || x > 2047 || y < 0 || y > 2047 || finger < 0 || finger > 9)
			{
				ReceivedPackagesFingerError++;
				Debug.Print(string.Format("Touchdaten FEHLER!!! x={0}, y={1}, n={2}", x, y, finger));
			}
			else
			{
				ReceivedPackagesFingerOK++;
				// Hyperflat example: a raw y of 700 becomes 430 after the -270 offset, and 1600 -
				// 430 = 1170 after mirroring.
				x = x + TouchDX;
				y = y + TouchDY;

				if (TouchConvertX)
					x = TouchXMaximum - x;
				if (TouchConvertY)
					y = TouchYMaximum - y;

				if (Program.VirtualDevice != null)
				{
					float fx = (float)Program.VirtualDevice.PinArray.CountX / (float)TouchXMaximum;
					float fy = (float)Program.VirtualDevice.PinArray.CountY / (float)TouchYMaximum;

					// The pin index scales the calibrated value by pin count over maximum and
					// truncates.
					int px = (int)(x * fx);
					int py = (int)(y * fy);

					float rx = (float)x / TouchXMaximum;
					float ry = (float)y / TouchYMaximum;

					Program.VirtualDevice.Fingers.Refresh(finger, onPin, x, y, px, py, rx, ry);
				}
			}
		}


		/// <summary>
		/// Reads key bits at index+2 and index+3. The two families use reversed bit orders for
		/// BK1..BK8, and only HyperBraille F reports the space keys.
		/// </summary>
		protected void SetBrailleKeys(byte[] ba, int index)
		{
			if (Program.VirtualDevice == null) return;

			DeviceKeyCollection keys = Program.VirtualDevice.Keys;
			if (DeviceFamily == BrailleDeviceFamily.HyperBraille_F)
			{
				byte b1 = ba[index + 2];
				keys.BK7.IsPressed = (b1 & 0x01) != 0;
				keys.BK3.IsPressed = (b1 & 0x02) != 0;
				keys.BK2.IsPressed = (b1 & 0x04) != 0;
				keys.BK1.IsPressed = (b1 & 0x08) != 0;
				keys.BK4.IsPressed = (b1 & 0x10) != 0;
				keys.BK5.IsPressed = (b1 & 0x20) != 0;
				keys.BK6.IsPressed = (b1 & 0x40) != 0;
				keys.BK8.IsPressed = (b1 & 0x80) != 0;

				byte b2 = ba[index + 3];
				keys.LT.IsPressed = (b2 & 0x01) != 0;
				keys.RT.IsPressed = (b2 & 0x02) != 0;
				keys.LSpace.IsPressed = (b2 & 0x04) != 0;
				keys.RSpace.IsPressed = (b2 & 0x08) != 0;

				Program.VirtualDevice.OnKeysChanged();
			}
			else if (DeviceFamily == BrailleDeviceFamily.Tactile2D)
			{
				byte b1 = ba[index + 2];
				keys.BK7.IsPressed = (b1 & 0x80) != 0;
				keys.BK3.IsPressed = (b1 & 0x40) != 0;
				keys.BK2.IsPressed = (b1 & 0x20) != 0;
				keys.BK1.IsPressed = (b1 & 0x10) != 0;
				keys.BK4.IsPressed = (b1 & 0x08) != 0;
				keys.BK5.IsPressed = (b1 & 0x04) != 0;
				keys.BK6.IsPressed = (b1 & 0x02) != 0;
				keys.BK8.IsPressed = (b1 & 0x01) != 0;

				byte b2 = ba[index + 3];
				keys.LT.IsPressed = (b2 & 0x01) != 0;
				keys.RT.IsPressed = (b2 & 0x02) != 0;

				Program.VirtualDevice.OnKeysChanged();
			}
		}

		#endregion
	}
}
