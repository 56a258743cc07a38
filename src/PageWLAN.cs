/*
 * Shows the wireless networks held in the shared Program.WLANs collection in a grid and lets the
 * user start a scan, open a connection dialog for a network, or delete its saved profile.
 * Timer_Tick is called from outside the control. It builds the grid columns once, then adds,
 * updates and prunes rows: every row visited in a pass is stamped with the same timestamp, and
 * rows carrying any other stamp are removed. The collection's latest notification message is shown
 * in a label and cleared about three seconds after it stops changing. Click handlers read the
 * network object back from the row's first cell.
 */
using System;
using System.Windows.Forms;

namespace Ralnetec.ZALBEVIO
{
  public class PageWLAN : UserControl
  {
    public DataGridView dgvWLANs;
    private System.Windows.Forms.Button btnRefresh;
    private System.Windows.Forms.Label lblLastNotificationMessage;
    /// <summary>
    /// Designer container that Dispose releases; InitializeComponent never assigns it, so it stays
    /// null here.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    public PageWLAN()
    {
      InitializeComponent();

      // When this returns early, the label keeps its designer text "..." and the button is not
      // localized.
      if (Program.IsVisualStudio()) return;

      // Clears the designer placeholder so the label stays empty until a notification arrives.
      lblLastNotificationMessage.Text  = null;

      // The designer sets the English caption "Refresh"; this supplies the German and Spanish
      // captions.
      Language.InitControl(btnRefresh, "Aktualisieren", "Actualización");
    }

    #region Control

    private void Page_Load(object sender, EventArgs e)
    {

    }

    #endregion // Control

    /// <summary>
    /// Creates the shared collection on first use. If no other code sets Program.WLANs, Timer_Tick
    /// does nothing until this button is clicked.
    /// </summary>
    private void btnRefresh_Click(object sender, EventArgs e)
    {
      if (Program.WLANs == null)
      {
        Program.WLANs = new WLAN.WlanCollection();
      }

      Program.WLANs.Search();
    }

    #region Timer

    /// <summary>
    /// Deadline after which the label is cleared. Setting it to DateTime.MaxValue after clearing
    /// keeps the label from being cleared again until a new message arrives.
    /// </summary>
    protected DateTime _lastNotificationMessageTimestamp;
    /// <summary>
    /// Last message seen. C# string == compares values, so a new message with the same text does
    /// not restart the three seconds.
    /// </summary>
    protected String _lastNotificationMessageText = null;

    public void Timer_Tick()
    {
      // Hidden pages skip all work, so the grid can be one tick stale when it is first shown.
      if (!Visible) return;

      if (Program.WLANs == null) return;

      var now = DateTime.Now;

      // One timestamp is shared by every row in this pass; the removal step compares against it.
      RefreshGridView(now);

      var message = Program.WLANs.LastNotificationMessage;
      
      // Example: message "A" appears at 10:00:00, so the label shows "A" with a deadline of
      // 10:00:03. The first tick after 10:00:03 that still sees "A" clears the label. A change
      // back to null counts as a change and clears the label at once.
      if (message != _lastNotificationMessageText)
      {
        _lastNotificationMessageTimestamp = DateTime.Now.AddSeconds(3);
        _lastNotificationMessageText = message;
        lblLastNotificationMessage.Text = message;
      }
      else
      {
        if (DateTime.Now > _lastNotificationMessageTimestamp)
        {
          lblLastNotificationMessage.Text = null;
          _lastNotificationMessageTimestamp = DateTime.MaxValue;          
        }
      }
    }

    #endregion // Timer

    #region DataGridView

