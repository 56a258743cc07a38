/*
 * Shows the known braille devices in a filterable grid and the selected device's details in a
 * key/value grid. It also routes buttons, checkboxes and a right-click menu to actions on that
 * device or on Program.VirtualDevice. Timer_Tick drives the display in three steps: it takes one
 * DateTime stamp per tick, RefreshBrailleDevices adds or updates a row for each entry in
 * Program.BrailleDevices and drops rows left with an older stamp, and RefreshBrailleDevice fills
 * the details for the current row. Each row keeps its BrailleDevice object in cell 0, and every
 * handler reads the device back from there. _isLocked is true during a tick so CellValueChanged
 * ignores values written by the refresh. _isFilterDirty makes the refresh re-run DoFilter on the
 * rows it updates.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Ralnetec.ZALBEVIO
{
	/// <summary>
	/// A page with a filter tree and a device grid on the left, a splitter, and a property grid on
	/// the right. It is refreshed from outside through the public Timer_Tick.
	/// </summary>
	public class PageBrailleDevices : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Set to true for the whole of Timer_Tick. While it is true,
		/// dgvBrailleDevices_CellValueChanged returns at once, so cell values written by the
		/// refresh are not pushed back into the device as if the user had edited them.
		/// </summary>
		protected bool _isLocked;
		/// <summary>
		/// When true, the next RefreshBrailleDevices sets row.Visible from DoFilter for each device
		/// it visits, and then clears the flag. It is set by the constructor, by any check change
		/// in tvFilter, and whenever a new row is added.
		/// </summary>
		protected bool _isFilterDirty;
		
		/// <summary>
		/// Filter nodes built in the constructor. DoFilter reads their Checked state: tnUSB, tnBT
		/// and tnCOM match CommunicationType, and the two child nodes under tnBT split Bluetooth
		/// devices by BTAuthenticated.
		/// </summary>
		public System.Windows.Forms.TreeNode tnUSB;
		public System.Windows.Forms.TreeNode tnBT;
		public System.Windows.Forms.TreeNode tnBTPaired0;
		public System.Windows.Forms.TreeNode tnBTPaired1;
		public System.Windows.Forms.TreeNode tnCOM;
		/// <summary>
		/// The device under the mouse when the context menu was opened. MenuItem_Click acts on this
		/// device, not on the grid's current row, so the two can differ.
		/// </summary>
		protected BrailleDevice _cmBrailleDevice;
		/// <summary>
		/// Built once, on the first right-click over a device row, and reused after that. The menu
		/// item fields below stay null until then.
		/// </summary>
		protected System.Windows.Forms.ContextMenu _cm;
		protected System.Windows.Forms.MenuItem _miShowUnusedDevices;
		protected System.Windows.Forms.MenuItem _miResetCounters;
		protected System.Windows.Forms.MenuItem _miConnect;
		protected System.Windows.Forms.MenuItem _miClose;
		protected System.Windows.Forms.MenuItem _miRemove;
		protected System.Windows.Forms.MenuItem _miGetDeviceInformation;
		protected System.Windows.Forms.MenuItem _miToUsbBD;
		protected System.Windows.Forms.MenuItem _miToUsbHyperBraille;
		protected System.Windows.Forms.MenuItem _miToHyperflat;
		protected System.Windows.Forms.MenuItem _miToTactile2D;
		protected System.Windows.Forms.MenuItem _miToHyperBrailleF;
		protected System.Windows.Forms.MenuItem _miPair;
		protected System.Windows.Forms.MenuItem _miUnPair;
		private System.Windows.Forms.Button btnArduinoDigitalWrite1;
		private System.Windows.Forms.Button btnArduinoDigitalWrite0;
		private System.Windows.Forms.Button btnShowWindowsControlPanel;
		private System.Windows.Forms.Button btnArduinoReset;
		private System.Windows.Forms.Button btnRecalibrate;
		private System.Windows.Forms.Button btnTouchReset;
		private System.Windows.Forms.ComboBox cboRecalibrateValue;
		private System.Windows.Forms.Button btnDeviceConnect;
		private System.Windows.Forms.Button btnAuthenticate;
		private System.Windows.Forms.Button btnRemoveAuthentication;
		private System.Windows.Forms.Button btnDeviceClose;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel pnlLeft;
		private System.Windows.Forms.Label lblProperties;
		private System.Windows.Forms.Button btnPinsOn;
		private System.Windows.Forms.Button btnPinsOff;
		private System.Windows.Forms.Button btnFingersReset;
		
		public DataGridView dgvBrailleDevices;
		public DataGridView dgvBrailleDevice;
		private System.Windows.Forms.TreeView tvFilter;
		private System.Windows.Forms.Label lblFilter;
		public System.Windows.Forms.Panel pnlRight;
		private System.Windows.Forms.CheckBox chkSearchBluetooth;
		private System.Windows.Forms.CheckBox chkSearchSerial;
		private System.Windows.Forms.CheckBox chkSearchUSB;
		private System.Windows.Forms.Button btnSendDeviceGraphic;
		private System.Windows.Forms.CheckBox chkReconnect;
		private System.Windows.Forms.CheckBox chkBrailleDeviceCanChangeVirtualDevice;
		private System.Windows.Forms.CheckBox chkSendOnlyChanges;
		/// <summary>
		/// Designer container, disposed in Dispose when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		public PageBrailleDevices ()
		{
			// Creates every control first, so the localisation and filter setup below have
			// something to work on.
			InitializeComponent();
			
			// Inside the designer the constructor stops here, so localisation, the filter nodes
			// and settings loading are skipped there.
			if (Program.IsVisualStudio()) return;
			
			// Each call passes the control together with its German and Spanish texts. The English
			// text is the one the designer sets.
			Language.InitControl(lblFilter, "Filter", "Filtro");
			Language.InitControl(lblProperties, "Eigenschaften", "Características");
			Language.InitControl(chkSearchBluetooth, "Bluetooth Suche", "Búsqueda Bluetooth");
			Language.InitControl(chkSearchUSB, "USB Suche", "Búsqueda USB");
			Language.InitControl(chkSearchSerial, "COM Port Suche", "Búsqueda COM");
			Language.InitControl(chkBrailleDeviceCanChangeVirtualDevice, "Ein neu verbundenes Gerät kann das Gerät in der Ansicht ändern", "Un nuevo dispositivo conectado puede cambiar el dispositivo en la vista");
			Language.InitControl(chkReconnect, "Wiederverbinden", "Reconexión");
			Language.InitControl(btnDeviceConnect, "Verbinden", "Conectar");
			Language.InitControl(btnDeviceClose, "Trennen", "Desconectar");
			Language.InitControl(chkSendOnlyChanges, "Nur Änderungen senden", "Enviar solo cambios");
			Language.InitControl(btnAuthenticate, "Koppeln", "Acoplar");
			Language.InitControl(btnRemoveAuthentication, "Gerät entfernen", "Eliminar");
			Language.InitControl(btnRecalibrate, "Kalibrieren", "Calibrar");
			Language.InitControl(btnTouchReset, "Touch auf 0", "Táctil a 0");
			Language.InitControl(btnArduinoReset, "Zurücksetzen", "Reiniciar");
			Language.InitControl(btnArduinoDigitalWrite0, "LED aus", "LED apagado");
			Language.InitControl(btnArduinoDigitalWrite1, "LED an", "LED encendido");
			Language.InitControl(btnShowWindowsControlPanel, "Geräte-Manager...", "Administrador de dispositivos...");
			Language.InitControl(btnPinsOn, "Pins an", "Encender");
			Language.InitControl(btnPinsOff, "Pins aus", "Apagar");
			Language.InitControl(btnFingersReset, "Finger zurücksetzen", "Reiniciar dedos");
			Language.InitControl(btnSendDeviceGraphic, "Sende Geräte-Grafik", "Enviar gráficos del dispositivo");
			
			// Selects the first hex value in the recalibrate combo box. This raises TextChanged,
			// but that handler returns early while no device row is current.
			cboRecalibrateValue.SelectedIndex = 0;
			
			// Rebuilds the filter tree from scratch: three top-level nodes, with the Bluetooth
			// node holding an unpaired child and a paired child.
			TreeNodeCollection nodes = tvFilter.Nodes;
			nodes.Clear();
			tnUSB = nodes.Add ("USB");
			tnBT = nodes.Add ("Bluetooth");
			tnBTPaired0 = tnBT.Nodes.Add ("Unpaired");
			Language.InitControl(tnBTPaired0, "Nicht gekoppelt", "No acoplado");
			tnBTPaired1 = tnBT.Nodes.Add ("Paired");
			Language.InitControl(tnBTPaired1, "Gekoppelt", "Acoplado");
			tnCOM = nodes.Add ("COM");
			
			// Makes the first refresh run the filter for every row it adds.
			_isFilterDirty = true;
			
			// Runs last, after the filter nodes exist, so any node state it restores has its
			// targets in place.
			Program.Settings.LoadPageBrailleDevices(this);
		}
		
		private void Page_Load (object sender, System.EventArgs e)
		{
		}
		
		/// <summary>
		/// Does nothing while the page is hidden. Otherwise it refreshes both grids against one
		/// shared timestamp and updates the enabled and checked states of the controls that depend
		/// on the selection or on the virtual device.
		/// </summary>
		public void Timer_Tick ()
		{
			if (!Visible) return;
			
			// Blocks CellValueChanged from treating the refresh's own cell writes as user edits.
			// It is cleared at the end of the method.
			_isLocked = true;
			
			// Taken once and passed to both refreshes. Every row updated in this tick gets exactly
			// this value, which is what the stale-row sweep compares against.
			DateTime timestamp = DateTime.Now;
			RefreshBrailleDevices(timestamp);
			RefreshBrailleDevice(timestamp);
			
			bool isHyperBraille = Program.VirtualDevice.DeviceSerie == DeviceSerie.HyperBraille;
			// Uses the non-short-circuit &, which gives the same result as && for two bools. The
			// recalibrate and touch-reset controls are only offered in debug mode with a
			// HyperBraille virtual device.
			bool isVisible = Debug.IsDebug & isHyperBraille;
			cboRecalibrateValue.Enabled = isVisible;
			Program.RefreshControl(btnRecalibrate, isVisible);
			Program.RefreshControl(btnTouchReset, isVisible);
			btnFingersReset.Enabled = true;
			btnSendDeviceGraphic.Enabled = true;
			// With no current row there is no device to read Reconnect from, so the checkbox is
			// hidden instead.
			if (dgvBrailleDevices.CurrentRow == null)
			{
				Program.RefreshControlVisible(chkReconnect, false);
			}
			else
			{
				Program.RefreshControlVisible(chkReconnect, true);
				// Cell 0 holds the BrailleDevice object itself, not text. The cast depends on
				// every row having been created by RefreshBrailleDevices.
				BrailleDevice bd = (BrailleDevice)dgvBrailleDevices.CurrentRow.Cells[0].Value;
				Program.RefreshControl(chkReconnect, bd.Reconnect);
			}
			Program.RefreshControl(chkBrailleDeviceCanChangeVirtualDevice, Program.BrailleDeviceCanChangeVirtualDevice);
			
			_isLocked = false;
		}
		/// <summary>
		/// Synchronises dgvBrailleDevices with Program.BrailleDevices. It builds the columns on
		/// first use, adds a row for each unseen device, rewrites every cell, stamps each visited
		/// row with the timestamp, and removes rows that were not stamped this time.
		/// </summary>
		protected void RefreshBrailleDevices (DateTime timestamp)
		{
			DataGridView dgv = this.dgvBrailleDevices;
			DataGridViewColumnCollection columns = dgv.Columns;
			DataGridViewRowCollection rows = dgv.Rows;
			// The columns are created only when the grid has none, so this block runs once. The
			// saved column layout is loaded only after all 19 columns exist.
			if (columns.Count == 0)
			{
				columns.Clear();
				
				// Column 0 carries the BrailleDevice object. The column indexes 0 to 18 here must
				// match the Cells indexes used below and in CellValueChanged.
				dgv.AddColumn (0, new DataGridViewTextBoxColumn(), typeof(BrailleDevice), "BrailleDevice", "Gerät", "Dispositivo", 0, false, true, "");
				dgv.AddColumn (1, new DataGridViewTextBoxColumn(), typeof(string), "ID", "ID", "Identificación", 200, true, true, "");
				dgv.AddColumn (2, new DataGridViewTextBoxColumn(), typeof(string), "Name", "Name", "Nombre", 200, true, true, "");
				dgv.AddColumn (3, new DataGridViewTextBoxColumn(), typeof(string), "Coment", "Kommentar", "Comentario", 200, true, false);
				dgv.AddColumn (4, new DataGridViewTextBoxColumn(), typeof(ConnectionType), "Connection type", "Verbindungsart", "Conexión", 100, true, true);
				dgv.AddColumn(5, new DataGridViewCheckBoxColumn(), typeof(bool), "Connected", "Verbunden", "Conectado", 100, true, true, "", DataGridViewAutoSizeColumnMode.NotSet, DataGridViewContentAlignment.MiddleCenter, DataGridViewContentAlignment.MiddleCenter, false, false);
				dgv.AddColumn (6, new DataGridViewCheckBoxColumn(), typeof(bool), "Reconnect", "Wiederverbinden", "Reconexión", 100, true, false, "", DataGridViewAutoSizeColumnMode.NotSet, DataGridViewContentAlignment.MiddleCenter, DataGridViewContentAlignment.MiddleCenter, true, false);
				dgv.AddColumn (7, new DataGridViewTextBoxColumn(), typeof(string), "Device description", "Gerätebeschreibung", "Descripción del dispositivo", 200, false, true);
				dgv.AddColumn (8, new DataGridViewTextBoxColumn(), typeof(string), "USB-Port", "USB-Anschluss", "Puerto USB", 200, false, true);
				dgv.AddColumn (9, new DataGridViewTextBoxColumn(), typeof(int), "High voltage", "Spannung", "Voltaje", 100, true, true, "0 V", DataGridViewAutoSizeColumnMode.NotSet, DataGridViewContentAlignment.MiddleRight, DataGridViewContentAlignment.MiddleLeft, false, false);
				dgv.AddColumn (10, new DataGridViewTextBoxColumn(), typeof(float), "Battery (V)", "Batterie (V)", "Batería (V)", 100, true, true, "0.00 V", DataGridViewAutoSizeColumnMode.NotSet, DataGridViewContentAlignment.MiddleRight, DataGridViewContentAlignment.MiddleLeft, false, false);
				dgv.AddColumn (11, new DataGridViewTextBoxColumn(), typeof(int), "Battery (%)", "Batterie (%)", "Batería (%)", 100, true, true, "0 \\%", DataGridViewAutoSizeColumnMode.NotSet, DataGridViewContentAlignment.MiddleRight, DataGridViewContentAlignment.MiddleLeft, false, false);
				dgv.AddColumn (12, new DataGridViewTextBoxColumn(), typeof(TimeSpan), "Operating duration", "Betriebsdauer", "Duración de funcionamiento", 100, true, true, "", DataGridViewAutoSizeColumnMode.NotSet, DataGridViewContentAlignment.MiddleRight, DataGridViewContentAlignment.MiddleLeft, false, false);
				dgv.AddColumn(13, new DataGridViewCheckBoxColumn(), typeof(bool), "Battery loading", "Batterie lädt", "Carga de la batería", 100, false, true, "", DataGridViewAutoSizeColumnMode.NotSet, DataGridViewContentAlignment.MiddleCenter, DataGridViewContentAlignment.MiddleCenter, false, false);
				dgv.AddColumn (14, new DataGridViewTextBoxColumn(), typeof(string), "Status", "Status", "Estado", 100, true, true);
				dgv.AddColumn(15, new DataGridViewTextBoxColumn(), typeof(int), "X-Offset", "X-Verschiebung", "X traslación", 100, true, false, "", DataGridViewAutoSizeColumnMode.NotSet, DataGridViewContentAlignment.MiddleRight, DataGridViewContentAlignment.MiddleLeft, false, false);
				dgv.AddColumn(16, new DataGridViewTextBoxColumn(), typeof(int), "Y-Offset", "Y-Verschiebung", "Y traslación", 100, true, false, "", DataGridViewAutoSizeColumnMode.NotSet, DataGridViewContentAlignment.MiddleRight, DataGridViewContentAlignment.MiddleLeft, false, false);
				dgv.AddColumn (17, new DataGridViewTextBoxColumn(), typeof(long), "Sent", "Gesendet", "Enviado", 100, true, true, "");
				dgv.AddColumn (18, new DataGridViewTextBoxColumn(), typeof(long), "Received", "Empfangen", "Recibido", 100, true, true, "");
				
				Language.ChangeControls();
				Program.Settings.LoadDataGridViewBrailleDevices(dgv);
			}
			try
			{
				foreach (BrailleDevice bd in Program.BrailleDevices)
				{
					// FindRow locates the row already holding this device. A null result means the
					// device is new to the grid.
					TimestampDataGridViewRow row = dgv.FindRow(bd);
					if (row == null)
					{
						row = new TimestampDataGridViewRow();
						// The new row is filled with the device before it is added, and cell 0 is
						// set again after it is added.
						row.CreateCells(dgv, new object[] {bd});
						
						dgv.Rows.Add(row);
						
						row.Cells[0].Value = bd;
						
						// A new row needs its visibility worked out. This also makes DoFilter run
						// for every later device in this same pass.
						_isFilterDirty = true;
					}
					// Marks the row as seen in this tick, so the sweep below keeps it.
					row.Timestamp = timestamp;
					
					dgv.UpdateCell(row.Cells[1], bd.Key);
					dgv.UpdateCell(row.Cells[2], bd.Name);
					dgv.UpdateCell(row.Cells[3], bd.Comment);
					dgv.UpdateCell(row.Cells[4], bd.ConnectionType);
					dgv.UpdateCell(row.Cells[5], bd.IsConnected());
					dgv.UpdateCell(row.Cells[6], bd.Reconnect);
					dgv.UpdateCell(row.Cells[7], bd.DeviceDescription);
					dgv.UpdateCell(row.Cells[8], bd.UsbPort);
					dgv.UpdateCell(row.Cells[9], bd.HighVoltage);
					dgv.UpdateCell(row.Cells[10], bd.Battery);
					dgv.UpdateCell(row.Cells[11], bd.BatteryPercent);
					dgv.UpdateCell(row.Cells[12], bd.OperatingDuration);
					dgv.UpdateCell(row.Cells[13], bd.BatteryLoading);
					string status;
					// Maps the four known statuses to localised texts. Any other status leaves the
					// cell null.
					if (bd.Status == BrailleDeviceStatus.NotConnected) status = Language.TextNotConnected;
					else if (bd.Status == BrailleDeviceStatus.TryConnect) status = Language.TextTryConnect;
					else if (bd.Status == BrailleDeviceStatus.TryConnectTimeout) status = Language.TextTryConnectTimeout;
					else if (bd.Status == BrailleDeviceStatus.Connected) status = Language.TextConnected;
					else status = null;
					dgv.UpdateCell(row.Cells[14], status);
					dgv.UpdateCell(row.Cells[15], bd.OffsetX);
					dgv.UpdateCell(row.Cells[16], bd.OffsetY);
					dgv.UpdateCell(row.Cells[17], bd.SentBytes);
					dgv.UpdateCell(row.Cells[18], bd.ReceivedBytes);
					
					if (_isFilterDirty)
					{
						// Only done while the flag is set. Otherwise a row keeps the visibility it
						// was given last time, even if device properties such as BTAuthenticated
						// change.
						row.Visible = DoFilter(bd);
					}
				}
			}
			catch (InvalidOperationException ex)
			{
				// Catches the exception thrown when Program.BrailleDevices is changed while it is
				// being enumerated. The message is printed and the tick goes on with the rows it
				// has already reached.
				Debug.Print ("Collection geändert {0}", ex.Message);
			}
			catch (Exception)
			{
				// Any other exception stops in an attached debugger and is then swallowed.
				System.Diagnostics.Debugger.Break();
			}
			
			// Cleared even if the loop ended early on an exception.
			_isFilterDirty = false;
			
			// Walks backwards so that removing a row does not shift the rows still to be checked.
			// A row whose stamp is older than this tick belongs to a device that was not visited,
			// for example one removed from Program.BrailleDevices. If the loop above ended early,
			// rows it did not reach are removed here and added again on a later tick.
			for (int i = rows.Count-1; i >= 0; i--)
			{
				TimestampDataGridViewRow row = (TimestampDataGridViewRow)rows[i];
				if (row.Timestamp < timestamp)
				{
					rows.Remove(row);
				}
			}
			// Re-applies the button states for the current device on every refresh, not only when
			// the selection changes, so they follow connection and pairing changes.
			dgvBrailleDevices_SelectionChanged(null, null);
		}
		/// <summary>
		/// Returns whether a device's row should be visible under the tree's check state. Example:
		/// a Bluetooth device with BTAuthenticated true, tnBT unchecked and the paired child
		/// checked gives true. A communication type outside USB, BT and COM breaks into the
		/// debugger and gives false.
		/// </summary>
		private bool DoFilter (BrailleDevice bd)
		{
			bool b = false;
			if (bd.CommunicationType == CommunicationType.USB)
			{
				if (tnUSB.Checked)
					b = true;
			}
			else if (bd.CommunicationType == CommunicationType.BT)
			{
				// A checked Bluetooth parent shows every Bluetooth device, whatever its pairing
				// state. Only when it is unchecked do the two child nodes decide.
				if (tnBT.Checked)
					b = true;
				else
				{
					if (bd.BTAuthenticated == false)
					{
						if (tnBTPaired0.Checked)
							b = true;
					}
					else
					{
						if (tnBTPaired1.Checked)
							b = true;
					}
				}
			}
			else if (bd.CommunicationType == CommunicationType.COM)
			{
				if (tnCOM.Checked)
					b = true;
			}
			else
				System.Diagnostics.Debugger.Break();
			
			return b;
		}
		
		private void tvFilter_AfterCheck (object sender, TreeViewEventArgs e)
		{
			// Fires for any node, parent or child. The new filter is applied on the next refresh,
			// not here.
			_isFilterDirty = true;
		}
		
		/// <summary>
		/// Fills the two-column property grid with one label/value row per property of the device
		/// in the current row of dgvBrailleDevices, followed by four finger values from the virtual
		/// device. With no current row the grid is emptied.
		/// </summary>
		protected void RefreshBrailleDevice (DateTime timestamp)
		{
			DataGridView dgv = this.dgvBrailleDevice;
			DataGridViewColumnCollection columns = dgv.Columns;
			DataGridViewRowCollection rows = dgv.Rows;
			// Builds the ID and Name columns on first use only, then loads their saved layout.
			if (dgv.Columns.Count == 0)
			{
				dgv.Columns.Clear();
				dgv.AddColumn (0, new DataGridViewTextBoxColumn(), typeof(string), "ID", "ID", "Identificación", 200, true, true, "");
				dgv.AddColumn (1, new DataGridViewTextBoxColumn(), typeof(string), "Name", "Name", "Nombre", 200, true, true, "", DataGridViewAutoSizeColumnMode.Fill, DataGridViewContentAlignment.MiddleLeft, DataGridViewContentAlignment.MiddleLeft);
				
				Language.ChangeControls();
				
				Program.Settings.LoadDataGridViewBrailleDevice(dgv);
			}
			
			if (dgvBrailleDevices.CurrentRow == null)
			{
				rows.Clear();
			}
			else
			{
				BrailleDevice bd = (BrailleDevice)dgvBrailleDevices.CurrentRow.Cells[0].Value;
				
				// 23 rows are created up front. The calls below write 40 rows, so UpdateRow adds
				// the rest one at a time: the first call past the reserved rows, at index 23,
				// finds 23 rows and adds 1.
				if (rows.Count == 0)
				{
					// Reserve rows in advance
					rows.Clear();
					rows.Add(23);
				}
				
				string status;
				if (bd.Status == BrailleDeviceStatus.NotConnected) status = Language.TextNotConnected;
				else if (bd.Status == BrailleDeviceStatus.TryConnect) status = Language.TextTryConnect;
				else if (bd.Status == BrailleDeviceStatus.TryConnectTimeout) status = Language.TextTryConnectTimeout;
				else if (bd.Status == BrailleDeviceStatus.Connected) status = Language.TextConnected;
				else status = null;
				
				// Each UpdateRow call writes the next row, so the order of these calls fixes the
				// order of the rows on screen.
				int rowIndex = 0;
				UpdateRow(dgv, rowIndex++, "ID", "ID", "Identificación", bd.Key);
				UpdateRow(dgv, rowIndex++, "Name", "Name", "Nombre", bd.Name);
				UpdateRow(dgv, rowIndex++, "Connection type", "Verbindungsart", "Conexión", bd.ConnectionType);
				UpdateRow(dgv, rowIndex++, "Connected", "Verbunden", "Conectado", bd.IsConnected());
				UpdateRow(dgv, rowIndex++, "Delay (ms)", "Verzögerung (ms)", "Retraso (ms)", bd.DelayValue);
				UpdateRow(dgv, rowIndex++, "Reconnect", "Wiederverbinden", "Reconexión", bd.Reconnect);
				UpdateRow(dgv, rowIndex++, "Device description", "Gerätebeschreibung", "Descripción del dispositivo", bd.DeviceDescription);
				UpdateRow(dgv, rowIndex++, "USB-Port", "USB-Anschluss", "Puerto USB", bd.UsbPort);
				UpdateRow(dgv, rowIndex++, "High voltage", "Spannung", "Voltaje", bd.HighVoltage);
				UpdateRow(dgv, rowIndex++, "Battery (V)", "Batterie (V)", "Batería (V)", bd.Battery);
				UpdateRow(dgv, rowIndex++, "Battery (%)", "Batterie (%)", "Batería (%)", bd.BatteryPercent);
				UpdateRow(dgv, rowIndex++, "Battery loading", "Batterie lädt", "Carga batería", bd.BatteryLoading);
				UpdateRow(dgv, rowIndex++, "Firmware version", "Firmware-Version", "Versión de firmware", bd.FirmwareVersion);
				UpdateRow(dgv, rowIndex++, "Hardware version", "Hardware-Version", "Versión del hardware", bd.HardwareVersion);
				UpdateRow(dgv, rowIndex++, "Serialnumber", "Seriennummer", "Número de serie", bd.SerialNumber);
				UpdateRow(dgv, rowIndex++, "Operating duration", "Betriebsdauer", "Tiempo de actividad", bd.OperatingDuration);
				UpdateRow(dgv, rowIndex++, "Device Familiy", "Geräte-Familie", "Familia del dispositivo", bd.DeviceFamily);
				UpdateRow(dgv, rowIndex++, "Device type", "Geräteart", "Modelo", bd.DeviceType);
				UpdateRow(dgv, rowIndex++, "Device ID", "Geräte ID", "ID del dispositivo", bd.DeviceID);
				UpdateRow(dgv, rowIndex++, "BT-Communication", "BT-Kommunikation", "Comunicación BT", bd.DeviceCommunicationBT);
				UpdateRow(dgv, rowIndex++, "USB-Communication", "USB-Kommunikation", "Comunicación USB", bd.DeviceCommunicationUSB);
				UpdateRow(dgv, rowIndex++, "Comment", "Kommentar", "Comentario", bd.Comment);
				UpdateRow(dgv, rowIndex++, "Status", "Status", "Estado", status);
				UpdateRow(dgv, rowIndex++, "X-Offset", "X-Verschiebung", "X traslación", bd.OffsetX);
				UpdateRow(dgv, rowIndex++, "Y-Offset", "Y-Verschiebung", "Y traslación", bd.OffsetY);
				UpdateRow(dgv, rowIndex++, "Last seen", "Zuletzt gesehen", "Ultima vez visto", bd.LastSeen);
				UpdateRow(dgv, rowIndex++, "BT Class", "BT Geräteart", "BT clase", bd.BTClassOfDevice);
				UpdateRow(dgv, rowIndex++, "BT paired", "BT Gekoppelt", "BT emparejado", bd.BTAuthenticated);
				UpdateRow(dgv, rowIndex++, "Sent bytes", "Gesendet-Bytes", "Bytes enviados", bd.SentBytes);
				UpdateRow(dgv, rowIndex++, "Sent packages", "Gesendet-Pakete", "Paquetes enviados", bd.SentPackages);
				UpdateRow(dgv, rowIndex++, "Received bytes", "Empfangen-Bytes", "Recibido bytes", bd.ReceivedBytes);
				UpdateRow(dgv, rowIndex++, "Received packages", "Empfangen-Pakete", "Recibido paquetes", bd.ReceivedPackages);
				UpdateRow(dgv, rowIndex++, "Received finger ok", "Empfangen-Finger-OK", "Recibido dedos correctos", bd.ReceivedPackagesFingerOK);
				UpdateRow(dgv, rowIndex++, "Received finger error", "Empfangen-Finger-Fehler", "Recibido dedos error", bd.ReceivedPackagesFingerError);
				UpdateRow(dgv, rowIndex++, "Errors no ESC", "Fehler kein ESC", "Error no ESC", bd.ErrorCounterNoESC);
				UpdateRow(dgv, rowIndex++, "Connection attempts", "Verbindungsversuche", "Intento de conexión", bd.TryConnectCounter);

				// These four rows come from Program.VirtualDevice, not from the selected device,
				// so they are the same whichever row is selected.
				FingerCollection fingers = Program.VirtualDevice.Fingers;
				UpdateRow(dgv, rowIndex++, "Distance between fingers", "Abstand zwischen den Fingern", "Distancia entre dedos", fingers.CurrentSpan);
				UpdateRow(dgv, rowIndex++, "Scale factor", "Skalierungsfaktor", "Factor de escala", fingers.ScaleFactor);
				UpdateRow(dgv, rowIndex++, "Translate X", "Verschiebung X", "Traslación X", fingers.TranslateX);
				UpdateRow(dgv, rowIndex++, "Translate Y", "Verschiebung Y", "Traslación Y", fingers.TranslateY);
				
			}
		}
		/// <summary>
		/// Writes one label/value row at the given index, growing the grid first if needed.
		/// Example: index 25 with 23 rows adds 25 + 1 - 23 = 3 rows. The label is picked by
		/// Language.Current, and for a language other than en, de or es it is null.
		/// </summary>
		private void UpdateRow(DataGridView dgv, int index, string keyEN, string keyDE, string keyES, object value)
		{
			DataGridViewRowCollection rows = dgv.Rows;
			int rows_To_Add = (index + 1 - rows.Count);
			if (rows_To_Add > 0)
			{
				rows.Add(rows_To_Add);
			}
			
			DataGridViewRow row = dgv.Rows[index];
			string key = null;
			if (Language.Current == Languages.en) key = keyEN;
			else if (Language.Current == Languages.de) key = keyDE;
			else if (Language.Current == Languages.es) key = keyES;
			dgv.UpdateCell(row.Cells[0], key);
			dgv.UpdateCell(row.Cells[1], value);
		}
		
		/// <summary>
		/// Enables the connect, close and pairing buttons to match the current device's state, and
		/// loads its per-device checkboxes. It is also called with null arguments at the end of
		/// each list refresh. It does nothing while no row is current, so the buttons keep their
		/// previous states.
		/// </summary>
		private void dgvBrailleDevices_SelectionChanged(object sender, System.EventArgs e)
		{
			if (dgvBrailleDevices.CurrentRow == null) return;
			BrailleDevice bd = (BrailleDevice)dgvBrailleDevices.CurrentRow.Cells[0].Value;
			
			bool isConnected = bd.IsConnected();
			// For Bluetooth devices, connect and close need pairing first, and pairing and
			// unpairing are offered according to BTAuthenticated. Other devices cannot be paired,
			// so both pairing buttons are disabled.
			if (bd.CommunicationType == CommunicationType.BT)
			{
				bool isBTAuthenticated = bd.BTAuthenticated;
				
				btnDeviceConnect.Enabled = isBTAuthenticated && !isConnected;
				btnDeviceClose.Enabled = isBTAuthenticated && isConnected;
				
				btnAuthenticate.Enabled = !isBTAuthenticated;
				btnRemoveAuthentication.Enabled = isBTAuthenticated;
			}
			else
			{
				btnDeviceConnect.Enabled = !isConnected;
				btnDeviceClose.Enabled = isConnected;
				btnAuthenticate.Enabled = false;
				btnRemoveAuthentication.Enabled = false;
			}
			
			Program.RefreshControl(chkReconnect, bd.Reconnect);
			Program.RefreshControl(chkSendOnlyChanges, bd.SendOnlyChanges);
			
			// The reset and LED buttons are enabled only for a connected device whose
			// ConnectionType is Arduino.
			bool b = (bd.ConnectionType == ConnectionType.Arduino) && isConnected;
			btnArduinoReset.Enabled = b;
			btnArduinoDigitalWrite0.Enabled = b;
			btnArduinoDigitalWrite1.Enabled = b;
		}
		
		private void dgvBrailleDevices_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
		}
		/// <summary>
		/// Pushes user edits of the editable columns back into the device: 3 Comment, 6 Reconnect,
		/// 15 OffsetX and 16 OffsetY. Writes made during a tick are ignored through _isLocked, and
		/// header cells report row index -1.
		/// </summary>
		private void dgvBrailleDevices_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (_isLocked) return;
			if (e.RowIndex != -1)
			{
				DataGridView dgv = this.dgvBrailleDevices;
				
				if (e.ColumnIndex == 3)
				{
					BrailleDevice bd = (BrailleDevice)dgv[0, e.RowIndex].Value;
					string s = (string)dgv[3, e.RowIndex].Value;
					bd.Comment = s;
				}
				else if (e.ColumnIndex == 6)
				{
					BrailleDevice bd = (BrailleDevice)dgv[0, e.RowIndex].Value;
					bool reconnect = (bool)dgv[6, e.RowIndex].Value;
					bd.Reconnect = reconnect;
				}
				else if (e.ColumnIndex == 15)
				{
					BrailleDevice bd = (BrailleDevice)dgv[0, e.RowIndex].Value;
					// Only an int value is applied. Any other value in the cell leaves the
					// device's OffsetX unchanged.
					if (dgv[15, e.RowIndex].Value is int) bd.OffsetX = (int)dgv[15, e.RowIndex].Value;
				}
				else if (e.ColumnIndex == 16)
				{
					BrailleDevice bd = (BrailleDevice)dgv[0, e.RowIndex].Value;
					if (dgv[16, e.RowIndex].Value is int) bd.OffsetY = (int)dgv[16, e.RowIndex].Value;
				}
			}
		}
		/// <summary>
		/// Writes the checkbox into the current device's Reconnect. This handler has no _isLocked
		/// check, so a change of the box's Checked state raised during a refresh also reaches this
		/// assignment.
		/// </summary>
		private void chkReconnect_CheckedChanged(object sender, System.EventArgs e)
		{
			if (dgvBrailleDevices.CurrentRow == null) return;
			BrailleDevice bd = (BrailleDevice)dgvBrailleDevices.CurrentRow.Cells[0].Value;
			bd.Reconnect = chkReconnect.Checked;
		}

		private void btnDeviceConnect_Click(object sender, System.EventArgs e)
		{
			if (dgvBrailleDevices.CurrentRow == null) return;
			BrailleDevice bd = (BrailleDevice)dgvBrailleDevices.CurrentRow.Cells[0].Value;
			// Only sets the device's DoConnect flag. No connection call is made here.
			bd.DoConnect = true;
		}
		private void btnDeviceClose_Click(object sender, System.EventArgs e)
		{
			if (dgvBrailleDevices.CurrentRow == null) return;
			BrailleDevice bd = (BrailleDevice)dgvBrailleDevices.CurrentRow.Cells[0].Value;
			bd.Close();
		}
		private void btnAuthenticate_Click(object sender, System.EventArgs e)
		{
			if (dgvBrailleDevices.CurrentRow == null) return;
			BrailleDevice bd = (BrailleDevice)dgvBrailleDevices.CurrentRow.Cells[0].Value;
			bd.Authenticate();
		}
		private void btnRemoveAuthentication_Click(object sender, System.EventArgs e)
		{
			if (dgvBrailleDevices.CurrentRow == null) return;
			BrailleDevice bd = (BrailleDevice)dgvBrailleDevices.CurrentRow.Cells[0].Value;
			bd.RemoveAuthentication();
		}
		
		private void btnRecalibrate_Click(object sender, System.EventArgs e)
		{
			if (dgvBrailleDevices.CurrentRow == null) return;
			BrailleDevice bd = (BrailleDevice)dgvBrailleDevices.CurrentRow.Cells[0].Value;
			// Sets a request flag on the device. The byte used is the one last stored by
			// cboRecalibrateValue_TextChanged.
			bd.HyperBrailleDoRecalibrate = true;
		}
		/// <summary>
		/// Parses the combo text as hex into a byte. "C0" gives 192 and "FF" gives 255. Text that
		/// does not parse or does not fit a byte, such as "100", disables the recalibrate button
		/// instead.
		/// </summary>
		private void cboRecalibrateValue_TextChanged(object sender, System.EventArgs e)
		{
			if (dgvBrailleDevices.CurrentRow == null) return;
			BrailleDevice bd = (BrailleDevice)dgvBrailleDevices.CurrentRow.Cells[0].Value;
			byte value = 0;
			if (byte.TryParse(cboRecalibrateValue.Text, System.Globalization.NumberStyles.HexNumber, null, out value))
			{
				bd.HyperBrailleDoRecalibrateValue = value;
				btnRecalibrate.Enabled = true;
			}
			else
				btnRecalibrate.Enabled = false;
		}
		private void btnTouchReset_Click (object sender, System.EventArgs e)
		{
			// Acts on the virtual device's touches, so no row needs to be selected.
			Program.VirtualDevice.Touches.DoReset = true;
		}
		
		private void btnArduinoReset_Click(object sender, System.EventArgs e)
		{
			if (dgvBrailleDevices.CurrentRow == null) return;
			BrailleDevice bd = (BrailleDevice)dgvBrailleDevices.CurrentRow.Cells[0].Value;
			bd.ArduinoReset();
		}
		/// <summary>
		/// Both LED buttons share this handler. The sender decides the value, true for
		/// btnArduinoDigitalWrite1 and false for the other, and pin 7 is written either way.
		/// </summary>
		private void btnArduinoDigitalWrite_Click(object sender, System.EventArgs e)
		{
			if (dgvBrailleDevices.CurrentRow == null) return;
			BrailleDevice bd = (BrailleDevice)dgvBrailleDevices.CurrentRow.Cells[0].Value;
			byte pin = 7;
			bool value = false;
			if (sender == btnArduinoDigitalWrite1)
			{
				value = true;
			}
			bd.ArduinoDigitalWrite(pin, value);
		}

		private void btnShowWindowsControlPanel_Click(object sender, System.EventArgs e)
		{
			// Starts mmc with devmgmt.msc through Program.RunasAdministrator.
			Program.RunasAdministrator("mmc", "devmgmt.msc");
		}

		private void pnlLeft_Paint(object sender, PaintEventArgs e)
		{

		}

		private void btnPinsOn_Click(object sender, EventArgs e)
		{
			// Sets every pin of the virtual device's pin array, then calls Flush on the virtual
			// device.
			Program.VirtualDevice.PinArray.SetAllPins(true);
			Program.VirtualDevice.Flush();
		}

		private void btnPinsOff_Click(object sender, EventArgs e)
		{
			Program.VirtualDevice.PinArray.SetAllPins(false);
			Program.VirtualDevice.Flush();
		}

		private void btnFingersReset_Click(object sender, EventArgs e)
		{
			// Clears the finger collection and sets its scale back to 1 and its translations to 0,
			// the values shown in the last rows of the property grid.
			Program.VirtualDevice.Fingers.Clear();
			Program.VirtualDevice.Fingers.ScaleFactor = 1.0f;
			Program.VirtualDevice.Fingers.TranslateX = 0.0f;
			Program.VirtualDevice.Fingers.TranslateY = 0.0f;
		}

		private void btnSendDeviceGraphic_Click(object sender, EventArgs e)
		{
			if (dgvBrailleDevices.CurrentRow == null) return;
			BrailleDevice bd = (BrailleDevice)dgvBrailleDevices.CurrentRow.Cells[0].Value;
			bd.SendDeviceGraphic();
		}
		
		/// <summary>
		/// On a right-button release over a device row, remembers that device and shows the context
		/// menu with items enabled for its state. Clicks on headers, where the row index is -1, or
		/// on rows without a device in cell 0 are ignored.
		/// </summary>
		private void dgvBrailleDevices_MouseUp (object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Right) return;
			
			DataGridView dgv = this.dgvBrailleDevices;
			
			DataGridView.HitTestInfo hti = dgv.HitTest(e.X, e.Y);
			if (hti == null) return;
			if (hti.RowIndex == -1) return;
			
			BrailleDevice bd = dgv[0, hti.RowIndex].Value as BrailleDevice;
			if (bd == null) return;
			
			_cmBrailleDevice = bd;
			// The menu and its localised items are created only on the first use. Later
			// right-clicks only update the Checked and Enabled states below.
			if (_cm == null)
			{
				_cm = new ContextMenu();
				System.EventHandler h = new EventHandler(MenuItem_Click);
				_miShowUnusedDevices = _cm.MenuItems.Add("Unused", h);
					Language.InitControl (_miShowUnusedDevices, "Ausgeblendet", "Oculto");
				_miResetCounters = _cm.MenuItems.Add("Reset counters", h);
					Language.InitControl (_miResetCounters, "Zähler zurücksetzen", "Restablecer contador");
				_miConnect = _cm.MenuItems.Add("Connect", h);
					Language.InitControl (_miConnect, "Verbinden", "Conectar");
				_miClose = _cm.MenuItems.Add("Close", h);
					Language.InitControl (_miClose, "Trennen", "Separado");
				_miGetDeviceInformation = _cm.MenuItems.Add("Get device information", h);
					Language.InitControl (_miGetDeviceInformation, "Geräteinformationen anfordern", "Solicitar información del dispositivo");
				_miToUsbBD = _cm.MenuItems.Add("Change to USB BD", h);
					Language.InitControl (_miToUsbBD, "Ändern auf USB BD", "Cambiar a USB BD");
				_miToUsbHyperBraille = _cm.MenuItems.Add("Change to USB HyperBraille/BrailleDis", h);
					Language.InitControl (_miToUsbHyperBraille, "Ändern auf USB HyperBraille / BrailleDis", "Cambiar a USB HyperBraille / BrailleDis");
				_miToHyperflat = _cm.MenuItems.Add("Change to Hyperflat", h);
					Language.InitControl (_miToHyperflat, "Ändern auf Hyperflat", "Cambiar a Hyperflat");
				_miToTactile2D = _cm.MenuItems.Add("Change to Tactile2D", h);
					Language.InitControl (_miToTactile2D, "Ändern auf Tactile2D", "Cambiar a Tactile2D");
				_miToHyperBrailleF = _cm.MenuItems.Add("Change to HyperBrailleF", h);
					Language.InitControl (_miToHyperBrailleF, "Ändern auf HyperBrailleF", "Cambiar a HyperBrailleF");
				_miPair = _cm.MenuItems.Add("Pairing", h);
					Language.InitControl (_miPair, "Koppeln", "Acoplar");
				_miUnPair = _cm.MenuItems.Add("Remove pairing", h);
					Language.InitControl (_miUnPair, "Entkoppeln", "Desacoplamiento");
				_miRemove = _cm.MenuItems.Add("Remove", h);
					Language.InitControl (_miRemove, "Entfernen", "Eliminar");
				Language.ChangeControls();
			}
			
			// Reset counters, device information, USB BD and HyperBrailleF are not touched here,
			// so they keep their default enabled state.
			_miShowUnusedDevices.Checked = bd.Unused;
			_miConnect.Enabled = !bd.IsConnected();
			_miClose.Enabled = bd.IsConnected();
			_miToHyperflat.Enabled = true;
			_miToTactile2D.Enabled = true;
			_miToUsbHyperBraille.Enabled = true;
			// Pairing and unpairing need a disconnected device and are chosen by BTAuthenticated.
			// The communication type is not checked here, unlike the page buttons.
			_miPair.Enabled = !bd.IsConnected() && !bd.BTAuthenticated;
			_miUnPair.Enabled = !bd.IsConnected() && bd.BTAuthenticated;
			_miRemove.Enabled = true;
			
			_cm.Show(dgv, e.Location);
		}
		/// <summary>
		/// Runs the chosen menu action on _cmBrailleDevice, the device that was right-clicked. An
		/// unknown sender breaks into the debugger.
		/// </summary>
		private void MenuItem_Click (object sender, EventArgs e)
		{
			if (sender == _miShowUnusedDevices)
			{
				// The item shows Unused as its check mark, so a click stores the opposite of what
				// was shown.
				_cmBrailleDevice.Unused = !_miShowUnusedDevices.Checked;
			}
			else if (sender == _miResetCounters)
			{
				_cmBrailleDevice.ResetCounters();
			}
			else if (sender == _miConnect)
			{
				_cmBrailleDevice.DoConnect = true;
			}
			else if (sender == _miClose)
			{
				_cmBrailleDevice.Close();
			}
			else if (sender == _miGetDeviceInformation)
			{
				_cmBrailleDevice.ThreadWrite_HID_GetVersion();
			}
			else if (sender == _miToUsbBD)
			{
				// These two items change ConnectionType as well as DeviceType. The three items
				// below change DeviceFamily and DeviceType and leave ConnectionType as it is.
				_cmBrailleDevice.ConnectionType = ConnectionType.USB_BD;
				_cmBrailleDevice.DeviceType = BrailleDeviceType.BDII40;
			}
			else if (sender == _miToUsbHyperBraille)
			{
				_cmBrailleDevice.ConnectionType = ConnectionType.USB_HyperBraille;
				_cmBrailleDevice.DeviceType = BrailleDeviceType.Unknown;
			}
			else if (sender == _miToHyperflat)
			{
				_cmBrailleDevice.DeviceFamily = BrailleDeviceFamily.Hyperflat;
				_cmBrailleDevice.DeviceType = BrailleDeviceType.Hyperflat_76x48;
			}
			else if (sender == _miToTactile2D)
			{
				_cmBrailleDevice.DeviceFamily = BrailleDeviceFamily.Tactile2D;
				_cmBrailleDevice.DeviceType = BrailleDeviceType.Tactile2D_48x39;
			}
			else if (sender == _miToHyperBrailleF)
			{
				_cmBrailleDevice.DeviceFamily = BrailleDeviceFamily.HyperBraille_F;
				_cmBrailleDevice.DeviceType = BrailleDeviceType.HyperBraille_F;
			}
			else if (sender == _miPair)
			{
				_cmBrailleDevice.Authenticate();
			}
			else if (sender == _miUnPair)
			{
				_cmBrailleDevice.RemoveAuthentication();
			}
			else if (sender == _miRemove)
			{
				// Only removes the device from the collection. Its row is not stamped on the next
				// tick and is swept out of the grid there.
				Program.BrailleDevices.Remove(_cmBrailleDevice);
			}
			else System.Diagnostics.Debugger.Break();
		}

		private void chkSearchBluetooth_CheckedChanged(object sender, EventArgs e)
		{
			// Each search checkbox starts its search when checked and stops it when cleared.
			if (chkSearchBluetooth.Checked) Program.BrailleDevices.SearchBluetoothStart();
			else Program.BrailleDevices.SearchBluetoothStop();
		}

		private void chkSearchUSB_CheckedChanged(object sender, EventArgs e)
		{
			if (chkSearchUSB.Checked) Program.BrailleDevices.SearchUSBStart();
			else Program.BrailleDevices.SearchUSBStop();
		}

		private void chkSearchSerial_CheckedChanged(object sender, EventArgs e)
		{
			if (chkSearchSerial.Checked) Program.BrailleDevices.SearchSerialStart();
			else Program.BrailleDevices.SearchSerialStop();
		}

		private void chkBrailleDeviceCanChangeVirtualDevice_CheckedChanged(object sender, EventArgs e)
		{
			// Writes a program-wide setting. Timer_Tick shows this setting on the checkbox again
			// on every tick.
			Program.BrailleDeviceCanChangeVirtualDevice = chkBrailleDeviceCanChangeVirtualDevice.Checked;
		}

		private void chkSendOnlyChanges_CheckedChanged(object sender, EventArgs e)
		{
			if (dgvBrailleDevices.CurrentRow == null) return;
			BrailleDevice bd = (BrailleDevice)dgvBrailleDevices.CurrentRow.Cells[0].Value;
			// Stored per device. SelectionChanged reloads the box from the current device, and on
			// every tick because the list refresh calls it.
			bd.SendOnlyChanges = chkSendOnlyChanges.Checked;
		}

		
		#region Designer
		/// <summary>
		/// Disposes the designer container when disposing is true, then lets the base class release
		/// the control.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// Creates and lays out the controls and wires their events. The constructor relies on it
		/// having run before it localises controls and fills the filter tree.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnArduinoDigitalWrite1 = new System.Windows.Forms.Button();
			this.btnArduinoDigitalWrite0 = new System.Windows.Forms.Button();
			this.btnShowWindowsControlPanel = new System.Windows.Forms.Button();
			this.btnArduinoReset = new System.Windows.Forms.Button();
			this.btnRecalibrate = new System.Windows.Forms.Button();
			this.btnTouchReset = new System.Windows.Forms.Button();
			this.cboRecalibrateValue = new System.Windows.Forms.ComboBox();
			this.btnDeviceConnect = new System.Windows.Forms.Button();
			this.btnAuthenticate = new System.Windows.Forms.Button();
			this.btnRemoveAuthentication = new System.Windows.Forms.Button();
			this.btnDeviceClose = new System.Windows.Forms.Button();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.pnlLeft = new System.Windows.Forms.Panel();
			this.chkSendOnlyChanges = new System.Windows.Forms.CheckBox();
			this.chkBrailleDeviceCanChangeVirtualDevice = new System.Windows.Forms.CheckBox();
			this.chkReconnect = new System.Windows.Forms.CheckBox();
			this.chkSearchSerial = new System.Windows.Forms.CheckBox();
			this.chkSearchUSB = new System.Windows.Forms.CheckBox();
			this.chkSearchBluetooth = new System.Windows.Forms.CheckBox();
			this.lblFilter = new System.Windows.Forms.Label();
			this.tvFilter = new System.Windows.Forms.TreeView();
			this.btnSendDeviceGraphic = new System.Windows.Forms.Button();
			this.btnFingersReset = new System.Windows.Forms.Button();
			this.btnPinsOn = new System.Windows.Forms.Button();
			this.btnPinsOff = new System.Windows.Forms.Button();
			this.pnlRight = new System.Windows.Forms.Panel();
			this.lblProperties = new System.Windows.Forms.Label();
			this.dgvBrailleDevices = new Ralnetec.ZALBEVIO.DataGridView();
			this.dgvBrailleDevice = new Ralnetec.ZALBEVIO.DataGridView();
			this.pnlLeft.SuspendLayout();
			this.pnlRight.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvBrailleDevices)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvBrailleDevice)).BeginInit();
			this.SuspendLayout();
			// 
			// btnArduinoDigitalWrite1
			// 
			this.btnArduinoDigitalWrite1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnArduinoDigitalWrite1.Enabled = false;
			this.btnArduinoDigitalWrite1.Location = new System.Drawing.Point(525, 419);
			this.btnArduinoDigitalWrite1.Name = "btnArduinoDigitalWrite1";
			this.btnArduinoDigitalWrite1.Size = new System.Drawing.Size(65, 23);
			this.btnArduinoDigitalWrite1.TabIndex = 121;
			this.btnArduinoDigitalWrite1.Text = "LED ON";
			this.btnArduinoDigitalWrite1.UseVisualStyleBackColor = true;
			this.btnArduinoDigitalWrite1.Click += new System.EventHandler(this.btnArduinoDigitalWrite_Click);
			// 
			// btnArduinoDigitalWrite0
			// 
			this.btnArduinoDigitalWrite0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnArduinoDigitalWrite0.Enabled = false;
			this.btnArduinoDigitalWrite0.Location = new System.Drawing.Point(525, 390);
			this.btnArduinoDigitalWrite0.Name = "btnArduinoDigitalWrite0";
			this.btnArduinoDigitalWrite0.Size = new System.Drawing.Size(65, 23);
			this.btnArduinoDigitalWrite0.TabIndex = 120;
			this.btnArduinoDigitalWrite0.Text = "LED OFF";
			this.btnArduinoDigitalWrite0.UseVisualStyleBackColor = true;
			this.btnArduinoDigitalWrite0.Click += new System.EventHandler(this.btnArduinoDigitalWrite_Click);
			// 
			// btnShowWindowsControlPanel
			// 
			this.btnShowWindowsControlPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnShowWindowsControlPanel.Image = global::Ralnetec.ZALBEVIO.Resources.Shield;
			this.btnShowWindowsControlPanel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnShowWindowsControlPanel.Location = new System.Drawing.Point(293, 419);
			this.btnShowWindowsControlPanel.Name = "btnShowWindowsControlPanel";
			this.btnShowWindowsControlPanel.Size = new System.Drawing.Size(226, 23);
			this.btnShowWindowsControlPanel.TabIndex = 116;
			this.btnShowWindowsControlPanel.Text = "Control Panel...";
			this.btnShowWindowsControlPanel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnShowWindowsControlPanel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnShowWindowsControlPanel.UseVisualStyleBackColor = true;
			this.btnShowWindowsControlPanel.Click += new System.EventHandler(this.btnShowWindowsControlPanel_Click);
			// 
			// btnArduinoReset
			// 
			this.btnArduinoReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnArduinoReset.Enabled = false;
			this.btnArduinoReset.Location = new System.Drawing.Point(419, 390);
			this.btnArduinoReset.Name = "btnArduinoReset";
			this.btnArduinoReset.Size = new System.Drawing.Size(100, 23);
			this.btnArduinoReset.TabIndex = 115;
			this.btnArduinoReset.Text = "Reset";
			this.btnArduinoReset.UseVisualStyleBackColor = true;
			this.btnArduinoReset.Click += new System.EventHandler(this.btnArduinoReset_Click);
			// 
			// btnRecalibrate
			// 
			this.btnRecalibrate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnRecalibrate.Enabled = false;
			this.btnRecalibrate.Location = new System.Drawing.Point(187, 390);
			this.btnRecalibrate.Name = "btnRecalibrate";
			this.btnRecalibrate.Size = new System.Drawing.Size(100, 23);
			this.btnRecalibrate.TabIndex = 112;
			this.btnRecalibrate.Text = "Recalibrate";
			this.btnRecalibrate.UseVisualStyleBackColor = true;
			this.btnRecalibrate.Click += new System.EventHandler(this.btnRecalibrate_Click);
			// 
			// btnTouchReset
			// 
			this.btnTouchReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnTouchReset.Enabled = false;
			this.btnTouchReset.Location = new System.Drawing.Point(187, 419);
			this.btnTouchReset.Name = "btnTouchReset";
			this.btnTouchReset.Size = new System.Drawing.Size(100, 23);
			this.btnTouchReset.TabIndex = 113;
			this.btnTouchReset.Text = "Touch Reset";
			this.btnTouchReset.UseVisualStyleBackColor = true;
			this.btnTouchReset.Click += new System.EventHandler(this.btnTouchReset_Click);
			// 
			// cboRecalibrateValue
			// 
			this.cboRecalibrateValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cboRecalibrateValue.Enabled = false;
			this.cboRecalibrateValue.FormattingEnabled = true;
			this.cboRecalibrateValue.Items.AddRange(new object[] {
									"FF",
									"C0",
									"00"});
			this.cboRecalibrateValue.Location = new System.Drawing.Point(293, 390);
			this.cboRecalibrateValue.Name = "cboRecalibrateValue";
			this.cboRecalibrateValue.Size = new System.Drawing.Size(120, 21);
			this.cboRecalibrateValue.TabIndex = 114;
			this.cboRecalibrateValue.TextChanged += new System.EventHandler(this.cboRecalibrateValue_TextChanged);
			// 
			// btnDeviceConnect
			// 
			this.btnDeviceConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDeviceConnect.Enabled = false;
			this.btnDeviceConnect.Location = new System.Drawing.Point(0, 390);
			this.btnDeviceConnect.Name = "btnDeviceConnect";
			this.btnDeviceConnect.Size = new System.Drawing.Size(75, 23);
			this.btnDeviceConnect.TabIndex = 101;
			this.btnDeviceConnect.Text = "Connect";
			this.btnDeviceConnect.UseVisualStyleBackColor = true;
			this.btnDeviceConnect.Click += new System.EventHandler(this.btnDeviceConnect_Click);
			// 
			// btnAuthenticate
			// 
			this.btnAuthenticate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAuthenticate.Enabled = false;
			this.btnAuthenticate.Location = new System.Drawing.Point(81, 390);
			this.btnAuthenticate.Name = "btnAuthenticate";
			this.btnAuthenticate.Size = new System.Drawing.Size(100, 23);
			this.btnAuthenticate.TabIndex = 110;
			this.btnAuthenticate.Text = "Authenticate";
			this.btnAuthenticate.UseVisualStyleBackColor = true;
			this.btnAuthenticate.Click += new System.EventHandler(this.btnAuthenticate_Click);
			// 
			// btnRemoveAuthentication
			// 
			this.btnRemoveAuthentication.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnRemoveAuthentication.Enabled = false;
			this.btnRemoveAuthentication.Location = new System.Drawing.Point(81, 419);
			this.btnRemoveAuthentication.Name = "btnRemoveAuthentication";
			this.btnRemoveAuthentication.Size = new System.Drawing.Size(100, 23);
			this.btnRemoveAuthentication.TabIndex = 111;
			this.btnRemoveAuthentication.Text = "Remove pairing";
			this.btnRemoveAuthentication.UseVisualStyleBackColor = true;
			this.btnRemoveAuthentication.Click += new System.EventHandler(this.btnRemoveAuthentication_Click);
			// 
			// btnDeviceClose
			// 
			this.btnDeviceClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDeviceClose.Enabled = false;
			this.btnDeviceClose.Location = new System.Drawing.Point(0, 419);
			this.btnDeviceClose.Name = "btnDeviceClose";
			this.btnDeviceClose.Size = new System.Drawing.Size(75, 23);
			this.btnDeviceClose.TabIndex = 102;
			this.btnDeviceClose.Text = "Close";
			this.btnDeviceClose.UseVisualStyleBackColor = true;
			this.btnDeviceClose.Click += new System.EventHandler(this.btnDeviceClose_Click);
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
			this.splitter1.Location = new System.Drawing.Point(1055, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 442);
			this.splitter1.TabIndex = 824;
			this.splitter1.TabStop = false;
			// 
			// pnlLeft
			// 
			this.pnlLeft.Controls.Add(this.chkSendOnlyChanges);
			this.pnlLeft.Controls.Add(this.chkBrailleDeviceCanChangeVirtualDevice);
			this.pnlLeft.Controls.Add(this.chkReconnect);
			this.pnlLeft.Controls.Add(this.chkSearchSerial);
			this.pnlLeft.Controls.Add(this.chkSearchUSB);
			this.pnlLeft.Controls.Add(this.chkSearchBluetooth);
			this.pnlLeft.Controls.Add(this.lblFilter);
			this.pnlLeft.Controls.Add(this.tvFilter);
			this.pnlLeft.Controls.Add(this.btnSendDeviceGraphic);
			this.pnlLeft.Controls.Add(this.btnFingersReset);
			this.pnlLeft.Controls.Add(this.btnPinsOn);
			this.pnlLeft.Controls.Add(this.btnPinsOff);
			this.pnlLeft.Controls.Add(this.dgvBrailleDevices);
			this.pnlLeft.Controls.Add(this.btnDeviceClose);
			this.pnlLeft.Controls.Add(this.btnArduinoDigitalWrite1);
			this.pnlLeft.Controls.Add(this.btnRemoveAuthentication);
			this.pnlLeft.Controls.Add(this.btnArduinoDigitalWrite0);
			this.pnlLeft.Controls.Add(this.btnAuthenticate);
			this.pnlLeft.Controls.Add(this.btnShowWindowsControlPanel);
			this.pnlLeft.Controls.Add(this.btnDeviceConnect);
			this.pnlLeft.Controls.Add(this.btnArduinoReset);
			this.pnlLeft.Controls.Add(this.cboRecalibrateValue);
			this.pnlLeft.Controls.Add(this.btnRecalibrate);
			this.pnlLeft.Controls.Add(this.btnTouchReset);
			this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlLeft.Location = new System.Drawing.Point(0, 0);
			this.pnlLeft.Margin = new System.Windows.Forms.Padding(0);
			this.pnlLeft.Name = "pnlLeft";
			this.pnlLeft.Size = new System.Drawing.Size(1055, 442);
			this.pnlLeft.TabIndex = 825;
			this.pnlLeft.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlLeft_Paint);
			// 
			// chkSendOnlyChanges
			// 
			this.chkSendOnlyChanges.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.chkSendOnlyChanges.Location = new System.Drawing.Point(848, 367);
			this.chkSendOnlyChanges.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.chkSendOnlyChanges.Name = "chkSendOnlyChanges";
			this.chkSendOnlyChanges.Size = new System.Drawing.Size(201, 17);
			this.chkSendOnlyChanges.TabIndex = 142;
			this.chkSendOnlyChanges.Text = "Send only changes";
			this.chkSendOnlyChanges.UseVisualStyleBackColor = true;
			this.chkSendOnlyChanges.CheckedChanged += new System.EventHandler(this.chkSendOnlyChanges_CheckedChanged);
			// 
			// chkBrailleDeviceCanChangeVirtualDevice
			// 
			this.chkBrailleDeviceCanChangeVirtualDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chkBrailleDeviceCanChangeVirtualDevice.AutoEllipsis = true;
			this.chkBrailleDeviceCanChangeVirtualDevice.Location = new System.Drawing.Point(655, 0);
			this.chkBrailleDeviceCanChangeVirtualDevice.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
			this.chkBrailleDeviceCanChangeVirtualDevice.Name = "chkBrailleDeviceCanChangeVirtualDevice";
			this.chkBrailleDeviceCanChangeVirtualDevice.Size = new System.Drawing.Size(400, 17);
			this.chkBrailleDeviceCanChangeVirtualDevice.TabIndex = 13;
			this.chkBrailleDeviceCanChangeVirtualDevice.Text = "A new connected device can change the device in the view";
			this.chkBrailleDeviceCanChangeVirtualDevice.UseVisualStyleBackColor = true;
			this.chkBrailleDeviceCanChangeVirtualDevice.CheckedChanged += new System.EventHandler(this.chkBrailleDeviceCanChangeVirtualDevice_CheckedChanged);
			// 
			// chkReconnect
			// 
			this.chkReconnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.chkReconnect.Location = new System.Drawing.Point(3, 367);
			this.chkReconnect.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.chkReconnect.Name = "chkReconnect";
			this.chkReconnect.Size = new System.Drawing.Size(178, 17);
			this.chkReconnect.TabIndex = 100;
			this.chkReconnect.Text = "Reconnect";
			this.chkReconnect.UseVisualStyleBackColor = true;
			this.chkReconnect.CheckedChanged += new System.EventHandler(this.chkReconnect_CheckedChanged);
			// 
			// chkSearchSerial
			// 
			this.chkSearchSerial.Location = new System.Drawing.Point(439, 0);
			this.chkSearchSerial.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.chkSearchSerial.Name = "chkSearchSerial";
			this.chkSearchSerial.Size = new System.Drawing.Size(120, 17);
			this.chkSearchSerial.TabIndex = 12;
			this.chkSearchSerial.Text = "Search Serial";
			this.chkSearchSerial.UseVisualStyleBackColor = true;
			this.chkSearchSerial.CheckedChanged += new System.EventHandler(this.chkSearchSerial_CheckedChanged);
			// 
			// chkSearchUSB
			// 
			this.chkSearchUSB.Location = new System.Drawing.Point(313, 0);
			this.chkSearchUSB.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.chkSearchUSB.Name = "chkSearchUSB";
			this.chkSearchUSB.Size = new System.Drawing.Size(120, 17);
			this.chkSearchUSB.TabIndex = 11;
			this.chkSearchUSB.Text = "Search USB";
			this.chkSearchUSB.UseVisualStyleBackColor = true;
			this.chkSearchUSB.CheckedChanged += new System.EventHandler(this.chkSearchUSB_CheckedChanged);
			// 
			// chkSearchBluetooth
			// 
			this.chkSearchBluetooth.Location = new System.Drawing.Point(187, 0);
			this.chkSearchBluetooth.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.chkSearchBluetooth.Name = "chkSearchBluetooth";
			this.chkSearchBluetooth.Size = new System.Drawing.Size(120, 17);
			this.chkSearchBluetooth.TabIndex = 10;
			this.chkSearchBluetooth.Text = "Search Bluetooth";
			this.chkSearchBluetooth.UseVisualStyleBackColor = true;
			this.chkSearchBluetooth.CheckedChanged += new System.EventHandler(this.chkSearchBluetooth_CheckedChanged);
			// 
			// lblFilter
			// 
			this.lblFilter.Location = new System.Drawing.Point(0, 0);
			this.lblFilter.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.lblFilter.Name = "lblFilter";
			this.lblFilter.Size = new System.Drawing.Size(75, 21);
			this.lblFilter.TabIndex = 0;
			this.lblFilter.Text = "Filter";
			this.lblFilter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tvFilter
			// 
			this.tvFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			this.tvFilter.CheckBoxes = true;
			this.tvFilter.Location = new System.Drawing.Point(0, 24);
			this.tvFilter.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
			this.tvFilter.Name = "tvFilter";
			this.tvFilter.Size = new System.Drawing.Size(181, 340);
			this.tvFilter.TabIndex = 1;
			this.tvFilter.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvFilter_AfterCheck);
			// 
			// btnSendDeviceGraphic
			// 
			this.btnSendDeviceGraphic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSendDeviceGraphic.Enabled = false;
			this.btnSendDeviceGraphic.Location = new System.Drawing.Point(848, 419);
			this.btnSendDeviceGraphic.Name = "btnSendDeviceGraphic";
			this.btnSendDeviceGraphic.Size = new System.Drawing.Size(120, 23);
			this.btnSendDeviceGraphic.TabIndex = 131;
			this.btnSendDeviceGraphic.Text = "Send Device Graphic";
			this.btnSendDeviceGraphic.UseVisualStyleBackColor = true;
			this.btnSendDeviceGraphic.Click += new System.EventHandler(this.btnSendDeviceGraphic_Click);
			// 
			// btnFingersReset
			// 
			this.btnFingersReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnFingersReset.Enabled = false;
			this.btnFingersReset.Location = new System.Drawing.Point(848, 390);
			this.btnFingersReset.Name = "btnFingersReset";
			this.btnFingersReset.Size = new System.Drawing.Size(120, 23);
			this.btnFingersReset.TabIndex = 130;
			this.btnFingersReset.Text = "Reset fingers";
			this.btnFingersReset.UseVisualStyleBackColor = true;
			this.btnFingersReset.Click += new System.EventHandler(this.btnFingersReset_Click);
			// 
			// btnPinsOn
			// 
			this.btnPinsOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPinsOn.Location = new System.Drawing.Point(974, 390);
			this.btnPinsOn.Name = "btnPinsOn";
			this.btnPinsOn.Size = new System.Drawing.Size(75, 23);
			this.btnPinsOn.TabIndex = 140;
			this.btnPinsOn.Text = "Pins ON";
			this.btnPinsOn.UseVisualStyleBackColor = true;
			this.btnPinsOn.Click += new System.EventHandler(this.btnPinsOn_Click);
			// 
			// btnPinsOff
			// 
			this.btnPinsOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPinsOff.Location = new System.Drawing.Point(974, 419);
			this.btnPinsOff.Name = "btnPinsOff";
			this.btnPinsOff.Size = new System.Drawing.Size(75, 23);
			this.btnPinsOff.TabIndex = 141;
			this.btnPinsOff.Text = "Pins OFF";
			this.btnPinsOff.UseVisualStyleBackColor = true;
			this.btnPinsOff.Click += new System.EventHandler(this.btnPinsOff_Click);
			// 
			// pnlRight
			// 
			this.pnlRight.Controls.Add(this.lblProperties);
			this.pnlRight.Controls.Add(this.dgvBrailleDevice);
			this.pnlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnlRight.Location = new System.Drawing.Point(1058, 0);
			this.pnlRight.Margin = new System.Windows.Forms.Padding(0);
			this.pnlRight.Name = "pnlRight";
			this.pnlRight.Size = new System.Drawing.Size(250, 442);
			this.pnlRight.TabIndex = 826;
			// 
			// lblProperties
			// 
			this.lblProperties.Location = new System.Drawing.Point(0, 0);
			this.lblProperties.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.lblProperties.Name = "lblProperties";
			this.lblProperties.Size = new System.Drawing.Size(133, 21);
			this.lblProperties.TabIndex = 20;
			this.lblProperties.Text = "Properties";
			this.lblProperties.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dgvBrailleDevices
			// 
			this.dgvBrailleDevices.AllowUserToAddRows = false;
			this.dgvBrailleDevices.AllowUserToDeleteRows = false;
			this.dgvBrailleDevices.AllowUserToOrderColumns = true;
			this.dgvBrailleDevices.AllowUserToResizeRows = false;
			this.dgvBrailleDevices.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.dgvBrailleDevices.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dgvBrailleDevices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvBrailleDevices.EnableHeadersVisualStyles = false;
			this.dgvBrailleDevices.Location = new System.Drawing.Point(187, 24);
			this.dgvBrailleDevices.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.dgvBrailleDevices.MultiSelect = false;
			this.dgvBrailleDevices.Name = "dgvBrailleDevices";
			this.dgvBrailleDevices.RowHeadersVisible = false;
			this.dgvBrailleDevices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvBrailleDevices.ShowContextMenu = true;
			this.dgvBrailleDevices.ShowContextMenuColumnsDialog = true;
			this.dgvBrailleDevices.ShowContextMenuColumnsVisible = true;
			this.dgvBrailleDevices.ShowContextMenuTextCopy = true;
			this.dgvBrailleDevices.Size = new System.Drawing.Size(868, 340);
			this.dgvBrailleDevices.Sortable = true;
			this.dgvBrailleDevices.TabIndex = 14;
			this.dgvBrailleDevices.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBrailleDevices_CellContentClick);
			this.dgvBrailleDevices.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBrailleDevices_CellValueChanged);
			this.dgvBrailleDevices.SelectionChanged += new System.EventHandler(this.dgvBrailleDevices_SelectionChanged);
			this.dgvBrailleDevices.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dgvBrailleDevices_MouseUp);
			// 
			// dgvBrailleDevice
			// 
			this.dgvBrailleDevice.AllowUserToAddRows = false;
			this.dgvBrailleDevice.AllowUserToDeleteRows = false;
			this.dgvBrailleDevice.AllowUserToOrderColumns = true;
			this.dgvBrailleDevice.AllowUserToResizeRows = false;
			this.dgvBrailleDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.dgvBrailleDevice.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader;
			this.dgvBrailleDevice.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dgvBrailleDevice.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvBrailleDevice.ColumnHeadersVisible = false;
			this.dgvBrailleDevice.EnableHeadersVisualStyles = false;
			this.dgvBrailleDevice.GridColor = System.Drawing.SystemColors.ControlLight;
			this.dgvBrailleDevice.Location = new System.Drawing.Point(0, 24);
			this.dgvBrailleDevice.Margin = new System.Windows.Forms.Padding(0);
			this.dgvBrailleDevice.MultiSelect = false;
			this.dgvBrailleDevice.Name = "dgvBrailleDevice";
			this.dgvBrailleDevice.RowHeadersVisible = false;
			this.dgvBrailleDevice.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.dgvBrailleDevice.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dgvBrailleDevice.ShowContextMenu = true;
			this.dgvBrailleDevice.ShowContextMenuColumnsDialog = true;
			this.dgvBrailleDevice.ShowContextMenuColumnsVisible = true;
			this.dgvBrailleDevice.ShowContextMenuTextCopy = true;
			this.dgvBrailleDevice.Size = new System.Drawing.Size(250, 418);
			this.dgvBrailleDevice.Sortable = true;
			this.dgvBrailleDevice.TabIndex = 21;
			// 
			// PageBrailleDevices
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlLeft);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.pnlRight);
			this.DoubleBuffered = true;
			this.Name = "PageBrailleDevices";
			this.Size = new System.Drawing.Size(1308, 442);
			this.Load += new System.EventHandler(this.Page_Load);
			this.pnlLeft.ResumeLayout(false);
			this.pnlRight.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvBrailleDevices)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvBrailleDevice)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
