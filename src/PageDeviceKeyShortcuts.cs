/*
 * A page that lists the virtual device's key shortcuts in a grid and lets the user switch them on
 * or off and try them. Timer_Tick is called from outside. While the page is visible, it mirrors
 * the global Active flag, the focus process name and every shortcut into the controls. Grid
 * refreshes set _isLocked so that their own cell writes are not sent back to the shortcuts through
 * CellValueChanged. Pressing and releasing the mouse on the test column either sends the
 * shortcut's keystroke or holds and then clears its device keys.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ralnetec.ZALBEVIO {
	public class PageDeviceKeyShortcuts : UserControl {

		/// <summary>
		/// True only while RefreshGridView writes cells; the CellValueChanged handler ignores every
		/// change made during that time.
		/// </summary>
		protected bool _isLocked;
		protected TcpIpListenerStatus _status;

		public DataGridView dgvDeviceKeyCommands;
		private TextBox txtFocusProcess;
		private Label lblFocusProcess;
		private CheckBox chkActive;

		private System.ComponentModel.IContainer components = null;

		public PageDeviceKeyShortcuts() {
			InitializeComponent();
			if (Program.IsVisualStudio()) return;
			Language.InitControl(chkActive, "Aktiv", "Activa");
			Language.InitControl(lblFocusProcess, "Fokus-Anwendung:", "Aplicación de enfoque");
		}

		private void Page_Load(object sender, EventArgs e) {
		}

		public void Timer_Tick() {
			// A hidden page skips the whole refresh, including the grid rebuild.
			if (!this.Visible) return;
			Program.RefreshControl(chkActive, Program.VirtualDevice.DeviceShortcuts.Active);
			Program.RefreshControl(txtFocusProcess, Program.ScreenCapture.FocusProcessName);
			RefreshGridView(DateTime.Now);
		}

		/// <summary>
		/// Uses mark and sweep: each shortcut's row is stamped with this call's timestamp, and any
		/// row left with an older stamp belongs to a shortcut that no longer exists and is removed.
		/// </summary>
		protected void RefreshGridView(DateTime timestamp) {
			_isLocked = true;
			DataGridView dgv = dgvDeviceKeyCommands;
			// Columns are built only on the first call. Their positions are fixed and used
			// elsewhere: cell 0 holds the shortcut object, 1 the Active checkbox, and 5 the test
			// link.
			if (dgv.Columns.Count == 0) {
				dgv.Columns.Clear();
				dgv.AddColumn(0, new DataGridViewTextBoxColumn(), typeof(DeviceKeyShortcut), "Device shortcut", "Tastenkürzel", "Atajo", 0, false, true, "");
				dgv.AddColumn(1, new DataGridViewCheckBoxColumn(), typeof(bool), "Active", "Aktiv", "Activo", 100, true, false, "");
				dgv.AddColumn(2, new DataGridViewTextBoxColumn(), typeof(string), "Name", "Name", "Nombre", 200, true, true, "");
				dgv.AddColumn(3, new DataGridViewTextBoxColumn(), typeof(string), "Device Keys", "Gerätetasten", "Teclas del dispositivo", 150, true, true, "");
				dgv.AddColumn(4, new DataGridViewTextBoxColumn(), typeof(string), "Shortcut", "Tastaturbefehl", "Atajo", 150, true, true, "");
				dgv.AddColumn(5, new DataGridViewLinkColumn(), typeof(string), "Test", "Ausführen", "Realizar", 100, true, true, "");
				Language.ChangeControls();
			}
			try {
				foreach (DeviceKeyShortcut item in Program.VirtualDevice.DeviceShortcuts) {
					// A new row keeps the shortcut object in cell 0, so later refreshes and the
					// mouse and value handlers can get it back.
					TimestampDataGridViewRow row = (TimestampDataGridViewRow)dgv.FindRow(item);
					if (row == null) {
						row = new TimestampDataGridViewRow();
						row.CreateCells(dgv, item);
						dgv.Rows.Add(row);
						row.Cells[0].Value = item;
					}
					row.Timestamp = timestamp;
					dgv.UpdateCell(row.Cells[1], item.Active);
					dgv.UpdateCell(row.Cells[2], item.Name);
					dgv.UpdateCell(row.Cells[3], item.DeviceKeysText);
					dgv.UpdateCell(row.Cells[4], item.VirtualKeysText);
					dgv.UpdateCell(row.Cells[5], Language.Format3("Execute", "Ausführen", "Realizar"));
				}
				// Walks backwards so that removing a row does not shift the rows still to be
				// checked.
				for (int i = dgv.Rows.Count - 1; i >= 0; i--) {
					TimestampDataGridViewRow row = (TimestampDataGridViewRow)dgv.Rows[i];
					if (row.Timestamp != timestamp) {
						dgv.Rows.Remove(row);
					}
				}
			} catch (Exception) {
			}
			// Reached even after an exception, because the catch swallows it, so the lock cannot
			// stay set.
			_isLocked = false;
		}

		private void dgv_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e) {
			MouseDownUp(sender, e, true);
		}

		private void dgv_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e) {
			MouseDownUp(sender, e, false);
		}

		private void MouseDownUp(object sender, DataGridViewCellMouseEventArgs e, bool isDown) {
			// Row index -1 is the column header.
			if (e.RowIndex == -1) return;
			if (e.ColumnIndex == 5) {
				DataGridView dgv = (DataGridView)sender;
				DeviceKeyShortcut item = (DeviceKeyShortcut)dgv.Rows[e.RowIndex].Cells[0].Value;
				// A shortcut without device keys has nothing to simulate on the display, so its
				// keystroke is sent directly, once, on mouse down.
				if (item.DeviceKeys.Length == 0) {
					if (isDown) InputInjector.KeyPress(item.VirtualKeys);
				}
				else {
					DeviceKeyCollection keys = Program.VirtualDevice.Keys;
					if (isDown) {
						foreach (byte keyIndex in item.DeviceKeys) {
							keys[keyIndex].IsPressed = true;
						}
					}
					else {
						// Mouse up releases every device key, not only this shortcut's keys.
						keys.Clear();
					}
					// Called after both press and release so that listeners see each change.
					Program.VirtualDevice.OnKeysChanged();
				}
			}
		}

		private void dgvDeviceKeyCommands_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
			// Skips changes made by RefreshGridView itself.
			if (_isLocked) return;
			if (e.RowIndex == -1) return;

			if (e.ColumnIndex == 1) {
				DeviceKeyShortcut item = (DeviceKeyShortcut)dgvDeviceKeyCommands[0, e.RowIndex].Value;
				// Only the Active checkbox column writes back, copying the new value onto the
				// shortcut in cell 0.
				bool nvalue = (bool)dgvDeviceKeyCommands[e.ColumnIndex, e.RowIndex].Value;
				item.Active = nvalue;
			}
		}

		private void chkActive_CheckedChanged(object sender, EventArgs e) {
			Program.VirtualDevice.DeviceShortcuts.Active = chkActive.Checked;
		}

		private void btnRecordClear_Click(object sender, EventArgs e) {
			Program.VirtualDevice.DeviceShortcuts.RecorderClear();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent() {
			this.txtFocusProcess = new System.Windows.Forms.TextBox();
			this.lblFocusProcess = new System.Windows.Forms.Label();
			this.dgvDeviceKeyCommands = new Ralnetec.ZALBEVIO.DataGridView();
			this.chkActive = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.dgvDeviceKeyCommands)).BeginInit();
			this.SuspendLayout();
			// 
			// txtFocusProcess
			// 
			this.txtFocusProcess.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
																				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtFocusProcess.Location = new System.Drawing.Point(106, 23);
			this.txtFocusProcess.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
			this.txtFocusProcess.Name = "txtFocusProcess";
			this.txtFocusProcess.ReadOnly = true;
			this.txtFocusProcess.Size = new System.Drawing.Size(501, 20);
			this.txtFocusProcess.TabIndex = 8;
			this.txtFocusProcess.WordWrap = false;
			// 
			// lblFocusProcess
			// 
			this.lblFocusProcess.AutoEllipsis = true;
			this.lblFocusProcess.Location = new System.Drawing.Point(0, 23);
			this.lblFocusProcess.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
			this.lblFocusProcess.Name = "lblFocusProcess";
			this.lblFocusProcess.Size = new System.Drawing.Size(100, 20);
			this.lblFocusProcess.TabIndex = 9;
			this.lblFocusProcess.Text = "Focus-Process:";
			this.lblFocusProcess.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dgvDeviceKeyCommands
			// 
			this.dgvDeviceKeyCommands.AllowUserToAddRows = false;
			this.dgvDeviceKeyCommands.AllowUserToDeleteRows = false;
			this.dgvDeviceKeyCommands.AllowUserToOrderColumns = true;
			this.dgvDeviceKeyCommands.AllowUserToResizeRows = false;
			this.dgvDeviceKeyCommands.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
																				| System.Windows.Forms.AnchorStyles.Left) 
																				| System.Windows.Forms.AnchorStyles.Right)));
			this.dgvDeviceKeyCommands.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dgvDeviceKeyCommands.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvDeviceKeyCommands.EnableHeadersVisualStyles = false;
			this.dgvDeviceKeyCommands.Location = new System.Drawing.Point(0, 49);
			this.dgvDeviceKeyCommands.MultiSelect = false;
			this.dgvDeviceKeyCommands.Name = "dgvDeviceKeyCommands";
			this.dgvDeviceKeyCommands.RowHeadersVisible = false;
			this.dgvDeviceKeyCommands.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvDeviceKeyCommands.ShowContextMenu = true;
			this.dgvDeviceKeyCommands.ShowContextMenuColumnsDialog = true;
			this.dgvDeviceKeyCommands.ShowContextMenuColumnsVisible = true;
			this.dgvDeviceKeyCommands.ShowContextMenuTextCopy = true;
			this.dgvDeviceKeyCommands.Size = new System.Drawing.Size(607, 253);
			this.dgvDeviceKeyCommands.Sortable = true;
			this.dgvDeviceKeyCommands.TabIndex = 5;
			this.dgvDeviceKeyCommands.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_CellMouseDown);
			this.dgvDeviceKeyCommands.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_CellMouseUp);
			this.dgvDeviceKeyCommands.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDeviceKeyCommands_CellValueChanged);
			// 
			// chkActive
			// 
			this.chkActive.Location = new System.Drawing.Point(0, 0);
			this.chkActive.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
			this.chkActive.Name = "chkActive";
			this.chkActive.Size = new System.Drawing.Size(80, 17);
			this.chkActive.TabIndex = 10;
			this.chkActive.Text = "Active";
			this.chkActive.UseVisualStyleBackColor = true;
			this.chkActive.CheckedChanged += new System.EventHandler(this.chkActive_CheckedChanged);
			// 
			// PageDeviceKeyShortcuts
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.chkActive);
			this.Controls.Add(this.lblFocusProcess);
			this.Controls.Add(this.txtFocusProcess);
			this.Controls.Add(this.dgvDeviceKeyCommands);
			this.DoubleBuffered = true;
			this.Name = "PageDeviceKeyShortcuts";
			this.Size = new System.Drawing.Size(607, 305);
			this.Load += new System.EventHandler(this.Page_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgvDeviceKeyCommands)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}

}