    protected void RefreshGridView(DateTime timestamp)
    {
      DataGridView dataGridView = dgvWLANs;


      // Columns are built only while the grid has none. Their indexes must match the cell indexes
      // written below and the 14 and 15 checked in the click handler. The format strings, such as
      // "0 MHz", only affect how values are displayed.
      if (dataGridView.Columns.Count == 0)
      {
        dataGridView.Columns.Clear();
        dataGridView.AddColumn(0, new DataGridViewTextBoxColumn(), typeof(WLAN.Wlan), 
          "WLAN", "WLAN", "...", 0, false, true, "",
          DataGridViewAutoSizeColumnMode.NotSet, DataGridViewContentAlignment.MiddleLeft, DataGridViewContentAlignment.MiddleLeft, false, false);
        dataGridView.AddColumn(1, new DataGridViewTextBoxColumn(), typeof(String),
          "Name", "Name", "...", 150, true, true, "",
          DataGridViewAutoSizeColumnMode.NotSet, DataGridViewContentAlignment.MiddleLeft, DataGridViewContentAlignment.MiddleLeft, false, false);
        dataGridView.AddColumn(2, new DataGridViewTextBoxColumn(), typeof(String),
          "ID", "ID", "...", 150, true, true, "",
          DataGridViewAutoSizeColumnMode.NotSet, DataGridViewContentAlignment.MiddleLeft, DataGridViewContentAlignment.MiddleLeft, false, false);
        dataGridView.AddColumn(3, new DataGridViewTextBoxColumn(), typeof(String),
          "Frequency", "Frequenz", "...", 80, true, true, "0 MHz",
          DataGridViewAutoSizeColumnMode.NotSet, DataGridViewContentAlignment.MiddleLeft, DataGridViewContentAlignment.MiddleLeft, false, false);
        dataGridView.AddColumn(4, new DataGridViewTextBoxColumn(), typeof(int),
          "Channel", "Kanal", "...", 80, true, true, "",
          DataGridViewAutoSizeColumnMode.NotSet, DataGridViewContentAlignment.MiddleLeft, DataGridViewContentAlignment.MiddleLeft, false, false);
        dataGridView.AddColumn(5, new DataGridViewTextBoxColumn(), typeof(String),
          "RSSI", "RSSI", "...", 100, true, true, "0 dBm",
          DataGridViewAutoSizeColumnMode.NotSet, DataGridViewContentAlignment.MiddleLeft, DataGridViewContentAlignment.MiddleLeft, false, false);
        dataGridView.AddColumn(6, new DataGridViewTextBoxColumn(), typeof(DateTime), 
          "Timestap", "Zeit", "...", 100, true, true, "",
          DataGridViewAutoSizeColumnMode.NotSet, DataGridViewContentAlignment.MiddleLeft, DataGridViewContentAlignment.MiddleLeft, false, false);
        dataGridView.AddColumn(7, new DataGridViewCheckBoxColumn(), typeof(bool),
          "Privacy", "Geschützt", "...", 100, true, true, "",
          DataGridViewAutoSizeColumnMode.NotSet, DataGridViewContentAlignment.MiddleLeft, DataGridViewContentAlignment.MiddleLeft, false, false);
        dataGridView.AddColumn(8, new DataGridViewCheckBoxColumn(), typeof(bool),
          "Connected", "Verbunden", "...", 100, true, true, "",
          DataGridViewAutoSizeColumnMode.NotSet, DataGridViewContentAlignment.MiddleLeft, DataGridViewContentAlignment.MiddleLeft, false, false);
        dataGridView.AddColumn(9, new DataGridViewTextBoxColumn(), typeof(int),
          "Signal", "Signal", "...", 100, true, true, "0 \\%",
          DataGridViewAutoSizeColumnMode.NotSet, DataGridViewContentAlignment.MiddleLeft, DataGridViewContentAlignment.MiddleLeft, false, false);
        dataGridView.AddColumn(10, new DataGridViewCheckBoxColumn(), typeof(bool),
          "Has Profile", "Profil", "...", 100, true, true, "",
          DataGridViewAutoSizeColumnMode.NotSet, DataGridViewContentAlignment.MiddleLeft, DataGridViewContentAlignment.MiddleLeft, false, false);
        dataGridView.AddColumn(11, new DataGridViewTextBoxColumn(), typeof(String),
          "Authentication", "Verschlüsselung", "...", 150, true, true, "",
          DataGridViewAutoSizeColumnMode.NotSet, DataGridViewContentAlignment.MiddleLeft, DataGridViewContentAlignment.MiddleLeft, false, false);
        dataGridView.AddColumn(12, new DataGridViewTextBoxColumn(), typeof(String),
          "Password", "Kennwort", "...", 150, true, true, "",
          DataGridViewAutoSizeColumnMode.NotSet, DataGridViewContentAlignment.MiddleLeft, DataGridViewContentAlignment.MiddleLeft, false, false);
        dataGridView.AddColumn(13, new DataGridViewCheckBoxColumn(), typeof(bool),
          "Automatic Connect", "Automatisch verbinden", "...", 100, true, true, "",
          DataGridViewAutoSizeColumnMode.NotSet, DataGridViewContentAlignment.MiddleLeft, DataGridViewContentAlignment.MiddleLeft, false, false);
        dataGridView.AddColumn(14, new DataGridViewLinkColumn(), typeof(String),
          "", "", "...", 100, true, true, "",
          DataGridViewAutoSizeColumnMode.NotSet, DataGridViewContentAlignment.MiddleLeft, DataGridViewContentAlignment.MiddleLeft, false, false);
        dataGridView.AddColumn(15, new DataGridViewLinkColumn(), typeof(String),
          "", "", "...", 100, true, true, "",
          DataGridViewAutoSizeColumnMode.NotSet, DataGridViewContentAlignment.MiddleLeft, DataGridViewContentAlignment.MiddleLeft, false, false);
        // Called after all columns exist.
        Language.ChangeControls();
      }

      // Any exception ends this pass silently. The removal loop is then skipped as well, so stale
      // rows stay until a later pass completes.
      try
      {
        foreach (WLAN.Wlan wlan in Program.WLANs)
        {
          // When FindRow returns no row for this network, a new row is created.
          var row = dataGridView.FindRow(wlan);

          if (row == null)
          {
            // Every row must be of this type, because the removal loop casts each row to it to
            // read its stamp.
            row = new TimestampDataGridViewRow();
            row.CreateCells(dataGridView, new Object[] { wlan });

            dataGridView.Rows.Add(row);

            // Stores the network object in the first cell; the click handlers cast it back from
            // there.
            row.Cells[0].Value = wlan;
          }

          // Aktualisiert Timestamp. Zeilen mit altem Timestamp gehören zu WLANs, die nicht mehr
          // in der Liste sind, sie werden also gelöscht.
          row.Timestamp = timestamp;

          dataGridView.UpdateCell(row.Cells[1], wlan.Name);
          dataGridView.UpdateCell(row.Cells[2], wlan.Id);
          dataGridView.UpdateCell(row.Cells[3], wlan.Frequency);
          dataGridView.UpdateCell(row.Cells[4], wlan.Channel);
          dataGridView.UpdateCell(row.Cells[5], wlan.RSSI);
          dataGridView.UpdateCell(row.Cells[6], wlan.Timestamp);
          dataGridView.UpdateCell(row.Cells[7], wlan.Privacy);
          dataGridView.UpdateCell(row.Cells[8], wlan.Connected);
          dataGridView.UpdateCell(row.Cells[9], wlan.Signal);
          dataGridView.UpdateCell(row.Cells[10], wlan.HasProfil);
          dataGridView.UpdateCell(row.Cells[11], wlan.Authentication);
          dataGridView.UpdateCell(row.Cells[12], wlan.Password);
          dataGridView.UpdateCell(row.Cells[13], wlan.AutomaticConnect);

          // With a profile, column 14 opens properties and column 15 offers deletion. Without one,
          // column 14 offers "Add" and column 15 is blank.
          if (wlan.HasProfil)
          {
            dataGridView.UpdateCell(row.Cells[14], Language.Format3("Properties", "Eigenschaften", "Propiedades"));
            dataGridView.UpdateCell(row.Cells[15], Language.Format3("Don't save", "Nicht speichern", "No guardar"));
          }
          else
          {
            dataGridView.UpdateCell(row.Cells[14], Language.Format3("Add", "Hinzufügen", "Añadir"));
            dataGridView.UpdateCell(row.Cells[15], null);
          }
        }

        // Goes backwards so that removing row i does not shift rows not yet checked. With 3 rows
        // where row 1 is stale, rows 2, 1 and 0 are checked and only row 1 is removed.
        for (int i = dataGridView.Rows.Count - 1; i >= 0; i--)
        {
          var row = (TimestampDataGridViewRow) dataGridView.Rows[i];

          if (row.Timestamp != timestamp)
          {
            dataGridView.Rows.Remove(row);
          }
        }
      }
      catch (Exception)
      {
      }
    }

