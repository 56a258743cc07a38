/*
 * Builds the main window: the virtual device control fills the top, a resizable tab control with
 * the pages sits below it, and a bottom bar holds the "can be activated" switch. The device is
 * registered as Program.VirtualDevice before any page is created. On Load the saved settings are
 * applied, the listener is optionally started and the 200 ms refresh timer begins calling every
 * page's Timer_Tick. On closing the timer stops, each settings file is saved separately and the
 * tray icon is hidden.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ralnetec.ZALBEVIO
{
	/// <summary>
	/// The main window: the virtual device on top, the pages below it.
	/// </summary>
	public class FormMain : Form
	{
		public VirtualDeviceControl device1;
		public TabControl tc;
		public CheckBox chkCanActivate;
		public Timer tmrRefresh;
		public NotifyIcon notifyIcon;

		public PageMain pageMain;
		public PageView pageView;
		public PageBrailleDevices pageBrailleDevices;
		public PageScreenCapture pageScreenCapture;
		public PageSpeakers pageSpeakers;
		public PageAudio pageAudio;
		public PageTcpClients pageTcpClients;
		public PageDeviceKeyShortcuts pageDeviceKeyShortcuts;
		public PagePinOscillators pagePinOscillators;
		public PageNVDA pageNVDA;
		public PageOcr pageOcr;
		public PageGeometry pageGeometry;
		public PageWLAN pageWLAN;
		public PageSystem pageSystem;
		public PageSettings pageSettings;

		/// <summary>
		/// Windows sends WM_MOUSEACTIVATE when an inactive window is clicked; answering
		/// MA_NOACTIVATE lets the click through without activating the window.
		/// </summary>
		private const int WM_MOUSEACTIVATE = 0x21;
		private const int MA_NOACTIVATE = 3;

		public FormMain()
		{
			Text = Program.Name;
			// Saved settings win; by default every page shows whole below the pins.
			Size = new Size(1160, 800);
			StartPosition = FormStartPosition.Manual;
			Location = new Point(10, 10);
			Icon = SystemIcons.Application;

			// The device first: every page works on Program.VirtualDevice from its constructor on.
			device1 = new VirtualDeviceControl();
			device1.Dock = DockStyle.Fill;
			Program.VirtualDevice = device1;

			tc = new TabControl();
			tc.Dock = DockStyle.Bottom;
			tc.Height = 390;
			Splitter splitter = new Splitter();
			splitter.Dock = DockStyle.Bottom;
			chkCanActivate = new CheckBox();
			chkCanActivate.Text = "Window can be activated";
			chkCanActivate.Checked = true;
			chkCanActivate.AutoSize = true;
			chkCanActivate.Dock = DockStyle.Left;
			Language.InitControl(chkCanActivate, "Fenster kann aktiviert werden", "La ventana se puede activar");
			Panel pnlBottom = new Panel();
			pnlBottom.Height = 22;
			pnlBottom.Dock = DockStyle.Bottom;
			pnlBottom.Controls.Add(chkCanActivate);

			// Docking runs from the last added control backwards: the bottom bar docks lowest,
			// then the tabs and the splitter above them, and the device fills the rest.
			Controls.Add(device1);
			Controls.Add(splitter);
			Controls.Add(tc);
			Controls.Add(pnlBottom);

			AddPage(pageMain = new PageMain(), "Main", "Haupt", "Principal");
			AddPage(pageView = new PageView(), "View", "Ansicht", "Vista");
			AddPage(pageBrailleDevices = new PageBrailleDevices(), "Braille devices", "Braillegeräte", "Dispositivos braille");
			AddPage(pageScreenCapture = new PageScreenCapture(), "Screen capture", "Bildschirmaufnahme", "Captura de pantalla");
			AddPage(pageSpeakers = new PageSpeakers(), "Speech", "Sprache", "Voz");
			AddPage(pageAudio = new PageAudio(), "Audio", "Audio", "Audio");
			AddPage(pageTcpClients = new PageTcpClients(), "TCP clients", "TCP-Anwendungen", "Aplicaciones TCP");
			AddPage(pageDeviceKeyShortcuts = new PageDeviceKeyShortcuts(), "Shortcuts", "Tastenkürzel", "Atajos");
			// The page gets the device's oscillators before it is added; FormMain_Load sets them
			// again once the saved settings are loaded into them.
			pagePinOscillators = new PagePinOscillators();
			pagePinOscillators.PinOscillator = device1.PinOscillators;
			AddPage(pagePinOscillators, "Pin oscillators", "Pin-Oszillatoren", "Osciladores de pines");
			AddPage(pageNVDA = new PageNVDA(), "NVDA", "NVDA", "NVDA");
			AddPage(pageOcr = new PageOcr(), "OCR", "OCR", "OCR");
			AddPage(pageGeometry = new PageGeometry(), "Geometry", "Geometrie", "Geometría");
			AddPage(pageWLAN = new PageWLAN(), "WLAN", "WLAN", "WLAN");
			AddPage(pageSystem = new PageSystem(), "System", "System", "Sistema");
			AddPage(pageSettings = new PageSettings(), "Settings", "Einstellungen", "Configuración");

			notifyIcon = new NotifyIcon();
			notifyIcon.Icon = Icon;
			notifyIcon.Text = Program.Name;
			// Show brings back a hidden window, Normal undoes a minimize, and Activate brings the
			// window to the front.
			notifyIcon.DoubleClick += delegate { Show(); WindowState = FormWindowState.Normal; Activate(); };

			tmrRefresh = new Timer();
			// 200 ms gives five refreshes per second.
			tmrRefresh.Interval = 200;
			tmrRefresh.Tick += tmrRefresh_Tick;

			Load += FormMain_Load;
			FormClosing += FormMain_FormClosing;
		}

		private void AddPage(Control page, string enText, string deText, string esText)
		{
			TabPage tp = new TabPage(enText);
			// Mono sizes a new tab page only when it is shown: the page's anchored controls keep their
			// widths when it starts at the size it will have.
			tp.Size = tc.DisplayRectangle.Size;
			page.Dock = DockStyle.Fill;
			tp.Controls.Add(page);
			tc.TabPages.Add(tp);
			Language.InitControl(tp, enText, deText, esText);
		}

		private void FormMain_Load(object sender, EventArgs e)
		{
			// The form's own settings are loaded first, then the device and its listener; the
			// listener starts only if the loaded StartListener flag is set.
			Program.Settings.LoadFormMain(this);
			Program.Settings.LoadVirtualDeviceControl(device1);
			Program.Settings.LoadTcpIpListener(device1.TcpIpListener);
			if (device1.TcpIpListener.StartListener)
				device1.TcpIpListener.Start();
			Program.Settings.LoadPinOscillators(device1.PinOscillators);
			pagePinOscillators.PinOscillator = device1.PinOscillators;
			Program.Settings.LoadPinMovies(device1.PinPlayer.Sizes);
			Program.SwitchNotifyIcon(Program.UseNotifyIcon);
			// The captions are switched only now that every page exists and the language setting
			// has been loaded.
			Language.ChangeControls();
			// The timer starts last, so no page ticks before the settings are in place.
			tmrRefresh.Start();
		}

		private void tmrRefresh_Tick(object sender, EventArgs e)
		{
			// A Windows Forms timer ticks on the UI thread, so each page can touch its controls
			// directly.
			pageMain.Timer_Tick();
			pageView.Timer_Tick();
			pageBrailleDevices.Timer_Tick();
			pageScreenCapture.Timer_Tick();
			pageSpeakers.Timer_Tick();
			pageAudio.Timer_Tick();
			pageTcpClients.Timer_Tick();
			pageDeviceKeyShortcuts.Timer_Tick();
			pagePinOscillators.Timer_Tick();
			pageNVDA.Timer_Tick();
			pageOcr.Timer_Tick();
			pageGeometry.Timer_Tick();
			pageWLAN.Timer_Tick();
			pageSystem.Timer_Tick();
			pageSettings.Timer_Tick();
		}

		/// <summary>
		/// Writes every settings file. A file that fails is skipped, the others are still written.
		/// </summary>
		public void SaveSettings()
		{
			Settings s = Program.Settings;
			// Savers that need an argument are wrapped in delegates that pass this form, the
			// device or a page grid.
			Save(s.SaveProgram);
			Save(delegate { s.SaveFormMain(this); });
			Save(delegate { s.SaveVirtualDeviceControl(device1); });
			Save(s.SaveTcpIpListener);
			Save(s.SavePinOscillators);
			Save(delegate { s.SavePinMovies(device1.PinPlayer.Sizes); });
			Save(s.SaveBrailleDeviceCollection);
			Save(s.SaveScreenCapture);
			Save(s.SaveTcpRoutes);
			Save(s.SaveNVDA);
			Save(s.SaveSpeakers);
			Save(s.SaveScanDocuments);
			Save(delegate { s.SavePageAudio(pageAudio); });
			Save(delegate { s.SavePageBrailleDevices(pageBrailleDevices); });
			Save(delegate { s.SaveDataGridViewBrailleDevices(pageBrailleDevices.dgvBrailleDevices); });
			Save(delegate { s.SaveDataGridViewBrailleDevice(pageBrailleDevices.dgvBrailleDevice); });
			Save(delegate { s.SaveDataGridViewTcpIpClients(pageTcpClients.dgvTcpIpClients); });
			Save(delegate { s.SaveShortcuts(device1.DeviceShortcuts); });
		}

		/// <summary>
		/// Every exception is caught and only its message is printed; the user is not told.
		/// </summary>
		private static void Save(Action save)
		{
			try
			{
				save();
			}
			catch (Exception ex)
			{
				Debug.Print(ex.Message);
			}
		}

		private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The timer stops first, so no page refreshes while the settings are being written.
			tmrRefresh.Stop();
			SaveSettings();
			// Hiding the icon keeps it from lingering in the tray after the program ends.
			notifyIcon.Visible = false;
		}

		/// <summary>
		/// With "can be activated" off, a click on the window doesn't take the focus from the
		/// application being captured.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			// Only this message is intercepted; returning early skips the default handling, which
			// would activate the window.
			if (m.Msg == WM_MOUSEACTIVATE && !chkCanActivate.Checked)
			{
				m.Result = (IntPtr)MA_NOACTIVATE;
				return;
			}
			base.WndProc(ref m);
		}
	}
}
