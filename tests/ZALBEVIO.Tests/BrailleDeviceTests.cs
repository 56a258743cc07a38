using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using Xunit;

namespace Ralnetec.ZALBEVIO.Tests
{
	/// <summary>
	/// Braille devices: the saved device list and the byte rules of the device connections.
	/// </summary>
	public class BrailleDeviceTests
	{
		/// <summary>
		/// The page with its device list refresh reachable.
		/// </summary>
		class Page : PageBrailleDevices
		{
			public void RefreshList() { RefreshBrailleDevices(DateTime.Now); }
		}

		/// <summary>
		/// A device whose Bluetooth link is a loopback TCP connection; Peer is the device's end.
		/// </summary>
		class LinkedDevice : BrailleDevice
		{
			public NetworkStream Peer;

			public LinkedDevice(ConnectionType connectionType, BrailleDeviceFamily family) : base("test", "test")
			{
				ConnectionType = connectionType;
				DeviceFamily = family;
				TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
				listener.Start();
				TcpClient client = new TcpClient();
				client.Connect((IPEndPoint)listener.LocalEndpoint);
				Socket peer = listener.AcceptSocket();
				listener.Stop();
				_btSocket = client.Client;
				_btStream = new NetworkStream(_btSocket, true);
				Peer = new NetworkStream(peer, true);
				Peer.ReadTimeout = 5000;
			}

			public void Write()
			{
				Flush();
				ThreadWrite();
			}

			public void ReadBT(byte[] ba)
			{
				Peer.Write(ba, 0, ba.Length);
				for (int i = 0; i < 100 && _btSocket.Available < ba.Length; i++)
					System.Threading.Thread.Sleep(10);
				ThreadRead_BT();
			}

			public void ReadHID(byte[] ba)
			{
				Marshal.Copy(ba, 0, _ptRead, ba.Length);
				ThreadRead_HID_2(ba.Length);
			}
		}

		static byte[] Hex(string s)
		{
			return s.Split(' ').Select(x => Convert.ToByte(x, 16)).ToArray();
		}

		static VirtualDeviceControl VirtualDevice()
		{
			TestApp.Start();
			Program.VirtualDevice.PinArray.Clear();
			foreach (DeviceKey key in Program.VirtualDevice.Keys)
				key.IsPressed = false;
			return Program.VirtualDevice;
		}

		[Fact]
		public void SavedDeviceListLoadsAndEditedCommentIsSavedBack()
		{
			FormMain form = TestApp.Start();
			string key = @"\\?\usb#vid_0452&pid_0100#5&1";
			using (BinaryWriter writer = new BinaryWriter(File.Create(Program.Settings.FileNameBrailleDeviceCollection0144), Encoding.UTF8))
			{
				writer.Write((byte)1);
				writer.Write((byte)13);
				writer.Write(key);
				writer.Write("BD 40");
				writer.Write("old comment");
				writer.Write(false);
				writer.Write((byte)2);
				writer.Write((byte)0);
				writer.Write(4.2f);
				writer.Write(false);
				writer.Write((byte)ConnectionType.USB_BD);
				writer.Write((byte)CommunicationType.USB);
				writer.Write(new DateTime(2020, 1, 2).Ticks);
				writer.Write(false);
				writer.Write((byte)BrailleDeviceFamily.BDII);
			}

			Assert.True(Program.Settings.LoadBrailleDeviceCollection(Program.BrailleDevices));
			BrailleDevice device = Program.BrailleDevices.Find(key);
			Assert.Equal("old comment", device.Comment);
			Assert.Equal(ConnectionType.USB_BD, device.ConnectionType);
			Assert.Equal(2, device.OffsetX);

			Page page = new Page();
			page.RefreshList();
			Assert.Equal("old comment", page.dgvBrailleDevices[3, 0].Value);
			page.dgvBrailleDevices[3, 0].Value = "new comment";
			Assert.Equal("new comment", device.Comment);
			// A cleared offset cell holds DBNull: the offset stays.
			page.dgvBrailleDevices[15, 0].Value = DBNull.Value;
			Assert.Equal(2, device.OffsetX);

			form.SaveSettings();
			BrailleDevice reloaded = new BrailleDeviceCollection().Find(key);
			Program.BrailleDevices.Remove(device);
			Assert.Equal("new comment", reloaded.Comment);
			Assert.Equal(BrailleDeviceFamily.BDII, reloaded.DeviceFamily);
		}

		/// <summary>
		/// Text to pins: '?' gets the question mark's dots (German 2 and 6), not those of the control
		/// codes 0 to 31, whose character is '?' too.
		/// </summary>
		[Fact]
		public void QuestionMarkGetsTheQuestionMarkPattern()
		{
			Assert.Equal(0x22, BrailleCharacter.GetPinValue(0, '?'));
		}

		/// <summary>
		/// One pin through the table each connection type writes with: USB BD (LineBigEndian), P16
		/// devices (LineP16), HID/Arduino/BD Blue (Line, dot 1 = 0x01 ... dot 8 = 0x80) and USB
		/// HyperBraille (HB, two bytes per 2x5 cell).
		/// </summary>
		[Theory]
		[InlineData("Line", 0, 0, 0, 0, 0, 0x01)]
		[InlineData("Line", 3, 3, 0, 0, 1, 0x80)]
		[InlineData("Line", 13, 9, 10, 8, 1, 0x10)]
		[InlineData("LineBigEndian", 0, 0, 0, 0, 0, 0x80)]
		[InlineData("LineP16", 1, 0, 0, 0, 0, 0x80)]
		[InlineData("HB", 3, 7, 0, 0, 123, 0x20)]
		[InlineData("HB", 0, 4, 0, 0, 0, 0x01)]
		public void ValueTransformationPacksOnePin(string table, int x, int y, int offsetX, int offsetY, int index, int value)
		{
			PinArray pins = new PinArray();
			pins.CountX = 120;
			pins.CountY = 60;
			pins[x, y] = true;

			ValueTransformation vt = (ValueTransformation)typeof(ValueTransformation).GetField(table).GetValue(null);
			byte[] values = vt.ConvertPinsToValues(pins, offsetX, offsetY);

			byte[] expected = new byte[1440];
			expected[index] = (byte)value;
			Assert.Equal(expected, values);
		}

