/*
 * Lets the user start and stop the TCP/IP listener of Program.VirtualDevice, choose whether it is
 * Local or Any, set its port, and see its clients in a grid. The constructor fills the type list
 * and port box, but only outside the Visual Studio designer. Timer_Tick must be called repeatedly
 * from outside. Each call copies the listener's type into the combo box, redraws the status
 * controls when the status has changed, and syncs the grid rows with the listener's client list.
 * The button and the combo box event handlers write the user's choices back to the listener.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;

#endregion

namespace Ralnetec.ZALBEVIO
{
    /* ########################################################################## */

    /// <summary>
    /// Seite für den TCP/IP-Listener und die verbundenen TCP/IP-Anwendungen
    /// </summary>
    public class PageTcpClients : System.Windows.Forms.UserControl
    {
        #region private|protected fields...

        /// <summary>
        /// Last listener status drawn by Timer_Tick. It starts as the enum's default value, so the
        /// first tick redraws the status controls only if the listener's status differs from that
        /// default.
        /// </summary>
        protected TcpIpListenerStatus _status;
	    private System.Windows.Forms.Label lblTcpIpListenerStatus;
	    private System.Windows.Forms.Button btnTcpIpListener;
	    private System.Windows.Forms.Label lblTcpIpListenerPort;
	    private System.Windows.Forms.TextBox txtListenerPort;
	    private System.Windows.Forms.ComboBox cboListenerType;
	    public DataGridView dgvTcpIpClients;
        private System.ComponentModel.IContainer components = null;

        #endregion

        /* ---------------------------------------------------------------------- */
        #region constructor/destructor...

        /// <summary>
        /// Konstruktor
        /// </summary>
        public PageTcpClients()
        {
            // Dieser Aufruf ist für den Windows Form-Designer erforderlich.
            InitializeComponent();

            // Runtime setup reads Program.VirtualDevice, so it is skipped when
            // Program.IsVisualStudio reports the designer.
            if (Program.IsVisualStudio())
                return;

            // Item order is a contract: index 0 means Local and index 1 means Any in Timer_Tick,
            // btnTcpIpListener_Click and cboListenerType_SelectedIndexChanged.
            cboListenerType.Items.Clear();
            cboListenerType.Items.Add("Local");
            cboListenerType.Items.Add("Any");
            Language.InitControl(cboListenerType.Items, 0, "Lokal", "Local");
            Language.InitControl(cboListenerType.Items, 1, "Jede", "Todos");
            Language.InitControl(lblTcpIpListenerPort, "Port:", "Puerto");
            // Setting Text raises txtListenerPort_TextChanged, which accepts it because the
            // listener's port is a number.
            txtListenerPort.Text = Program.VirtualDevice.TcpIpListener.ListenerPort.ToString();
        }

        #endregion

        /* ---------------------------------------------------------------------- */
        #region code...

        private void PageTcpClients_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Polling refresh for this page; each call reads the listener's type, status, port and
        /// clients.
        /// </summary>
        public void Timer_Tick()
        {
            // While the page is hidden the grid is not refreshed, so its rows can be stale until
            // the first visible tick.
            if (!Visible)
                return;

            int iIndex;
            if (Program.VirtualDevice.TcpIpListener.ListenerType == TcpIpListenerType.Local)
                iIndex = 0;
            else
                iIndex = 1;
            // The selection is left alone while the list is open, so the tick does not overwrite
            // what the user is picking. Setting SelectedIndex raises SelectedIndexChanged, which
            // writes the same type back to the listener.
            if (!cboListenerType.DroppedDown)
            {
                if (cboListenerType.SelectedIndex != iIndex)
                    cboListenerType.SelectedIndex = iIndex;
            }

            var status = Program.VirtualDevice.TcpIpListener.Status;
            // Controls are rewritten only on a status change, not on every tick.
            if (status != _status)
            {
                // Only Stopped enables the type and port controls and labels the button Start.
                // Starting, Running and Stopping lock them and show Stop.
                if (status == TcpIpListenerStatus.Stopped)
                {
                    lblTcpIpListenerStatus.Text = Language.Format3("Not activ", "Beendet", "Terminado");
                    btnTcpIpListener.Text = "Start";
                    cboListenerType.Enabled = true;
                    txtListenerPort.Enabled = true;
                }
                else if (status == TcpIpListenerStatus.Starting)
                {
                    lblTcpIpListenerStatus.Text = Language.Format3("starting...","Startet...","Aperturas");
                    btnTcpIpListener.Text = "Stop";
                    cboListenerType.Enabled = false;
                    txtListenerPort.Enabled = false;
                }
                else if (status == TcpIpListenerStatus.Running)
                {
                    lblTcpIpListenerStatus.Text = Language.Format3("Listening", "Wird ausgeführt", "En progreso");
                    btnTcpIpListener.Text = "Stop";
                    cboListenerType.Enabled = false;
                    txtListenerPort.Enabled = false;
                }
                else if (status == TcpIpListenerStatus.Stopping)
                {
                    lblTcpIpListenerStatus.Text = Language.Format3("stopping...", "Wird beendet...", "Terminará");
                    btnTcpIpListener.Text = "Stop";
                    cboListenerType.Enabled = false;
                    txtListenerPort.Enabled = false;
                }
                // The port is loaded after the page is built; show the one in use.
                txtListenerPort.Text = Program.VirtualDevice.TcpIpListener.ListenerPort.ToString();

                // Stores the drawn status so later ticks skip this block until the status changes
                // again.
                _status = status;
            }
            DateTime dtNow = DateTime.Now;
            // Any exception from the grid refresh is swallowed. A refresh that fails partway
            // leaves the grid partly updated until a later tick succeeds.
            try
            {
                RefreshTcpIpClientsGridView(dtNow);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Mark and sweep: every row of a current client gets the same timestamp, then every row
        /// with another timestamp is removed. For example, if tick t sees clients A and B, a row
        /// left over for C still carries an earlier time and is deleted.
        /// </summary>
        protected void RefreshTcpIpClientsGridView(DateTime timestamp)
        {
            // hole Gitter
            DataGridView dgv = dgvTcpIpClients;

            // einmalig einrichten wenn noch keine Spalten vorhanden sind
            if (dgv.Columns.Count == 0)
            {
                // Builds the columns only on the first call. Their indexes must match the Cells
                // indexes used in the update loop.
                dgv.Columns.Clear();
                // Column 0 holds the TcpIpClient object itself, and FindRow uses it as the key to
                // match rows to clients.
                dgv.AddColumn(0,new DataGridViewTextBoxColumn(), typeof(TcpIpClient), "TcpIp client", "TCP/IP Anwendung","Aplicación TCP / IP", 0, false, true, "", DataGridViewAutoSizeColumnMode.NotSet, DataGridViewContentAlignment.MiddleLeft, DataGridViewContentAlignment.MiddleLeft, false, false);
                dgv.AddColumn(1,new DataGridViewTextBoxColumn(), typeof(string), "Endpoint", "Endpunkt", "Punto de conexión", 150, true, true, "", DataGridViewAutoSizeColumnMode.NotSet, DataGridViewContentAlignment.MiddleLeft, DataGridViewContentAlignment.MiddleLeft, false, false);
                dgv.AddColumn(2, new DataGridViewTextBoxColumn(), typeof(string), "Status", "Status", "Estatus", 100, true, true, "", DataGridViewAutoSizeColumnMode.NotSet, DataGridViewContentAlignment.MiddleLeft, DataGridViewContentAlignment.MiddleLeft, false, false);
                dgv.AddColumn(3, new DataGridViewTextBoxColumn(), typeof(DateTime), "Last request", "Letzter Kontakt", "Último contacto", 300, true, true, "", DataGridViewAutoSizeColumnMode.NotSet, DataGridViewContentAlignment.MiddleLeft, DataGridViewContentAlignment.MiddleLeft, false, false);
                dgv.AddColumn(4, new DataGridViewTextBoxColumn(), typeof(long), "Sent", "Gesendet", "Enviado", 100, true, true, "", DataGridViewAutoSizeColumnMode.NotSet, DataGridViewContentAlignment.MiddleLeft, DataGridViewContentAlignment.MiddleLeft, false, false);
                dgv.AddColumn(5, new DataGridViewTextBoxColumn(), typeof(long), "Received", "Empfangen", "Recibido", 100, true, true, "", DataGridViewAutoSizeColumnMode.NotSet, DataGridViewContentAlignment.MiddleLeft, DataGridViewContentAlignment.MiddleLeft, false, false);
                dgv.AddColumn(6, new DataGridViewTextBoxColumn(), typeof(TcpIpClientRouteIdentifier), "Identifier", "Kennung", "Identificación", 80, true, true, "", DataGridViewAutoSizeColumnMode.NotSet, DataGridViewContentAlignment.MiddleLeft, DataGridViewContentAlignment.MiddleLeft, false, false);
                dgv.AddColumn(7, new DataGridViewTextBoxColumn(), typeof(string), "Notificationmask", "Benachrichtigungen", "Notificaciones", 80, true, true, "", DataGridViewAutoSizeColumnMode.NotSet, DataGridViewContentAlignment.MiddleLeft, DataGridViewContentAlignment.MiddleLeft, false, false);

                // Spaltenköpfe übersetzen
                Language.ChangeControls();

                // zuletzt gespeicherte Anordnung und Breite der Spalten wieder herstellen
                Program.Settings.LoadDataGridViewTcpIpClients(dgv);
            }

            // aktualisiere die Zeilen
            foreach (TcpIpClient client in Program.VirtualDevice.TcpIpListener.Clients)
            {
                var found = dgv.FindRow(client);        // suche Zeile anhand der TCP/IP-Anwendung (Zelle 0)
                if (found == null)
                {
                    // A new row is a TimestampDataGridViewRow. The sweep below casts every row to
                    // that type.
                    found = new TimestampDataGridViewRow();
                    found.CreateCells(dgv, client);
                    dgv.Rows.Add(found);
                    // The client is stored in cell 0 after the row is added, so FindRow finds this
                    // row on later ticks.
                    found.Cells[0].Value = client;
                }
                // Marks the row as seen in this pass. It then survives the sweep.
                found.Timestamp = timestamp;

                // Every displayed column is refreshed on each tick from the client's current
                // values.
                dgv.UpdateCell(found.Cells[1], client.EndPoint);
                if (client.IsConnected)
                {
                    dgv.UpdateCell(found.Cells[2], Language.TextConnected);
                }
                else
                {
                    dgv.UpdateCell(found.Cells[2], Language.TextNotConnected);
                }
                dgv.UpdateCell(found.Cells[3], client.LastContact);
                dgv.UpdateCell(found.Cells[4], client.BytesSent);
                dgv.UpdateCell(found.Cells[5], client.BytesReceived);
                dgv.UpdateCell(found.Cells[6], client.Identifier);
                dgv.UpdateCell(found.Cells[7], client.NotificationsMask);
            }
            // Runs backwards because removing a row shifts the indexes of the rows after it.
            // AllowUserToAddRows is false, so no placeholder row breaks the cast.
            for (int iRow = dgv.Rows.Count - 1; iRow >= 0; iRow--)
            {
                var row = (TimestampDataGridViewRow)dgv.Rows[iRow];
                // Exact comparison with this tick's value: only rows skipped by the loop above
                // have a different timestamp.
                if (row.Timestamp != timestamp)
                {
                    dgv.Rows.Remove(row);
                }
            }
        }

        #endregion

        #region Event-Handler...

        /// <summary>
        /// Starts the listener only from Stopped. In Starting, Running or Stopping the same button
        /// calls Stop.
        /// </summary>
        private void btnTcpIpListener_Click(object sender, EventArgs e)
        {
            if (Program.VirtualDevice.TcpIpListener.Status == TcpIpListenerStatus.Stopped)
            {
                // With no selection (-1) the listener type stays unchanged.
                int iIndex = cboListenerType.SelectedIndex;
                if (iIndex == 0)
                    Program.VirtualDevice.TcpIpListener.ListenerType = TcpIpListenerType.Local;
                else if (iIndex == 1)
                    Program.VirtualDevice.TcpIpListener.ListenerType = TcpIpListenerType.Any;
                int iPort;
                // Text that does not parse leaves the listener's port unchanged.
                if (int.TryParse(txtListenerPort.Text, out iPort))
                {
                    Program.VirtualDevice.TcpIpListener.ListenerPort = iPort;
                }
                Program.VirtualDevice.TcpIpListener.Start();
            }
            else
            {
                Program.VirtualDevice.TcpIpListener.Stop();
            }
        }

        /// <summary>
        /// Non-numeric or empty text is replaced with the listener's current port. The assignment
        /// raises this handler again, and that second call then parses.
        /// </summary>
        private void txtListenerPort_TextChanged(object sender, EventArgs e)
        {
            int iTmp;
            if (!int.TryParse(txtListenerPort.Text, out iTmp))
            {
                txtListenerPort.Text = Program.VirtualDevice.TcpIpListener.ListenerPort.ToString();
            }
        }

        /// <summary>
        /// The type goes to the listener as soon as the selection changes, including changes made
        /// by Timer_Tick. Index -1 changes nothing.
        /// </summary>
        private void cboListenerType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboListenerType.SelectedIndex == 0)
                Program.VirtualDevice.TcpIpListener.ListenerType = TcpIpListenerType.Local;
            else if (cboListenerType.SelectedIndex == 1)
                Program.VirtualDevice.TcpIpListener.ListenerType = TcpIpListenerType.Any;
        }

	    #endregion

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Owned components are released only for an explicit Dispose, not during finalization.
            if( disposing )
            {
                if (components != null) 
                    {
                        components.Dispose();
                    }
            }
            // Always runs, so the base class releases its own resources in both paths.
            base.Dispose( disposing );
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
			this.lblTcpIpListenerStatus = new System.Windows.Forms.Label();
			this.btnTcpIpListener = new System.Windows.Forms.Button();
			this.lblTcpIpListenerPort = new System.Windows.Forms.Label();
			this.txtListenerPort = new System.Windows.Forms.TextBox();
			this.cboListenerType = new System.Windows.Forms.ComboBox();
			this.dgvTcpIpClients = new DataGridView();
			((System.ComponentModel.ISupportInitialize)(this.dgvTcpIpClients)).BeginInit();
			this.SuspendLayout();
			// 
			// lblTcpIpListenerStatus
			// 
			this.lblTcpIpListenerStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblTcpIpListenerStatus.Location = new System.Drawing.Point(269, 0);
			this.lblTcpIpListenerStatus.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
			this.lblTcpIpListenerStatus.Name = "lblTcpIpListenerStatus";
			this.lblTcpIpListenerStatus.Size = new System.Drawing.Size(456, 21);
			this.lblTcpIpListenerStatus.TabIndex = 4;
			this.lblTcpIpListenerStatus.Text = "Port:";
			this.lblTcpIpListenerStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnTcpIpListener
			// 
			this.btnTcpIpListener.Location = new System.Drawing.Point(0, 0);
			this.btnTcpIpListener.Name = "btnTcpIpListener";
			this.btnTcpIpListener.Size = new System.Drawing.Size(75, 23);
			this.btnTcpIpListener.TabIndex = 0;
			this.btnTcpIpListener.Text = "Start";
			this.btnTcpIpListener.UseVisualStyleBackColor = true;
			this.btnTcpIpListener.Click += new System.EventHandler(this.btnTcpIpListener_Click);
			// 
			// lblTcpIpListenerPort
			// 
			this.lblTcpIpListenerPort.Location = new System.Drawing.Point(180, 0);
			this.lblTcpIpListenerPort.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
			this.lblTcpIpListenerPort.Name = "lblTcpIpListenerPort";
			this.lblTcpIpListenerPort.Size = new System.Drawing.Size(30, 21);
			this.lblTcpIpListenerPort.TabIndex = 2;
			this.lblTcpIpListenerPort.Text = "Port:";
			this.lblTcpIpListenerPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtListenerPort
			// 
			this.txtListenerPort.Location = new System.Drawing.Point(216, 0);
			this.txtListenerPort.MaxLength = 5;
			this.txtListenerPort.Name = "txtListenerPort";
			this.txtListenerPort.Size = new System.Drawing.Size(40, 20);
			this.txtListenerPort.TabIndex = 3;
			this.txtListenerPort.Text = "2017";
			this.txtListenerPort.WordWrap = false;
			this.txtListenerPort.TextChanged += new System.EventHandler(this.txtListenerPort_TextChanged);
			// 
			// cboListenerType
			// 
			this.cboListenerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboListenerType.FormattingEnabled = true;
			this.cboListenerType.Location = new System.Drawing.Point(81, 2);
			this.cboListenerType.Name = "cboListenerType";
			this.cboListenerType.Size = new System.Drawing.Size(86, 21);
			this.cboListenerType.TabIndex = 1;
			this.cboListenerType.SelectedIndexChanged += new System.EventHandler(this.cboListenerType_SelectedIndexChanged);
			// 
			// dgvTcpIpClients
			// 
			this.dgvTcpIpClients.AllowUserToAddRows = false;
			this.dgvTcpIpClients.AllowUserToDeleteRows = false;
			this.dgvTcpIpClients.AllowUserToOrderColumns = true;
			this.dgvTcpIpClients.AllowUserToResizeRows = false;
			this.dgvTcpIpClients.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dgvTcpIpClients.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dgvTcpIpClients.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvTcpIpClients.Location = new System.Drawing.Point(0, 26);
			this.dgvTcpIpClients.MultiSelect = false;
			this.dgvTcpIpClients.Name = "dgvTcpIpClients";
			this.dgvTcpIpClients.RowHeadersVisible = false;
			this.dgvTcpIpClients.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvTcpIpClients.ShowContextMenu = true;
			this.dgvTcpIpClients.ShowContextMenuColumnsDialog = true;
			this.dgvTcpIpClients.ShowContextMenuColumnsVisible = true;
			this.dgvTcpIpClients.ShowContextMenuTextCopy = true;
			this.dgvTcpIpClients.Size = new System.Drawing.Size(1071, 146);
			this.dgvTcpIpClients.Sortable = true;
			this.dgvTcpIpClients.TabIndex = 5;
			// 
			// PageTcpClients
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lblTcpIpListenerStatus);
			this.Controls.Add(this.btnTcpIpListener);
			this.Controls.Add(this.lblTcpIpListenerPort);
			this.Controls.Add(this.txtListenerPort);
			this.Controls.Add(this.cboListenerType);
			this.Controls.Add(this.dgvTcpIpClients);
			this.Name = "PageTcpClients";
			this.Size = new System.Drawing.Size(1071, 172);
			this.Load += new System.EventHandler(this.PageTcpClients_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgvTcpIpClients)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        #endregion

        #endregion
    }

    /* ########################################################################## */
}
