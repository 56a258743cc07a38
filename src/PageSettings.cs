/*
 * Settings page that shows application-wide options and writes the user's edits back into the
 * static Program state. The constructor builds the controls and, outside the designer, swaps in
 * German and Spanish texts. The Load handler fills the serial-port and refresh-interval lists.
 * Timer_Tick, called from outside, copies current Program values into the controls, and the change
 * handlers send control values the other way. The _isLocked flag marks code-driven updates of the
 * interval list, so its TextChanged handler does not write the timer interval back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ralnetec.ZALBEVIO
{
  public class PageSettings : UserControl
  {
    #region Private control flags

    /// <summary>
    /// Is set while the controls are updated by code
    /// </summary>
    protected bool _isLocked;

    #endregion


    public PageSettings()
    {      
      InitializeComponent();

      // When Program.IsVisualStudio() is true, localization is skipped and the English texts set
      // by InitializeComponent stay in place.
      if (Program.IsVisualStudio())
        return;

      // Each call pairs a control with a German text and a Spanish text; the English text comes
      // from the designer.
      Language.InitControl(chkUseNotifyIcon, "Als Symbol im Benachrichtigungsbereich anzeigen", "Mostrar como icono en el área de notificación");
      Language.InitControl(chkRunOnLogon, "Beim Start von Windows ausführen", "Ejecutar cuando se inicie Windows");

      Language.InitControl(chkSingleInstance, "Nur eine Instanz ausführen", "Ejecute solo una instancia");
      Language.InitControl(chkTcpIpListenerStart, "TCP-IP beim Start aktivieren", "Active TCP-IP al inicio");

      Language.InitControl(lblRefreshInterval, "Aktualisierung der Grafik (ms):", "Actualización de gráficos (ms)");

      Language.InitControl(btnUpdatesCheck, "Nach Updates suchen", "Buscar actualizaciones");
      Language.InitControl(btnUpdatesInstall, "Jetzt aktualisieren", "Actualiza ahora");

      Language.InitControl(lblConfigDirectory, "Datenverzeichnis für Einstellungen", "Directorio de datos para la configuración");
      Language.InitControl(btnShowConfigDirectory, "Im Explorer öffnen", "Abrir en el explorador");
      Language.InitControl(btnSaveConfigFiles, "Einstellungen speichern", "Guardar configuraciones");

      Language.InitControl(lnkDriverDownload, "RalnetecBD - Treiber Installation", "Instalación del controlador RalnetecBD");
      Language.InitControl(lnkVisitRalnetecWebsite, "ralnetec Internetseite besuchen", "Visita el sitio web de ralnetec");

      Language.InitControl(chkSerialTouch, "Benutze seriellen Touch für HyperBrailleS", "Use el toque en serial para HyperBrailleS");
      Language.InitControl(chkBrailleDeviceCanChangeVirtualDevice, "Ein neu verbundenes Gerät kann das Gerät in der Ansicht ändern", "Un nuevo dispositivo conectado puede cambiar el dispositivo en la vista");
    }

    private void PageTest_Load(object sender, EventArgs e)
    {
      // The old index and item are kept so a reload keeps the chosen port. A current selection
      // wins over Program.SerialTouchName. If no listed port matches, the previous index is
      // reused. Example: on the first load with ports COM1 and COM3 and SerialTouchName "COM3",
      // sel is null and selIndex becomes 1. If neither port matched, selIndex would stay -1 and
      // nothing would be selected.
      int selIndex = cboSerialTouch.SelectedIndex;
      SerialPortInfo sel = cboSerialTouch.SelectedItem as SerialPortInfo;
      cboSerialTouch.Items.Clear();

      foreach (SerialPortInfo spi in SerialPortInfo.GetPortNames())
      {
        int index = cboSerialTouch.Items.Add(spi);

        if (sel == null)
        {
          if (spi.PortName == Program.SerialTouchName)
          {
            selIndex = index;
          }
        }
        else
        {
          if (spi.PortName == sel.PortName)
          {
            selIndex = index;
          }
        }

      } // foreach
      
      // Changing SelectedIndex raises SelectedIndexChanged, which writes the chosen port back to
      // Program.SerialTouch.PortName.
      cboSerialTouch.SelectedIndex = selIndex;

      selIndex = cboRefreshInterval.SelectedIndex;
      ComboBox.ObjectCollection items = cboRefreshInterval.Items;
      items.Clear();

      // These are fixed choices in milliseconds. If the timer's current interval is not among
      // them, selIndex keeps the list's previous index.
      int[] values = new int[] { 10, 20, 50, 100, 200, 500, 1000, 2000, 5000 };
      int current = Program.FormMain.tmrRefresh.Interval;

      foreach (int interval in values)
      {
        int index = items.Add(interval);

        if (interval == current)
          selIndex = index;
      }

      // The lock stops the SelectedIndexChanged-to-TextChanged chain from setting the timer
      // interval again while the list is being rebuilt.
      _isLocked = true;
      cboRefreshInterval.SelectedIndex = selIndex;
      _isLocked = false;
    }
    
    /// <summary>
    /// Does nothing while the page is hidden. Each control is assigned only when it differs from
    /// Program, so change events are not raised on every tick. When an assignment does happen, its
    /// handler fires and writes the same value back to Program.
    /// </summary>
    public void Timer_Tick()
    {
      if (!Visible)
        return;

      if (chkUseNotifyIcon.Checked != Program.UseNotifyIcon)
        chkUseNotifyIcon.Checked = Program.UseNotifyIcon;

      if (chkRunOnLogon.Checked != Program.RunOnLogon)
        chkRunOnLogon.Checked = Program.RunOnLogon;

      if (chkSingleInstance.Checked != Program.SingleInstance)
        chkSingleInstance.Checked = Program.SingleInstance;

      Program.RefreshControl(chkBrailleDeviceCanChangeVirtualDevice, Program.BrailleDeviceCanChangeVirtualDevice);

      if (txtConfigDirectory.Text != Program.Settings.Directory)
        txtConfigDirectory.Text = Program.Settings.Directory;

      bool startListener = Program.VirtualDevice.TcpIpListener.StartListener;

      if (chkTcpIpListenerStart.Checked != startListener)
        chkTcpIpListenerStart.Checked = startListener;

      bool active = Program.SerialTouch.Active;

      if (chkSerialTouch.Checked != active)
        chkSerialTouch.Checked = active;

      string state;

      // The status has three states: inactive; open, with the port and the received package count;
      // or active but not open, with the port name. Each Language call takes English, German and
      // Spanish variants.
      if (!Program.SerialTouch.Active)
      {
        state = Language.Format3("Touch is not active", "Touch ist nicht aktiv", "El toque no está activo");
      }
      else
      {
        if (Program.SerialTouch.IsOpen)
        {
          state = Language.Format32
          (
            "Connected Port:{0}, Packages:{1}",
            "Verbunden:{0}, Datenpakete:{1}",
            "Conectado: {0}, paquetes de datos: {1}",
            Program.SerialTouch.PortName,
            Program.SerialTouch.ReceivedPackages
          );
        }
        else
        {
          state = Language.Format31
          (
            "Not connected on {0}",
            "Nicht verbunden am {0}",
            "No conectado en {0}",
            Program.SerialTouch.PortName
          );
        }
      }

      if (txtSerialTouchStatus.Text != state)
        txtSerialTouchStatus.Text = state;

      // Skipped while the list is dropped down, so a tick does not overwrite what the user is
      // choosing. The lock keeps the TextChanged raised by the assignment from setting the timer
      // again.
      if (!cboRefreshInterval.DroppedDown)
      {
        state = string.Format("{0}", Program.FormMain.tmrRefresh.Interval);

        if (cboRefreshInterval.Text != state)
        {
          _isLocked = true;
          cboRefreshInterval.Text = state;
          _isLocked = false;
        }
      }

    }    
    
    /// <summary>
    /// This and the following check-box handlers push the new state straight into Program. They
    /// also run when Timer_Tick changes a box.
    /// </summary>
    private void chkUseNotifyIcon_CheckedChanged(object sender, EventArgs e)
    {
      Program.SwitchNotifyIcon(chkUseNotifyIcon.Checked);
    }
    
    private void chkRunOnLogon_CheckedChanged(object sender, EventArgs e)
    {
      Program.RunOnLogon = chkRunOnLogon.Checked;
    }
    
    private void chkSingleInstance_CheckedChanged(object sender, EventArgs e)
    {
      Program.SingleInstance = chkSingleInstance.Checked;
    }
    
    private void chkTcpIpListenerStart_CheckedChanged(object sender, EventArgs e)
    {
      Program.VirtualDevice.TcpIpListener.StartListener = chkTcpIpListenerStart.Checked;
    }
    
    private void btnShowConfigDirectory_Click(object sender, EventArgs e)
    {
      // The text box holds the directory that Timer_Tick copies from Program.Settings.Directory.
      Program.OpenDirectory(txtConfigDirectory.Text);
    }
    
    private void btnSaveConfigFiles_Click(object sender, EventArgs e)
    {
      Program.FormMain.SaveSettings();
    }
    
    private void lnkDriverDownload_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      // The German page is chosen only when Language.Current is de; every other language gets the
      // English page.
      if (Language.Current == Languages.de)
      {
        Program.OpenLink("https://download.vendor.example/driver-de.html");
      }
      else
      {
        Program.OpenLink("https://download.vendor.example/driver-en.html");
      }
    }
    
    private void lnkVisitRalnetecWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      if (Language.Current == Languages.de)
      {
        Program.OpenLink("https://web.vendor.example/index.html");
      }
      else
      {
        Program.OpenLink("https://web.vendor.example/home%20english.html");
      }
    }
    
    private void lnkZALBEVIODocumentation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      Program.OpenLink("https://download.vendor.example/ZALBEVIO");
    }
    
    private void btnUpdatesCheck_Click(object sender, EventArgs e)
    {
      // Install stays disabled unless this check finds a newer version. A failed check or an
      // up-to-date result therefore leaves it off.
      btnUpdatesInstall.Enabled = false;
      txtUpdatesLocalVersion.Text = Language.TextUpdatesStatusDoCheck;

      // A false result means the check itself failed; only then is the error text shown.
      if (Updates.SearchForUpdates())
      {
        // These four values fill the placeholders of the status texts, in order: local version,
        // local date, web version, web date.
        object[] parameter = new object[]
        {
          Updates.LocalVersion,
          Updates.LocalLastModified,
          Updates.WebVersion,
          Updates.WebLastModified,
        };

        if (Updates.HasNewVersion)
        {
          txtUpdatesLocalVersion.Text = Language.Format1X(Language.TextUpdatesStatusHasNewVersion, parameter);

          btnUpdatesInstall.Enabled = true;
        }
        else
        {
          txtUpdatesLocalVersion.Text = Language.Format1X(Language.TextUpdatesStatusIsUpToDate, parameter);
        }
      }
      else
      {
        txtUpdatesLocalVersion.Text = Language.TextUpdatesStatusError;
      }

      txtUpdatesLocalVersion.Focus();
    }

    private void btnUpdatesInstall_Click(object sender, EventArgs e)
    {
      // The application exits only when DoInstall reports success; otherwise it keeps running.
      if (Updates.DoInstall())
      {
        Application.Exit();
      }
    }

    private void chkSerialTouch_CheckedChanged(object sender, EventArgs e)
    {
      Program.SerialTouch.Active = chkSerialTouch.Checked;
    }

    private void cboSerialTouch_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The null check covers the case with no selection (index -1), for example after Load found
      // no matching port.
      SerialPortInfo spi = cboSerialTouch.SelectedItem as SerialPortInfo;

      if (spi != null)
      {
        Program.SerialTouch.PortName = spi.PortName;
      }
    }

    /// <summary>
    /// Because of this forward, a single selection on platforms that do raise TextChanged runs the
    /// parsing twice and sets the same interval again.
    /// </summary>
    private void cboRefreshInterval_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Mono raises no TextChanged when the selection of a drop-down list changes.
      cboRefreshInterval_TextChanged(sender, e);
    }

    private void cboRefreshInterval_SelectedValueChanged(object sender, EventArgs e)
    {

    }

    private void cboRefreshInterval_TextUpdate(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Returns early during code-driven updates. Text that does not parse as a short, or that is
    /// negative, is ignored. All listed values fit in a short, since the largest is 5000. Example:
    /// selecting "200" sets tmrRefresh.Interval to 200.
    /// </summary>
    private void cboRefreshInterval_TextChanged(object sender, EventArgs e)
    {
      if (_isLocked)
        return;

      short interval;

      if (short.TryParse(cboRefreshInterval.Text, out interval))
      {
        if (interval >= 0)
        {
          Program.FormMain.tmrRefresh.Interval = interval;
        }
      }
    }

    private void chkBrailleDeviceCanChangeVirtualDevice_CheckedChanged(object sender, EventArgs e)
    {
      Program.BrailleDeviceCanChangeVirtualDevice = chkBrailleDeviceCanChangeVirtualDevice.Checked;
    }

    /// <summary>
    /// Disposes the designer container only on an explicit dispose, then lets the base control
    /// release its own resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the controls, sets their English default texts and positions, and wires the event
    /// handlers, including Load. The constructor's localization calls depend on these controls
    /// already existing.
    /// </summary>
    private void InitializeComponent()
    {
      this.lnkZALBEVIODocumentation = new System.Windows.Forms.LinkLabel();
      this.lnkVisitRalnetecWebsite = new System.Windows.Forms.LinkLabel();
      this.lnkDriverDownload = new System.Windows.Forms.LinkLabel();
      this.txtUpdatesLocalVersion = new System.Windows.Forms.TextBox();
      this.txtConfigDirectory = new System.Windows.Forms.TextBox();
      this.lblConfigDirectory = new System.Windows.Forms.Label();
      this.btnUpdatesInstall = new System.Windows.Forms.Button();
      this.btnUpdatesCheck = new System.Windows.Forms.Button();
      this.btnShowConfigDirectory = new System.Windows.Forms.Button();
      this.chkSingleInstance = new System.Windows.Forms.CheckBox();
      this.chkTcpIpListenerStart = new System.Windows.Forms.CheckBox();
      this.chkRunOnLogon = new System.Windows.Forms.CheckBox();
      this.chkUseNotifyIcon = new System.Windows.Forms.CheckBox();
      this.cboSerialTouch = new System.Windows.Forms.ComboBox();
      this.chkSerialTouch = new System.Windows.Forms.CheckBox();
      this.txtSerialTouchStatus = new System.Windows.Forms.TextBox();
      this.btnSaveConfigFiles = new System.Windows.Forms.Button();
      this.lblRefreshInterval = new System.Windows.Forms.Label();
      this.cboRefreshInterval = new System.Windows.Forms.ComboBox();
      this.chkBrailleDeviceCanChangeVirtualDevice = new System.Windows.Forms.CheckBox();
      this.SuspendLayout();
      // 
      // lnkZALBEVIODocumentation
      // 
      this.lnkZALBEVIODocumentation.AutoSize = true;
      this.lnkZALBEVIODocumentation.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
      this.lnkZALBEVIODocumentation.Location = new System.Drawing.Point(155, 153);
      this.lnkZALBEVIODocumentation.Margin = new System.Windows.Forms.Padding(3);
      this.lnkZALBEVIODocumentation.Name = "lnkZALBEVIODocumentation";
      this.lnkZALBEVIODocumentation.Size = new System.Drawing.Size(221, 13);
      this.lnkZALBEVIODocumentation.TabIndex = 33;
      this.lnkZALBEVIODocumentation.TabStop = true;
      this.lnkZALBEVIODocumentation.Text = "Documentation of the ZALBEVIO TCP-IP protocol";
      this.lnkZALBEVIODocumentation.VisitedLinkColor = System.Drawing.Color.Blue;
      this.lnkZALBEVIODocumentation.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkZALBEVIODocumentation_LinkClicked);
      // 
      // lnkVisitRalnetecWebsite
      // 
      this.lnkVisitRalnetecWebsite.AutoSize = true;
      this.lnkVisitRalnetecWebsite.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
      this.lnkVisitRalnetecWebsite.Location = new System.Drawing.Point(-1, 172);
      this.lnkVisitRalnetecWebsite.Margin = new System.Windows.Forms.Padding(3);
      this.lnkVisitRalnetecWebsite.Name = "lnkVisitRalnetecWebsite";
      this.lnkVisitRalnetecWebsite.Size = new System.Drawing.Size(97, 13);
      this.lnkVisitRalnetecWebsite.TabIndex = 34;
      this.lnkVisitRalnetecWebsite.TabStop = true;
      this.lnkVisitRalnetecWebsite.Text = "Visit ralnetec website";
      this.lnkVisitRalnetecWebsite.VisitedLinkColor = System.Drawing.Color.Blue;
      this.lnkVisitRalnetecWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkVisitRalnetecWebsite_LinkClicked);
      // 
      // lnkDriverDownload
      // 
      this.lnkDriverDownload.AutoSize = true;
      this.lnkDriverDownload.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
      this.lnkDriverDownload.Location = new System.Drawing.Point(-1, 153);
      this.lnkDriverDownload.Margin = new System.Windows.Forms.Padding(3);
      this.lnkDriverDownload.Name = "lnkDriverDownload";
      this.lnkDriverDownload.Size = new System.Drawing.Size(145, 13);
      this.lnkDriverDownload.TabIndex = 32;
      this.lnkDriverDownload.TabStop = true;
      this.lnkDriverDownload.Text = "RalnetecBD - Driver Installation ";
      this.lnkDriverDownload.VisitedLinkColor = System.Drawing.Color.Blue;
      this.lnkDriverDownload.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDriverDownload_LinkClicked);
      // 
      // txtUpdatesLocalVersion
      // 
      this.txtUpdatesLocalVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtUpdatesLocalVersion.Location = new System.Drawing.Point(559, 0);
      this.txtUpdatesLocalVersion.Multiline = true;
      this.txtUpdatesLocalVersion.Name = "txtUpdatesLocalVersion";
      this.txtUpdatesLocalVersion.ReadOnly = true;
      this.txtUpdatesLocalVersion.Size = new System.Drawing.Size(468, 52);
      this.txtUpdatesLocalVersion.TabIndex = 20;
      this.txtUpdatesLocalVersion.WordWrap = false;
      // 
      // txtConfigDirectory
      // 
      this.txtConfigDirectory.Location = new System.Drawing.Point(0, 126);
      this.txtConfigDirectory.Name = "txtConfigDirectory";
      this.txtConfigDirectory.ReadOnly = true;
      this.txtConfigDirectory.Size = new System.Drawing.Size(406, 20);
      this.txtConfigDirectory.TabIndex = 31;
      this.txtConfigDirectory.WordWrap = false;
      // 
      // lblConfigDirectory
      // 
      this.lblConfigDirectory.AutoEllipsis = true;
      this.lblConfigDirectory.Location = new System.Drawing.Point(0, 106);
      this.lblConfigDirectory.Margin = new System.Windows.Forms.Padding(3, 15, 3, 0);
      this.lblConfigDirectory.Name = "lblConfigDirectory";
      this.lblConfigDirectory.Size = new System.Drawing.Size(406, 17);
      this.lblConfigDirectory.TabIndex = 30;
      this.lblConfigDirectory.Text = "Directory to store config files:";
      this.lblConfigDirectory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // btnUpdatesInstall
      // 
      this.btnUpdatesInstall.Enabled = false;
      this.btnUpdatesInstall.Location = new System.Drawing.Point(412, 29);
      this.btnUpdatesInstall.Name = "btnUpdatesInstall";
      this.btnUpdatesInstall.Size = new System.Drawing.Size(140, 23);
      this.btnUpdatesInstall.TabIndex = 12;
      this.btnUpdatesInstall.Text = "Install now";
      this.btnUpdatesInstall.UseVisualStyleBackColor = true;
      this.btnUpdatesInstall.Click += new System.EventHandler(this.btnUpdatesInstall_Click);
      // 
      // btnUpdatesCheck
      // 
      this.btnUpdatesCheck.Location = new System.Drawing.Point(412, 0);
      this.btnUpdatesCheck.Name = "btnUpdatesCheck";
      this.btnUpdatesCheck.Size = new System.Drawing.Size(140, 23);
      this.btnUpdatesCheck.TabIndex = 10;
      this.btnUpdatesCheck.Text = "Search for updates";
      this.btnUpdatesCheck.UseVisualStyleBackColor = true;
      this.btnUpdatesCheck.Click += new System.EventHandler(this.btnUpdatesCheck_Click);
      // 
      // btnShowConfigDirectory
      // 
      this.btnShowConfigDirectory.Location = new System.Drawing.Point(412, 126);
      this.btnShowConfigDirectory.Name = "btnShowConfigDirectory";
      this.btnShowConfigDirectory.Size = new System.Drawing.Size(140, 23);
      this.btnShowConfigDirectory.TabIndex = 41;
      this.btnShowConfigDirectory.Text = "Show in Explorer...";
      this.btnShowConfigDirectory.UseVisualStyleBackColor = true;
      this.btnShowConfigDirectory.Click += new System.EventHandler(this.btnShowConfigDirectory_Click);
      // 
      // chkSingleInstance
      // 
      this.chkSingleInstance.AutoEllipsis = true;
      this.chkSingleInstance.Location = new System.Drawing.Point(0, 46);
      this.chkSingleInstance.Name = "chkSingleInstance";
      this.chkSingleInstance.Size = new System.Drawing.Size(200, 17);
      this.chkSingleInstance.TabIndex = 2;
      this.chkSingleInstance.Text = "Run as single instance";
      this.chkSingleInstance.UseVisualStyleBackColor = true;
      this.chkSingleInstance.CheckedChanged += new System.EventHandler(this.chkSingleInstance_CheckedChanged);
      // 
      // chkTcpIpListenerStart
      // 
      this.chkTcpIpListenerStart.AutoEllipsis = true;
      this.chkTcpIpListenerStart.Location = new System.Drawing.Point(206, 0);
      this.chkTcpIpListenerStart.Name = "chkTcpIpListenerStart";
      this.chkTcpIpListenerStart.Size = new System.Drawing.Size(200, 17);
      this.chkTcpIpListenerStart.TabIndex = 3;
      this.chkTcpIpListenerStart.Text = "Run TCP-IP Listener";
      this.chkTcpIpListenerStart.UseVisualStyleBackColor = true;
      this.chkTcpIpListenerStart.CheckedChanged += new System.EventHandler(this.chkTcpIpListenerStart_CheckedChanged);
      // 
      // chkRunOnLogon
      // 
      this.chkRunOnLogon.AutoEllipsis = true;
      this.chkRunOnLogon.Location = new System.Drawing.Point(0, 23);
      this.chkRunOnLogon.Name = "chkRunOnLogon";
      this.chkRunOnLogon.Size = new System.Drawing.Size(200, 17);
      this.chkRunOnLogon.TabIndex = 1;
      this.chkRunOnLogon.Text = "Run on Windows logon";
      this.chkRunOnLogon.UseVisualStyleBackColor = true;
      this.chkRunOnLogon.CheckedChanged += new System.EventHandler(this.chkRunOnLogon_CheckedChanged);
      // 
      // chkUseNotifyIcon
      // 
      this.chkUseNotifyIcon.AutoEllipsis = true;
      this.chkUseNotifyIcon.Location = new System.Drawing.Point(0, 0);
      this.chkUseNotifyIcon.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
      this.chkUseNotifyIcon.Name = "chkUseNotifyIcon";
      this.chkUseNotifyIcon.Size = new System.Drawing.Size(200, 17);
      this.chkUseNotifyIcon.TabIndex = 0;
      this.chkUseNotifyIcon.Text = "Use NotifyIcon";
      this.chkUseNotifyIcon.UseVisualStyleBackColor = true;
      this.chkUseNotifyIcon.CheckedChanged += new System.EventHandler(this.chkUseNotifyIcon_CheckedChanged);
      // 
      // cboSerialTouch
      // 
      this.cboSerialTouch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.cboSerialTouch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboSerialTouch.FormattingEnabled = true;
      this.cboSerialTouch.Location = new System.Drawing.Point(558, 126);
      this.cboSerialTouch.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
      this.cboSerialTouch.Name = "cboSerialTouch";
      this.cboSerialTouch.Size = new System.Drawing.Size(468, 21);
      this.cboSerialTouch.TabIndex = 42;
      this.cboSerialTouch.SelectedIndexChanged += new System.EventHandler(this.cboSerialTouch_SelectedIndexChanged);
      // 
      // chkSerialTouch
      // 
      this.chkSerialTouch.AutoEllipsis = true;
      this.chkSerialTouch.Location = new System.Drawing.Point(559, 100);
      this.chkSerialTouch.Name = "chkSerialTouch";
      this.chkSerialTouch.Size = new System.Drawing.Size(300, 17);
      this.chkSerialTouch.TabIndex = 40;
      this.chkSerialTouch.Text = "Use Serial Touch for HyperBrailleS";
      this.chkSerialTouch.UseVisualStyleBackColor = true;
      this.chkSerialTouch.CheckedChanged += new System.EventHandler(this.chkSerialTouch_CheckedChanged);
      // 
      // txtSerialTouchStatus
      // 
      this.txtSerialTouchStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtSerialTouchStatus.Location = new System.Drawing.Point(558, 155);
      this.txtSerialTouchStatus.Name = "txtSerialTouchStatus";
      this.txtSerialTouchStatus.ReadOnly = true;
      this.txtSerialTouchStatus.Size = new System.Drawing.Size(469, 20);
      this.txtSerialTouchStatus.TabIndex = 44;
      this.txtSerialTouchStatus.WordWrap = false;
      // 
      // btnSaveConfigFiles
      // 
      this.btnSaveConfigFiles.Location = new System.Drawing.Point(412, 155);
      this.btnSaveConfigFiles.Name = "btnSaveConfigFiles";
      this.btnSaveConfigFiles.Size = new System.Drawing.Size(140, 23);
      this.btnSaveConfigFiles.TabIndex = 43;
      this.btnSaveConfigFiles.Text = "Save config files";
      this.btnSaveConfigFiles.UseVisualStyleBackColor = true;
      this.btnSaveConfigFiles.Click += new System.EventHandler(this.btnSaveConfigFiles_Click);
      // 
      // lblRefreshInterval
      // 
      this.lblRefreshInterval.AutoEllipsis = true;
      this.lblRefreshInterval.Location = new System.Drawing.Point(203, 24);
      this.lblRefreshInterval.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
      this.lblRefreshInterval.Name = "lblRefreshInterval";
      this.lblRefreshInterval.Size = new System.Drawing.Size(203, 17);
      this.lblRefreshInterval.TabIndex = 24;
      this.lblRefreshInterval.Text = "Refresh graphic interval (ms):";
      this.lblRefreshInterval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // cboRefreshInterval
      // 
      this.cboRefreshInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboRefreshInterval.FormattingEnabled = true;
      this.cboRefreshInterval.Location = new System.Drawing.Point(206, 44);
      this.cboRefreshInterval.Name = "cboRefreshInterval";
      this.cboRefreshInterval.Size = new System.Drawing.Size(100, 21);
      this.cboRefreshInterval.TabIndex = 5;
      this.cboRefreshInterval.SelectedIndexChanged += new System.EventHandler(this.cboRefreshInterval_SelectedIndexChanged);
      this.cboRefreshInterval.TextUpdate += new System.EventHandler(this.cboRefreshInterval_TextUpdate);
      this.cboRefreshInterval.SelectedValueChanged += new System.EventHandler(this.cboRefreshInterval_SelectedValueChanged);
      this.cboRefreshInterval.TextChanged += new System.EventHandler(this.cboRefreshInterval_TextChanged);
      // 
      // chkBrailleDeviceCanChangeVirtualDevice
      // 
      this.chkBrailleDeviceCanChangeVirtualDevice.AutoEllipsis = true;
      this.chkBrailleDeviceCanChangeVirtualDevice.Location = new System.Drawing.Point(0, 71);
      this.chkBrailleDeviceCanChangeVirtualDevice.Name = "chkBrailleDeviceCanChangeVirtualDevice";
      this.chkBrailleDeviceCanChangeVirtualDevice.Size = new System.Drawing.Size(406, 17);
      this.chkBrailleDeviceCanChangeVirtualDevice.TabIndex = 6;
      this.chkBrailleDeviceCanChangeVirtualDevice.Text = "A new connected device can change the device in the view";
      this.chkBrailleDeviceCanChangeVirtualDevice.UseVisualStyleBackColor = true;
      this.chkBrailleDeviceCanChangeVirtualDevice.CheckedChanged += new System.EventHandler(this.chkBrailleDeviceCanChangeVirtualDevice_CheckedChanged);
      // 
      // PageSettings
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.chkBrailleDeviceCanChangeVirtualDevice);
      this.Controls.Add(this.cboRefreshInterval);
      this.Controls.Add(this.lblRefreshInterval);
      this.Controls.Add(this.btnSaveConfigFiles);
      this.Controls.Add(this.txtSerialTouchStatus);
      this.Controls.Add(this.chkSerialTouch);
      this.Controls.Add(this.cboSerialTouch);
      this.Controls.Add(this.lnkZALBEVIODocumentation);
      this.Controls.Add(this.lnkVisitRalnetecWebsite);
      this.Controls.Add(this.lnkDriverDownload);
      this.Controls.Add(this.txtUpdatesLocalVersion);
      this.Controls.Add(this.txtConfigDirectory);
      this.Controls.Add(this.lblConfigDirectory);
      this.Controls.Add(this.btnUpdatesInstall);
      this.Controls.Add(this.btnUpdatesCheck);
      this.Controls.Add(this.btnShowConfigDirectory);
      this.Controls.Add(this.chkSingleInstance);
      this.Controls.Add(this.chkTcpIpListenerStart);
      this.Controls.Add(this.chkRunOnLogon);
      this.Controls.Add(this.chkUseNotifyIcon);
      this.Name = "PageSettings";
      this.Size = new System.Drawing.Size(1027, 209);
      this.Load += new System.EventHandler(this.PageTest_Load);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    private System.Windows.Forms.LinkLabel lnkZALBEVIODocumentation;
    private System.Windows.Forms.LinkLabel lnkVisitRalnetecWebsite;
    private System.Windows.Forms.LinkLabel lnkDriverDownload;
    private System.Windows.Forms.TextBox txtUpdatesLocalVersion;
    private System.Windows.Forms.TextBox txtConfigDirectory;
    private System.Windows.Forms.Label lblConfigDirectory;
    private System.Windows.Forms.Button btnUpdatesInstall;
    private System.Windows.Forms.Button btnUpdatesCheck;
    private System.Windows.Forms.Button btnShowConfigDirectory;
    private System.Windows.Forms.CheckBox chkSingleInstance;
    private System.Windows.Forms.CheckBox chkTcpIpListenerStart;
    private System.Windows.Forms.CheckBox chkRunOnLogon;
    private System.Windows.Forms.CheckBox chkUseNotifyIcon;
    private System.Windows.Forms.ComboBox cboSerialTouch;
    private System.Windows.Forms.CheckBox chkSerialTouch;
    private System.Windows.Forms.TextBox txtSerialTouchStatus;
    private System.Windows.Forms.Button btnSaveConfigFiles;
    private System.Windows.Forms.Label lblRefreshInterval;
    private System.Windows.Forms.ComboBox cboRefreshInterval;
    private System.Windows.Forms.CheckBox chkBrailleDeviceCanChangeVirtualDevice;
    /// <summary>
    /// InitializeComponent never assigns this field, so it stays null and Dispose skips it.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
  } // class PageSettings

} // namespace Ralnetec.ZALBEVIO