		/// <summary>
		/// What a Bluetooth device gets for the pins: BD Blue a cell line (1B 01), the matrix
		/// displays rows of 8 pins LSB first (1B 32 rowLo rowHi), every 0x1B of the data sent twice.
		/// </summary>
		[Theory]
		[InlineData(ConnectionType.BT_BDBlue, "2,0 2,1 3,0 3,1", "1B 01 00 1B 1B 00")]
		[InlineData(ConnectionType.BT_Tactile2D, "0,0 1,0 3,0 4,0", "1B 32 00 00 1B 1B 00")]
		[InlineData(ConnectionType.BT_Hyperflat, "0,47 0,40", "1B 32 00 00 81 00")]
		[InlineData(ConnectionType.BT_HyperBrailleF, "0,0 0,1 0,3 0,4 1,8", "1B 32 00 00 1B 1B 00 00 00 00 00 00 00 00 01")]
		public void BluetoothWriteSendsPins(ConnectionType connectionType, string pins, string expected)
		{
			VirtualDeviceControl vdc = VirtualDevice();
			foreach (string pin in pins.Split(' '))
			{
				string[] xy = pin.Split(',');
				vdc.PinArray[int.Parse(xy[0]), int.Parse(xy[1])] = true;
			}
			LinkedDevice device = new LinkedDevice(connectionType, BrailleDeviceFamily.Unknown);
			device.Write();

			byte[] sent = new byte[Hex(expected).Length];
			for (int n = 0; n < sent.Length; )
				n += device.Peer.Read(sent, n, sent.Length - n);
			Assert.Equal(expected, BitConverter.ToString(sent).Replace('-', ' '));
		}

		/// <summary>
		/// Key reports over HID (05 31 / 05 39) and Bluetooth (1B 31 / 1B 39, a doubled 1B being
		/// one data byte) press the virtual device's keys.
		/// </summary>
		[Theory]
		[InlineData(false, BrailleDeviceFamily.HyperBraille_F, "05 31 00 00 00 01 80 01 00", "RUp LZoomUp MoveDown")]
		[InlineData(false, BrailleDeviceFamily.Tactile2D, "05 39 00 00 81 02 00 00 00", "BK7 BK8 RT")]
		[InlineData(true, BrailleDeviceFamily.Tactile2D, "1B 31 00 00 00 11 04", "RUp RSelect F1")]
		[InlineData(true, BrailleDeviceFamily.Hyperflat, "1B 31 00 00 00 1B 1B 00", "RUp RLeft RRight RSelect")]
		[InlineData(true, BrailleDeviceFamily.HyperBraille_F, "1B 39 00 00 08 04", "BK1 LSpace")]
		public void KeyReportsPressVirtualDeviceKeys(bool bluetooth, BrailleDeviceFamily family, string report, string keys)
		{
			VirtualDeviceControl vdc = VirtualDevice();
			LinkedDevice device = new LinkedDevice(bluetooth ? ConnectionType.BT_Tactile2D : ConnectionType.HID, family);
			if (bluetooth)
				device.ReadBT(Hex(report));
			else
				device.ReadHID(Hex(report));

			string[] expected = keys.Split(' ');
			foreach (string name in expected)
				Assert.True(((DeviceKey)typeof(DeviceKeyCollection).GetProperty(name).GetValue(vdc.Keys)).IsPressed, name);
			Assert.Equal(expected.Length, vdc.Keys.Cast<DeviceKey>().Count(k => k.IsPressed));
		}

		/// <summary>
		/// Status report: firmware nibbles, link bits (1 BT, 2 USB, 0x10 charging), high voltage,
		/// battery in 20 mV steps (percent between 2.9 V and 4.2 V) and the operating seconds.
		/// </summary>
		[Theory]
		[InlineData(false, "05 32 21 13 05 B4 00 0E 10", 5)]
		[InlineData(true, "1B 32 21 13 1B 1B B4 00 0E 10", 27)]
		public void StatusReportFillsDeviceStatus(bool bluetooth, string report, int highVoltage)
		{
			VirtualDevice();
			LinkedDevice device = new LinkedDevice(bluetooth ? ConnectionType.BT_Hyperflat : ConnectionType.HID, BrailleDeviceFamily.Hyperflat);
			if (bluetooth)
				device.ReadBT(Hex(report));
			else
				device.ReadHID(Hex(report));

			Assert.Equal(new Version(2, 1), device.FirmwareVersion);
			Assert.True(device.DeviceCommunicationBT && device.DeviceCommunicationUSB && device.BatteryLoading);
			Assert.Equal(highVoltage, device.HighVoltage);
			Assert.Equal(3.6f, device.Battery, 3);
			Assert.Equal(54, device.BatteryPercent);
			Assert.Equal(TimeSpan.FromHours(1), device.OperatingDuration);
		}
	}
}
