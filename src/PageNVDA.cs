/*
 * Shows the state of the NVDA screen reader on a page of controls and lets the user start or quit
 * it, send test gestures to it, and build an add-on. A caller must invoke Timer_Tick regularly.
 * Each call reads Program.NVDA, copies paths, versions and the running and installed flags into
 * read-only boxes, and enables or disables the buttons. Button handlers forward to Program.NVDA or
 * to the client list of the TCP/IP listener on Program.VirtualDevice. The add-on path checks the
 * two text boxes, writes the add-on file to the temp folder through NVDAApllication.CreateAddOn,
 * and then opens it with the shell.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using Ralnetec.ZALBEVIO.NVDA;

namespace Ralnetec.ZALBEVIO
{
   public class PageNVDA : UserControl
   {

      #region C'tor and Member

      private System.Windows.Forms.Button btnPortableStart;
      private System.Windows.Forms.LinkLabel lnkDocumentation;
      private System.Windows.Forms.TextBox txtInstalledExe;
      private System.Windows.Forms.Label lblInstalledExe;
      private System.Windows.Forms.TextBox txtPortableExe;
      private System.Windows.Forms.Label lblPortable;
      private System.Windows.Forms.TextBox txtPortableVersion;
      private System.Windows.Forms.Label lblInstalledVersion;
      private System.Windows.Forms.TextBox txtInstalledVersion;
      private System.Windows.Forms.Button btnInstalledStart;
      private System.Windows.Forms.Label lblPortableVersion;
      private System.Windows.Forms.Label lblPortableExe;
      private System.Windows.Forms.Button btnQuit;
      private CheckImage imgInstalledExe;
      private CheckImage imgPortableExe;
      private CheckImage chkIsRunning;
      private CheckImage chkIsInstalled;
      private System.Windows.Forms.Button btnSendScrollBack;
      private System.Windows.Forms.Button btnSendScrollForward;
      private System.Windows.Forms.Button btnCreateAddOn;
      private System.Windows.Forms.Label lblTesting;
      private System.Windows.Forms.Button btnSendShowGui;
      private System.Windows.Forms.Button btnSendSayDateTime;
      private System.Windows.Forms.Label lblLastTestedNVDAVersion;
      private System.Windows.Forms.TextBox txtLastTestedNVDAVersion;
      private System.Windows.Forms.Label lblNumCells;
      private System.Windows.Forms.TextBox txtNumCells;

      private System.ComponentModel.IContainer components = null;
      /// <summary>
      /// InitControl runs after InitializeComponent because it needs the controls that call
      /// creates. The cell-count box is filled from the virtual device's horizontal cell count, so
      /// the add-on defaults to that device's width.
      /// </summary>
      public PageNVDA()
      {
         InitializeComponent();
         if (Program.IsVisualStudio()) return; // Skip in design mode
         Language.InitControl(chkIsRunning, "Wird ausgeführt", "En progreso");
         Language.InitControl(chkIsInstalled, "Installiert", "Instalado");
         Language.InitControl(btnQuit, "Beenden (NVDA+Q)", "Salir (NVDA+Q)");
         Language.InitControl(lblInstalledExe, "Datei", "Archivo");
         Language.InitControl(lblInstalledVersion, "Version", "Versión");
         Language.InitControl(btnInstalledStart, "Starten", "Iniciar");
         Language.InitControl(lblPortable, "Portable Version", "Versión portátil");
         Language.InitControl(lblPortableExe, "Datei", "Archivo");
         Language.InitControl(lblPortableVersion, "Version", "Versión ");
         Language.InitControl(btnPortableStart, "Starten", "Iniciar");
         Language.InitControl(lblTesting, "Test der Tasten", "Prueba los botones");
         Language.InitControl(lnkDocumentation, "Wie verbinde ich mich mit NVDA", "¿Cómo me conecto a NVDA?");
         Language.InitControl(lblLastTestedNVDAVersion, "Zuletzt getestete NVDA-Version (2022.1.0)", "Última versión probada de NVDA (2022.1.0)");
         Language.InitControl(lblNumCells, "Anzahl der Text-Zeichen (20,32,40,...)", "Número de caracteres de texto (20,32,40,...)");
         Language.InitControl(btnCreateAddOn, "Erweiterung (AddOn) erstellen", "Crear extensión (AddOn)");
         Program.RefreshControl(txtNumCells, Program.VirtualDevice.CellCountX.ToString());
      }

      #endregion


      #region Events

      private void Page_Load(object sender, EventArgs e)
      {
                  
      }

      #endregion


      #region Timer

      /// <summary>
      /// Sync the Windows Controls with the Application Values
      /// </summary>
      public void Timer_Tick()
      {
         // While the page is hidden, no files or processes are checked. The controls catch up on
         // the first tick after the page is shown again.
         if (!this.Visible) return;

         NVDAApllication NVDA = Program.NVDA;

         // IsInstalled and IsRunning are read once, so every control in this tick shows the same
         // snapshot even if NVDA starts or stops partway through the update.
         bool isInstalled = NVDA.IsInstalled;
         bool isRunning = NVDA.IsRunning;

         Program.RefreshControl(txtInstalledExe, NVDA.InstalledExe.FullName);
         imgInstalledExe.Checked = (NVDA.InstalledExe.Exists);
         Program.RefreshControl(txtInstalledVersion, NVDA.InstalledVersion);

         Program.RefreshControl(txtPortableExe, NVDA.PortableExe.FullName);
         imgPortableExe.Checked = (NVDA.PortableExe.Exists);
         Program.RefreshControl(txtPortableVersion, NVDA.PortableVersion);

         Program.RefreshControl(chkIsInstalled, isInstalled);         
         Program.RefreshControl(chkIsRunning, isRunning);
         Program.RefreshControl(btnQuit, isRunning);
         // A start button is enabled only when NVDA is not running and that executable exists. For
         // example, when NVDA is not running and the portable exe is missing, btnPortableStart
         // stays disabled while btnInstalledStart can still be enabled.
         Program.RefreshControl(btnInstalledStart, !isRunning && NVDA.InstalledExe.Exists);
         Program.RefreshControl(btnPortableStart, !isRunning && NVDA.PortableExe.Exists);

         // Building the add-on is offered only while NVDA is running.
         Program.RefreshControl(btnCreateAddOn, isRunning);
      }

      #endregion


      #region	Buttons

      /// <summary>
      /// One click handler serves the two start buttons and the quit button and tells them apart by
      /// comparing sender. Any exception from starting or closing is shown as a message box instead
      /// of escaping the event.
      /// </summary>
      private void btn_Click(object sender, EventArgs e)
      {
         try
         {
            if (sender == btnInstalledStart)
               Program.NVDA.StartInstalled();
            else if (sender == btnPortableStart)
               Program.NVDA.StartPortable();
            else if (sender == btnQuit)
               Program.NVDA.Close();
         }
         catch (Exception ex)
         {
            MessageBox.Show(ex.Message);
         }
      }

      private void lnkDocumentation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         Program.OpenLink("https://downloads.example/ZALBEVIO/NVDA/");
      }


      private void btnSend_Click(object sender, EventArgs e)
      {
         // The scroll buttons send a raw four-byte payload with a route identifier. The date/time
         // and GUI buttons send named NVDA commands with three further byte arguments. A sender
         // that matches none of the four does nothing.
         if (sender == btnSendScrollBack)
            Program.VirtualDevice.TcpIpListener.Clients.SendNVDAGesture(TcpIpClientRouteIdentifier.ZALBEVIO, new byte[] { 1, 255, 255, 255 });
         else if (sender == btnSendScrollForward)
            Program.VirtualDevice.TcpIpListener.Clients.SendNVDAGesture(TcpIpClientRouteIdentifier.ZALBEVIO, new byte[] { 2, 255, 255, 255 });
         else if (sender == btnSendSayDateTime)
            Program.VirtualDevice.TcpIpListener.Clients.SendNVDAGesture(NVDACommands.SayDateTime, 255, 255, 255);
         else if (sender == btnSendShowGui)
            Program.VirtualDevice.TcpIpListener.Clients.SendNVDAGesture(NVDACommands.ShowGui, 255, 255, 255);
      }

      #endregion

      #region Add-On

      private void btnCreateAddOn_Click(object sender, EventArgs e)
      {
         // The version is checked first, then the cell count, and the handler stops at the first
         // failure, so only one message is shown.
         string lastTestedNVDAVersion = txtLastTestedNVDAVersion.Text;

         if (!IsValidVersion3(lastTestedNVDAVersion))
         {
            MessageBox.Show(Language.Format3("Invalid version number", "Ungültige Versionsnummer", "Número de versión no válido"));
            return;
         }
         else if (!IsValidNumCells(txtNumCells.Text))
         {
            MessageBox.Show(Language.Format3("Invalid number of cells", "Ungültige der Text-Zeichen", "Número de caracteres de texto no válido"));
            return;
         }
         else
         {
            // The TryParse result is not checked because IsValidNumCells has already accepted the
            // same text.
            int.TryParse(txtNumCells.Text, out int numCells);
            // GetTempPath ends in a directory separator, so plain concatenation gives a full file
            // path inside the user's temp folder.
            string addOn = string.Format("{0}ZALBEVIO.nvda-addon", Path.GetTempPath());

            try
            {
               NVDAApllication.CreateAddOn(addOn, lastTestedNVDAVersion, numCells);

               ProcessStartInfo startInfo = new ProcessStartInfo();
               // The open verb makes the shell pass the file to whatever program is registered for
               // its extension instead of running it directly.
               startInfo.Verb = "open";
               startInfo.FileName = addOn;
               Process process = Process.Start(startInfo);
               // Process.Start can return null when no new process is started, hence the
               // null-conditional. WaitForExit blocks the UI thread for up to 60000 ms.
               process?.WaitForExit(60000); // wait max 60 sec               
            }
            catch (Exception exception)
            {
               MessageBox.Show(exception.Message);
            }
         }
      }

      /// <summary>
      /// Accepts exactly three dot-separated integers, each from 0 to 9999. For example, "12.3.4"
      /// splits into three parts that all parse, so it passes. "12.3" fails the length check, and
      /// "12.-1.4" parses -1 and fails the range check.
      /// </summary>
      private bool IsValidVersion3(string text)
      {
         if (text == null) return false;
         string[] values = text.Split('.');
         if (values.Length != 3) return false;

         for (int i = 0; i < 3; i++)
         {
            if (!int.TryParse(values[i], out int value)) return false;
            if (value < 0) return false;
            if (value > 9999) return false;
         }
         return true;
      }

      /// <summary>
      /// Accepts an integer from 1 to 120. For example, "40" passes, "0" and "121" fail the range
      /// checks, and an empty box fails to parse. The designer sets MaxLength to 3, so typed input
      /// is at most three characters.
      /// </summary>
      private bool IsValidNumCells(string text)
      {
         if (text == null) return false;
         if (!int.TryParse(text, out int value)) return false;
         if (value < 1) return false;
         if (value > 120) return false;
         return true;
      }

      #endregion

      #region Main Form

      /// <summary> 
      /// Verwendete Ressourcen bereinigen.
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
      /// Both start buttons and Quit start out disabled and stay that way until Timer_Tick enables
      /// them. btn_Click handles the start and quit buttons, and btnSend_Click handles the four
      /// test buttons.
      /// </summary>
      private void InitializeComponent()
      {
         btnPortableStart = new System.Windows.Forms.Button();
         lnkDocumentation = new System.Windows.Forms.LinkLabel();
         txtInstalledExe = new System.Windows.Forms.TextBox();
         lblInstalledExe = new System.Windows.Forms.Label();
         txtPortableExe = new System.Windows.Forms.TextBox();
         lblPortable = new System.Windows.Forms.Label();
         txtPortableVersion = new System.Windows.Forms.TextBox();
         lblInstalledVersion = new System.Windows.Forms.Label();
         txtInstalledVersion = new System.Windows.Forms.TextBox();
         btnInstalledStart = new System.Windows.Forms.Button();
         lblPortableVersion = new System.Windows.Forms.Label();
         lblPortableExe = new System.Windows.Forms.Label();
         btnQuit = new System.Windows.Forms.Button();
         btnSendScrollBack = new System.Windows.Forms.Button();
         btnSendScrollForward = new System.Windows.Forms.Button();
         btnCreateAddOn = new System.Windows.Forms.Button();
         lblTesting = new System.Windows.Forms.Label();
         btnSendShowGui = new System.Windows.Forms.Button();
         btnSendSayDateTime = new System.Windows.Forms.Button();
         lblLastTestedNVDAVersion = new System.Windows.Forms.Label();
         txtLastTestedNVDAVersion = new System.Windows.Forms.TextBox();
         lblNumCells = new System.Windows.Forms.Label();
         txtNumCells = new System.Windows.Forms.TextBox();
         chkIsInstalled = new CheckImage();
         chkIsRunning = new CheckImage();
         imgPortableExe = new CheckImage();
         imgInstalledExe = new CheckImage();
         SuspendLayout();
         // 
         // btnPortableStart
         // 
         this.btnPortableStart.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
         this.btnPortableStart.Enabled = false;
         this.btnPortableStart.Location = new System.Drawing.Point(859, 141);
         this.btnPortableStart.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
         this.btnPortableStart.Name = "btnPortableStart";
         this.btnPortableStart.Size = new System.Drawing.Size(120, 23);
         this.btnPortableStart.TabIndex = 24;
         this.btnPortableStart.Text = "Start";
         this.btnPortableStart.UseVisualStyleBackColor = true;
         this.btnPortableStart.Click += new System.EventHandler(this.btn_Click);
         // 
         // lnkDocumentation
         // 
         this.lnkDocumentation.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.lnkDocumentation.Location = new System.Drawing.Point(53, 205);
         this.lnkDocumentation.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
         this.lnkDocumentation.Name = "lnkDocumentation";
         this.lnkDocumentation.Size = new System.Drawing.Size(250, 23);
         this.lnkDocumentation.TabIndex = 200;
         this.lnkDocumentation.TabStop = true;
         this.lnkDocumentation.Text = "How to connect with NVDA";
         this.lnkDocumentation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.lnkDocumentation.VisitedLinkColor = System.Drawing.Color.Blue;
         this.lnkDocumentation.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDocumentation_LinkClicked);
         // 
         // txtInstalledExe
         // 
         this.txtInstalledExe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
         this.txtInstalledExe.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.txtInstalledExe.Location = new System.Drawing.Point(56, 52);
         this.txtInstalledExe.Name = "txtInstalledExe";
         this.txtInstalledExe.ReadOnly = true;
         this.txtInstalledExe.Size = new System.Drawing.Size(774, 20);
         this.txtInstalledExe.TabIndex = 11;
         this.txtInstalledExe.WordWrap = false;
         // 
         // lblInstalledExe
         // 
         this.lblInstalledExe.Location = new System.Drawing.Point(0, 52);
         this.lblInstalledExe.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
         this.lblInstalledExe.Name = "lblInstalledExe";
         this.lblInstalledExe.Size = new System.Drawing.Size(50, 20);
         this.lblInstalledExe.TabIndex = 10;
         this.lblInstalledExe.Text = "File";
         this.lblInstalledExe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // txtPortableExe
         // 
         this.txtPortableExe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
         this.txtPortableExe.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.txtPortableExe.Location = new System.Drawing.Point(53, 141);
         this.txtPortableExe.Name = "txtPortableExe";
         this.txtPortableExe.ReadOnly = true;
         this.txtPortableExe.Size = new System.Drawing.Size(774, 20);
         this.txtPortableExe.TabIndex = 22;
         this.txtPortableExe.WordWrap = false;
         // 
         // lblPortable
         // 
         this.lblPortable.Location = new System.Drawing.Point(53, 116);
         this.lblPortable.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
         this.lblPortable.Name = "lblPortable";
         this.lblPortable.Size = new System.Drawing.Size(120, 20);
         this.lblPortable.TabIndex = 20;
         this.lblPortable.Text = "Portable version";
         this.lblPortable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // txtPortableVersion
         // 
         this.txtPortableVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
         this.txtPortableVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.txtPortableVersion.Location = new System.Drawing.Point(53, 167);
         this.txtPortableVersion.Name = "txtPortableVersion";
         this.txtPortableVersion.ReadOnly = true;
         this.txtPortableVersion.Size = new System.Drawing.Size(774, 20);
         this.txtPortableVersion.TabIndex = 26;
         this.txtPortableVersion.WordWrap = false;
         // 
         // lblInstalledVersion
         // 
         this.lblInstalledVersion.Location = new System.Drawing.Point(0, 78);
         this.lblInstalledVersion.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
         this.lblInstalledVersion.Name = "lblInstalledVersion";
         this.lblInstalledVersion.Size = new System.Drawing.Size(50, 20);
         this.lblInstalledVersion.TabIndex = 14;
         this.lblInstalledVersion.Text = "Version";
         this.lblInstalledVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // txtInstalledVersion
         // 
         this.txtInstalledVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
         this.txtInstalledVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.txtInstalledVersion.Location = new System.Drawing.Point(56, 78);
         this.txtInstalledVersion.Name = "txtInstalledVersion";
         this.txtInstalledVersion.ReadOnly = true;
         this.txtInstalledVersion.Size = new System.Drawing.Size(774, 20);
         this.txtInstalledVersion.TabIndex = 15;
         this.txtInstalledVersion.WordWrap = false;
         // 
         // btnInstalledStart
         // 
         this.btnInstalledStart.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
         this.btnInstalledStart.Enabled = false;
         this.btnInstalledStart.Location = new System.Drawing.Point(862, 52);
         this.btnInstalledStart.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
         this.btnInstalledStart.Name = "btnInstalledStart";
         this.btnInstalledStart.Size = new System.Drawing.Size(120, 23);
         this.btnInstalledStart.TabIndex = 13;
         this.btnInstalledStart.Text = "Start";
         this.btnInstalledStart.UseVisualStyleBackColor = true;
         this.btnInstalledStart.Click += new System.EventHandler(this.btn_Click);
         // 
         // lblPortableVersion
         // 
         this.lblPortableVersion.Location = new System.Drawing.Point(-3, 167);
         this.lblPortableVersion.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
         this.lblPortableVersion.Name = "lblPortableVersion";
         this.lblPortableVersion.Size = new System.Drawing.Size(50, 20);
         this.lblPortableVersion.TabIndex = 25;
         this.lblPortableVersion.Text = "Version";
         this.lblPortableVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // lblPortableExe
         // 
         this.lblPortableExe.Location = new System.Drawing.Point(-3, 141);
         this.lblPortableExe.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
         this.lblPortableExe.Name = "lblPortableExe";
         this.lblPortableExe.Size = new System.Drawing.Size(50, 20);
         this.lblPortableExe.TabIndex = 21;
         this.lblPortableExe.Text = "File";
         this.lblPortableExe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // btnQuit
         // 
         this.btnQuit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
         this.btnQuit.Enabled = false;
         this.btnQuit.Location = new System.Drawing.Point(862, 0);
         this.btnQuit.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
         this.btnQuit.Name = "btnQuit";
         this.btnQuit.Size = new System.Drawing.Size(120, 23);
         this.btnQuit.TabIndex = 2;
         this.btnQuit.Text = "Quit (NVDA+Q)";
         this.btnQuit.UseVisualStyleBackColor = true;
         this.btnQuit.Click += new System.EventHandler(this.btn_Click);
         // 
         // btnSendScrollBack
         // 
         this.btnSendScrollBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.btnSendScrollBack.Location = new System.Drawing.Point(624, 234);
         this.btnSendScrollBack.Margin = new System.Windows.Forms.Padding(3, 15, 0, 3);
         this.btnSendScrollBack.Name = "btnSendScrollBack";
         this.btnSendScrollBack.Size = new System.Drawing.Size(100, 23);
         this.btnSendScrollBack.TabIndex = 103;
         this.btnSendScrollBack.Text = "Scroll back";
         this.btnSendScrollBack.UseVisualStyleBackColor = true;
         this.btnSendScrollBack.Click += new System.EventHandler(this.btnSend_Click);
         // 
         // btnSendScrollForward
         // 
         this.btnSendScrollForward.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.btnSendScrollForward.Location = new System.Drawing.Point(727, 234);
         this.btnSendScrollForward.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
         this.btnSendScrollForward.Name = "btnSendScrollForward";
         this.btnSendScrollForward.Size = new System.Drawing.Size(100, 23);
         this.btnSendScrollForward.TabIndex = 104;
         this.btnSendScrollForward.Text = "Scroll forward";
         this.btnSendScrollForward.UseVisualStyleBackColor = true;
         this.btnSendScrollForward.Click += new System.EventHandler(this.btnSend_Click);
         // 
         // btnCreateAddOn
         // 
         this.btnCreateAddOn.Location = new System.Drawing.Point(53, 292);
         this.btnCreateAddOn.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
         this.btnCreateAddOn.Name = "btnCreateAddOn";
         this.btnCreateAddOn.Size = new System.Drawing.Size(300, 23);
         this.btnCreateAddOn.TabIndex = 204;
         this.btnCreateAddOn.Text = "Create Add-On and install";
         this.btnCreateAddOn.UseVisualStyleBackColor = true;
         this.btnCreateAddOn.Click += new System.EventHandler(this.btnCreateAddOn_Click);
         // 
         // lblTesting
         // 
         this.lblTesting.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
         this.lblTesting.Location = new System.Drawing.Point(624, 208);
         this.lblTesting.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
         this.lblTesting.Name = "lblTesting";
         this.lblTesting.Size = new System.Drawing.Size(203, 20);
         this.lblTesting.TabIndex = 106;
         this.lblTesting.Text = "Test keys:";
         this.lblTesting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // btnSendShowGui
         // 
         this.btnSendShowGui.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.btnSendShowGui.Location = new System.Drawing.Point(624, 292);
         this.btnSendShowGui.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
         this.btnSendShowGui.Name = "btnSendShowGui";
         this.btnSendShowGui.Size = new System.Drawing.Size(100, 23);
         this.btnSendShowGui.TabIndex = 107;
         this.btnSendShowGui.Text = "Show Gui";
         this.btnSendShowGui.UseVisualStyleBackColor = true;
         this.btnSendShowGui.Click += new System.EventHandler(this.btnSend_Click);
         // 
         // btnSendSayDateTime
         // 
         this.btnSendSayDateTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.btnSendSayDateTime.Location = new System.Drawing.Point(624, 263);
         this.btnSendSayDateTime.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
         this.btnSendSayDateTime.Name = "btnSendSayDateTime";
         this.btnSendSayDateTime.Size = new System.Drawing.Size(100, 23);
         this.btnSendSayDateTime.TabIndex = 108;
         this.btnSendSayDateTime.Text = "DateTime";
         this.btnSendSayDateTime.UseVisualStyleBackColor = true;
         this.btnSendSayDateTime.Click += new System.EventHandler(this.btnSend_Click);
         // 
         // lblLastTestedNVDAVersion
         // 
         this.lblLastTestedNVDAVersion.Location = new System.Drawing.Point(53, 235);
         this.lblLastTestedNVDAVersion.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
         this.lblLastTestedNVDAVersion.Name = "lblLastTestedNVDAVersion";
         this.lblLastTestedNVDAVersion.Size = new System.Drawing.Size(219, 20);
         this.lblLastTestedNVDAVersion.TabIndex = 201;
         this.lblLastTestedNVDAVersion.Text = "Last tested NVDA version (2022.4.0)";
         this.lblLastTestedNVDAVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // txtLastTestedNVDAVersion
         // 
         this.txtLastTestedNVDAVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.txtLastTestedNVDAVersion.Location = new System.Drawing.Point(278, 237);
         this.txtLastTestedNVDAVersion.Name = "txtLastTestedNVDAVersion";
         this.txtLastTestedNVDAVersion.Size = new System.Drawing.Size(75, 20);
         this.txtLastTestedNVDAVersion.TabIndex = 202;
         this.txtLastTestedNVDAVersion.Text = "9999.9.9";
         this.txtLastTestedNVDAVersion.WordWrap = false;
         // 
         // lblNumCells
         // 
         this.lblNumCells.Location = new System.Drawing.Point(53, 264);
         this.lblNumCells.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
         this.lblNumCells.Name = "lblNumCells";
         this.lblNumCells.Size = new System.Drawing.Size(169, 20);
         this.lblNumCells.TabIndex = 205;
         this.lblNumCells.Text = "Number of cells (40)";
         this.lblNumCells.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // txtNumCells
         // 
         this.txtNumCells.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.txtNumCells.Location = new System.Drawing.Point(278, 266);
         this.txtNumCells.MaxLength = 3;
         this.txtNumCells.Name = "txtNumCells";
         this.txtNumCells.Size = new System.Drawing.Size(75, 20);
         this.txtNumCells.TabIndex = 206;
         this.txtNumCells.WordWrap = false;
         // 
         // chkIsInstalled
         // 
         chkIsInstalled.Checked = false;
         chkIsInstalled.Location = new System.Drawing.Point(56, 26);
         chkIsInstalled.Name = "chkIsInstalled";
         chkIsInstalled.Size = new System.Drawing.Size(150, 20);
         chkIsInstalled.TabIndex = 1;
         chkIsInstalled.Text = "Installed";
         // 
         // chkIsRunning
         // 
         chkIsRunning.Checked = false;
         chkIsRunning.Location = new System.Drawing.Point(56, 0);
         chkIsRunning.Name = "chkIsRunning";
         chkIsRunning.Size = new System.Drawing.Size(150, 20);
         chkIsRunning.TabIndex = 0;
         chkIsRunning.Text = "Running";
         // 
         // imgPortableExe
         // 
         imgPortableExe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         imgPortableExe.Checked = false;
         imgPortableExe.Location = new System.Drawing.Point(833, 141);
         imgPortableExe.Name = "imgPortableExe";
         imgPortableExe.Size = new System.Drawing.Size(20, 20);
         imgPortableExe.TabIndex = 23;
         imgPortableExe.Text = "";
         // 
         // imgInstalledExe
         // 
         imgInstalledExe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         imgInstalledExe.Checked = false;
         imgInstalledExe.Location = new System.Drawing.Point(836, 52);
         imgInstalledExe.Name = "imgInstalledExe";
         imgInstalledExe.Size = new System.Drawing.Size(20, 20);
         imgInstalledExe.TabIndex = 12;
         imgInstalledExe.Text = "";
         // 
         // PageNVDA
         // 
         AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         Controls.Add(lblNumCells);
         Controls.Add(txtNumCells);
         Controls.Add(lblLastTestedNVDAVersion);
         Controls.Add(txtLastTestedNVDAVersion);
         Controls.Add(btnSendShowGui);
         Controls.Add(btnSendSayDateTime);
         Controls.Add(lblTesting);
         Controls.Add(btnCreateAddOn);
         Controls.Add(chkIsInstalled);
         Controls.Add(chkIsRunning);
         Controls.Add(imgPortableExe);
         Controls.Add(imgInstalledExe);
         Controls.Add(btnQuit);
         Controls.Add(lblPortableVersion);
         Controls.Add(lblPortableExe);
         Controls.Add(btnInstalledStart);
         Controls.Add(txtPortableVersion);
         Controls.Add(lblInstalledVersion);
         Controls.Add(txtInstalledVersion);
         Controls.Add(txtPortableExe);
         Controls.Add(lblPortable);
         Controls.Add(lblInstalledExe);
         Controls.Add(txtInstalledExe);
         Controls.Add(lnkDocumentation);
         Controls.Add(btnSendScrollForward);
         Controls.Add(btnSendScrollBack);
         Controls.Add(btnPortableStart);
         Name = "PageNVDA";
         Size = new System.Drawing.Size(982, 336);
         Load += new System.EventHandler(Page_Load);
         ResumeLayout(false);
         PerformLayout();
      }

      #endregion

   }
}