    private void dgvWLANs_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
    {
      // A row index of -1 is the column header.
      if (e.RowIndex == -1) return;

      var grid = (DataGridView)sender;

      // Rows only exist after RefreshGridView has run with a non-null Program.WLANs, so the
      // DeleteProfile call below has a collection.
      var wlan = (WLAN.Wlan) grid.Rows[e.RowIndex].Cells[0].Value;

      // ColumnIndex is the position in Columns, not the display order. User reordering, allowed by
      // AllowUserToOrderColumns, does not change which link each index means.
      if (e.ColumnIndex == 14)
        Edit(wlan);
      else if (e.ColumnIndex == 15)
        Program.WLANs.DeleteProfile(wlan);
    }

    private void dgvWLANs_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
      if (e.RowIndex == -1) return;

      var grid = (DataGridView)sender;

      var wlan = (WLAN.Wlan) grid.Rows[e.RowIndex].Cells[0].Value;

      Edit(wlan);
    }
    /// <summary>
    /// ShowDialog is modal and returns only after the user closes the dialog.
    /// </summary>
    private void Edit(WLAN.Wlan wlan)
    {
      var wlanConnectionDialog = new WLAN.WlanConnectionDialog();

      wlanConnectionDialog.wlan = wlan;

      wlanConnectionDialog.ShowDialog();
    }

