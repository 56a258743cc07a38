using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Ralnetec.ZALBEVIO
{
	/// <summary>
	/// The program's start and the objects every page works on.
	/// </summary>
	public static class Program
	{
		public const string Name = "ZALBEVIO";
		/// <summary>
		/// The revision number of the assembly version (1.2.0.151 gives 151): file headers and add-on.
		/// </summary>
		public static readonly int Version = typeof(Program).Assembly.GetName().Version.Revision;
		public static int InstanceNumber = 1;

		public static Settings Settings;
		public static FormMain FormMain;
		public static VirtualDeviceControl VirtualDevice;

		#region Settings of Program.dat
		public static int BrailleEncoding = 0;
		public static bool SingleInstance = true;
		public static bool UseNotifyIcon = false;
		public static int UpdatesNotifiedVersion = 0;
		public static int RestoredSpeakerVolume = -1;
		public static bool BrailleDeviceCanChangeVirtualDevice = false;
		/// <summary>
		/// The serial touch panel; SerialTouchActive and SerialTouchName are its values under the
		/// names Program.dat keeps them.
		/// </summary>
		public static SerialTouch SerialTouch = new SerialTouch();
		public static bool SerialTouchActive
		{
			get { return SerialTouch.Active; }
			set { SerialTouch.Active = value; }
		}
		public static string SerialTouchName
		{
			get { return SerialTouch.PortName; }
			set { SerialTouch.PortName = value; }
		}
		#endregion

		public static ComputerKeyboard ComputerKeyboard;
		public static SpeakerCollection Speakers;
		public static Audio.SoundDevices SoundDevices;
		public static Audio.SoundDevices2 SoundDevices2;
		public static Audio.MidiPlayer MidiPlayer;
		public static TcpIpClientRouteCommandCollection TcpIpClientRouteCommands;
		public static TcpIpClientRouteIdentifierCollection TcpIpClientRouteIdentifiers;
		public static TcpIpClientRouteCollection TcpIpClientRoutes;
		public static BrailleDeviceCollection BrailleDevices;
		public static NVDA.NVDAApllication NVDA;
		public static Ocr.ScanDocumentCollection ScanDocuments;
		public static Ocr.OcrScanner OcrScanner;
		public static Geometry.GGBDocumentCollection GGBDocuments;
		public static Config.ConfigValueCollection ConfigValues;
		public static ScreenCapture ScreenCapture;
		public static WindowCollection Windows;
		public static WLAN.WlanCollection WLANs;

		private static FileStream _instanceLock;

		[STAThread]
		public static void Main(string[] args)
		{
			// The updater starts the downloaded program so: "COPY" "<new exe>" "<installed exe>"
			if (args.Length == 3 && args[0] == "COPY")
			{
				CopyUpdate(args[1], args[2]);
				return;
			}

			Settings = new Settings();
			Settings.LoadProgram();

			if (SingleInstance && !LockInstance())
				return;

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			CreateObjects();
			Application.Run(FormMain = new FormMain());
		}

		/// <summary>
		/// Creates the objects in the order their constructors need them.
		/// </summary>
		public static void CreateObjects()
		{
			ComputerKeyboard = new ComputerKeyboard();
			Speakers = new SpeakerCollection();
			SoundDevices = new Audio.SoundDevices();
			SoundDevices2 = new Audio.SoundDevices2();
			if (RestoredSpeakerVolume >= 0 && SoundDevices.DefaultDevice != null)
				SoundDevices.DefaultDevice.Volume = RestoredSpeakerVolume;
			MidiPlayer = new Audio.MidiPlayer();
			TcpIpClientRouteCommands = new TcpIpClientRouteCommandCollection();
			TcpIpClientRouteIdentifiers = new TcpIpClientRouteIdentifierCollection();
			TcpIpClientRoutes = new TcpIpClientRouteCollection();
			BrailleDevices = new BrailleDeviceCollection();
			NVDA = new NVDA.NVDAApllication();
			ScanDocuments = new Ocr.ScanDocumentCollection();
			OcrScanner = new Ocr.OcrScanner();
			GGBDocuments = new Geometry.GGBDocumentCollection();
			ConfigValues = Config.ConfigValueCollection.All();
			ScreenCapture = new ScreenCapture();
			Settings.LoadScreenCapture(ScreenCapture);
			Windows = new WindowCollection();
		}

		/// <summary>
		/// Copies the new program over the installed one as soon as the old process has let go of
		/// it, then starts it.
		/// </summary>
		public static void CopyUpdate(string source, string destination)
		{
			for (int i = 0; i < 50; i++)
			{
				try
				{
					File.Copy(source, destination, true);
					break;
				}
				catch (IOException)
				{
					// Still in use by the old process.
					Thread.Sleep(200);
				}
			}
			// Where a running program's file can be overwritten (Mono), the copy doesn't wait for
			// the old process: its lock of the settings folder tells when it has ended.
			Settings = new Settings();
			for (int i = 0; i < 50 && !LockInstance(); i++)
				Thread.Sleep(200);
			if (_instanceLock != null) _instanceLock.Close();
			try
			{
				Process.Start(destination);
			}
			catch (Exception ex)
			{
				Debug.Print(ex.Message);
			}
		}

		/// <summary>
		/// Takes the lock of the settings folder that one running instance holds; false when another
		/// instance holds it.
		/// </summary>
		public static bool LockInstance()
		{
			try
			{
				_instanceLock = new FileStream(Settings.Directory + "Instance.lock", FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
				_instanceLock.Lock(0, 1);
				return true;
			}
			catch (IOException)
			{
				if (_instanceLock != null) _instanceLock.Close();
				_instanceLock = null;
				return false;
			}
		}

		/// <summary>
		/// True only while the forms designer of Visual Studio creates a control.
		/// </summary>
		public static bool IsVisualStudio()
		{
			return LicenseManager.UsageMode == LicenseUsageMode.Designtime;
		}

		/// <summary>
		/// Writes the embedded default movies to the settings folder.
		/// </summary>
		public static void ExtractPinMovies()
		{
			using (Stream s = typeof(Program).Assembly.GetManifestResourceStream("Ralnetec.ZALBEVIO.PinMovies.dat"))
			{
				if (s == null)
				{
					Debug.Print("Could not extract resource: PinMovies.dat");
					return;
				}
				using (FileStream fs = new FileStream(Settings.FileNamePinMovies, FileMode.Create))
				{
					s.CopyTo(fs);
				}
			}
		}

		#region Windows: run on logon, links, notify icon
		private const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";

		/// <summary>
		/// The value of the program in the Run key of the current user.
		/// </summary>
		public static bool RunOnLogon
		{
			get
			{
				using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RunKey))
				{
					return key != null && key.GetValue(Name) != null;
				}
			}
			set
			{
				using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RunKey))
				{
					if (value)
						key.SetValue(Name, "\"" + Application.ExecutablePath + "\"");
					else if (key.GetValue(Name) != null)
						key.DeleteValue(Name);
				}
			}
		}

		public static void OpenLink(string url)
		{
			try { Process.Start(url); }
			catch (Exception ex) { Debug.Print(ex.Message); }
		}

		public static void OpenDirectory(string path)
		{
			OpenLink(path);
		}

		public static void RunasAdministrator(string fileName, string arguments)
		{
			try
			{
				ProcessStartInfo psi = new ProcessStartInfo(fileName, arguments);
				psi.Verb = "runas";
				psi.UseShellExecute = true;
				Process.Start(psi);
			}
			catch (Exception ex) { Debug.Print(ex.Message); }
		}

		/// <summary>
		/// Shows or hides the icon in the notification area.
		/// </summary>
		public static void SwitchNotifyIcon(bool visible)
		{
			UseNotifyIcon = visible;
			if (FormMain != null)
				FormMain.notifyIcon.Visible = visible;
		}
		#endregion

		#region RefreshControl: a control is written only when its value differs
		public static void RefreshControl(CheckBox chk, bool value)
		{
			if (chk.Checked != value) chk.Checked = value;
		}

		public static void RefreshControl(CheckImage chk, bool value)
		{
			if (chk.Checked != value) chk.Checked = value;
		}

		/// <summary>
		/// A null text is written as "", which Windows makes of it and Mono keeps as null.
		/// </summary>
		public static void RefreshControl(TextBox txt, string value)
		{
			if (txt.Text != (value ?? "")) txt.Text = value ?? "";
		}

		public static void RefreshControl(Label lbl, string value)
		{
			if (lbl.Text != (value ?? "")) lbl.Text = value ?? "";
		}

		public static void RefreshControl(Button btn, bool enabled)
		{
			if (btn.Enabled != enabled) btn.Enabled = enabled;
		}

		public static void RefreshControl(TrackBar sld, int value)
		{
			value = Math.Max(sld.Minimum, Math.Min(sld.Maximum, value));
			if (sld.Value != value) sld.Value = value;
		}

		/// <summary>
		/// Not while the list is dropped down, where a change would close it.
		/// </summary>
		public static void RefreshControl(ComboBox cbo, object value)
		{
			if (!cbo.DroppedDown && !Equals(cbo.SelectedItem, value)) cbo.SelectedItem = value;
		}

		public static void RefreshControlVisible(Control ctl, bool visible)
		{
			if (ctl.Visible != visible) ctl.Visible = visible;
		}
		#endregion
	}
}