    #endregion // DataGridView

    #region Component Designer generated code

    /// <summary>
    /// Releases the designer container before the base control is disposed.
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
    /// Places the button at the top left with the label to its right. The grid sits below at y 29
    /// and is anchored on all sides, so it grows with the page.
    /// </summary>
    private void InitializeComponent()
    {
      this.btnRefresh = new System.Windows.Forms.Button();
      this.dgvWLANs = new DataGridView();
      this.lblLastNotificationMessage = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.dgvWLANs)).BeginInit();
      this.SuspendLayout();
      // 
      // btnRefresh
      // 
      this.btnRefresh.AutoEllipsis = true;
      this.btnRefresh.Location = new System.Drawing.Point(0, 0);
      this.btnRefresh.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
      this.btnRefresh.Name = "btnRefresh";
      this.btnRefresh.Size = new System.Drawing.Size(75, 23);
      this.btnRefresh.TabIndex = 6;
      this.btnRefresh.Text = "Refresh";
      this.btnRefresh.UseVisualStyleBackColor = true;
      this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
      // 
      // dgvWLANs
      // 
      this.dgvWLANs.AllowUserToAddRows = false;
      this.dgvWLANs.AllowUserToDeleteRows = false;
      this.dgvWLANs.AllowUserToOrderColumns = true;
      this.dgvWLANs.AllowUserToResizeRows = false;
      this.dgvWLANs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.dgvWLANs.BackgroundColor = System.Drawing.SystemColors.Window;
      this.dgvWLANs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvWLANs.EnableHeadersVisualStyles = false;
      this.dgvWLANs.Location = new System.Drawing.Point(0, 29);
      this.dgvWLANs.MultiSelect = false;
      this.dgvWLANs.Name = "dgvWLANs";
      this.dgvWLANs.RowHeadersVisible = false;
      this.dgvWLANs.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dgvWLANs.ShowContextMenu = true;
      this.dgvWLANs.ShowContextMenuColumnsDialog = true;
      this.dgvWLANs.ShowContextMenuColumnsVisible = true;
      this.dgvWLANs.ShowContextMenuTextCopy = true;
      this.dgvWLANs.Size = new System.Drawing.Size(702, 225);
      this.dgvWLANs.Sortable = true;
      this.dgvWLANs.TabIndex = 5;
      this.dgvWLANs.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvWLANs_CellDoubleClick);
      this.dgvWLANs.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvWLANs_CellMouseClick);
      // 
      // lblLastNotificationMessage
      // 
      this.lblLastNotificationMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lblLastNotificationMessage.AutoEllipsis = true;
      this.lblLastNotificationMessage.Location = new System.Drawing.Point(82, 0);
      this.lblLastNotificationMessage.Name = "lblLastNotificationMessage";
      this.lblLastNotificationMessage.Size = new System.Drawing.Size(617, 23);
      this.lblLastNotificationMessage.TabIndex = 7;
      this.lblLastNotificationMessage.Text = "...";
      this.lblLastNotificationMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // PageWLAN
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.lblLastNotificationMessage);
      this.Controls.Add(this.btnRefresh);
      this.Controls.Add(this.dgvWLANs);
      this.DoubleBuffered = true;
      this.Name = "PageWLAN";
      this.Size = new System.Drawing.Size(702, 254);
      this.Load += new System.EventHandler(this.Page_Load);
      ((System.ComponentModel.ISupportInitialize)(this.dgvWLANs)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

  }
}
