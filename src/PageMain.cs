/*
 * Main settings page for the virtual pin device in Program.VirtualDevice. Its event handlers write
 * user changes straight into that shared device object, and most of them call Flush afterwards.
 * Timer_Tick is called from outside; it copies the device state back into the controls so that
 * changes made elsewhere show up. Each copy in Timer_Tick assigns a value only when it differs,
 * and it skips combo boxes whose list is open so a choice the user is still making is not
 * overwritten. The device-type tree is built once, and the movie list and line pickers follow the
 * current pin array size.
 */
using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ralnetec.ZALBEVIO
{
	public class PageMain : UserControl
	{
		#region Members
		/// <summary>
		/// Created on the first designer click and then kept, so later clicks reopen the same form.
		/// </summary>
		protected PinMovieConfigurator _frmPinMovieConfigurator;
		/// <summary>
		/// Time of the last clock redraw; it starts at DateTime.MinValue, so the first tick with
		/// the clock on draws at once.
		/// </summary>
		private DateTime _dtLastShowDateTime;
		#endregion
		private System.Windows.Forms.Label lblPWMValue;
		private System.Windows.Forms.ComboBox cboPWMValue;
		private System.Windows.Forms.CheckBox chkShowDateTime;
		private System.Windows.Forms.TextBox txtText;
		private System.Windows.Forms.GroupBox gbPinPlayer;
		private System.Windows.Forms.Label lblPinPlayerInterval;
		private System.Windows.Forms.ComboBox cboPinPlayerMovie;
		private System.Windows.Forms.Button btnPinMovieDesigner;
		private System.Windows.Forms.ComboBox cboPinPlayerInterval;
		private System.Windows.Forms.Button btnPinPlayerTrigger;
		private System.Windows.Forms.ComboBox cboPinPlayerMode;
		private System.Windows.Forms.CheckBox chkPinPlayerBeep;
		private System.Windows.Forms.CheckBox chkPinPlayerEnabled;
		private System.Windows.Forms.Button btnAllOn;
		private System.Windows.Forms.Button btnAllOff;
		private System.Windows.Forms.Button btnDeviceTyp;
		private System.Windows.Forms.CheckBox chkDrawCrossByMouse;
		private System.Windows.Forms.CheckBox chkDrawHorizontalLine;
		private System.Windows.Forms.ComboBox cboHorizontalLine;
		private System.Windows.Forms.ComboBox cboVerticalLine;
		private System.Windows.Forms.CheckBox chkDrawVerticalLine;
		/// <summary>
		/// Filled by FillDeviceTypes; cboDeviceType_SelectedItemChanged casts its SelectedItem to
		/// DeviceType.
		/// </summary>
		private ComboBoxTreeView cboDeviceType;
		
	    private System.ComponentModel.IContainer components = null;  
		
		public PageMain()
		{
			InitializeComponent();
			
			// Returns early when Program.IsVisualStudio() is true, leaving the designer texts in
			// place and the lists unfilled.
			if (Program.IsVisualStudio())
				return;

			Language.InitControl(btnAllOn, "Alle AN", "Encender");
			Language.InitControl(btnAllOff, "Alle AUS", "Apagar");
			Language.InitControl(chkShowDateTime, "Uhrzeit anzeigen", "Mostrar hora");
			Language.InitControl(chkDrawCrossByMouse, "Kreuz mit Maus zeichnen", "Dibuja una cruz con el mouse");
			Language.InitControl(chkDrawVerticalLine, "Vertikale Linie zeichnen (X)", "Dibuja una linea vertical (X)");
			Language.InitControl(chkDrawHorizontalLine, "Horizontale Linie zeichnen (Y)", "Dibuja una linea horizontal (Y)");
			Language.InitControl(gbPinPlayer, "Pin-Abspieler:", "Pin-jugador:");
			Language.InitControl(chkPinPlayerEnabled, "Abspielen", "Reproducir ");
			Language.InitControl(chkPinPlayerBeep, "Ton abspielen (Beep)", "Reproducir sonido (pitido)");
			Language.InitControl(btnPinPlayerTrigger, "Nächster", "Próximo,");
			Language.InitControl(lblPinPlayerInterval, "Zeit:", "Tiempo:");
			Language.InitControl(lblPWMValue, "PWM-Wert:", "Valor PWM");

			// Item order must match PinPlayerMode: Timer_Tick uses (int)Mode as the index and
			// cboPinPlayerMode_SelectedIndexChanged maps 0 Up, 1 Down, 2 UpDown, 3 Random.
			cboPinPlayerMode.Items.Clear();
			cboPinPlayerMode.Items.Add("Up");
			cboPinPlayerMode.Items.Add("Down");
			cboPinPlayerMode.Items.Add("UpDown");
			cboPinPlayerMode.Items.Add("Random");
			// Texts are replaced by index, so these indexes must follow the Add order above.
			Language.InitControl(cboPinPlayerMode.Items, 0, "Vorwärts", "Adelante");
			Language.InitControl(cboPinPlayerMode.Items, 1, "Rückwärts", "Atrás");
			Language.InitControl(cboPinPlayerMode.Items, 2, "Vor-Zurück", "De ida y vuelta");
			Language.InitControl(cboPinPlayerMode.Items, 3, "Zufall", "Casual");
			
			cboPWMValue.Items.Clear();
			// Items are the ints 0 to 7, so SelectedIndex equals the PWM value and is used as such
			// in both directions.
			for (int index = 0; index < 8; index++)
			{
				cboPWMValue.Items.Add(index);
			}

			cboPinPlayerInterval.Items.Clear();
			// Entries "0" to "39"; the selected index is used directly as PinPlayer.Interval, so
			// picking "5" sets Interval 5.
			for (int index = 0; index < 40; index++)
			{
				cboPinPlayerInterval.Items.Add(index.ToString());
			}
		}
		


		private void PageMain_Load(object sender, EventArgs e)
		{
			// Mono gives a multiline text box back its designed height when its handle is made.
			txtText.Height = btnAllOn.Top - 6 - txtText.Top;
		}

		/// <summary>
		/// Polls the device and updates the controls. Assigning Checked or SelectedIndex raises the
		/// matching change handler, which writes the same value back; the next tick then finds them
		/// equal.
		/// </summary>
		public void Timer_Tick()
		{
			// A hidden page does nothing, not even the clock redraw.
			if (!Visible)
				return;

			// list of devices
			FillDeviceTypes();

			// Show PWM value only if BD4_PWM is selected
			bool showPWMValue = Program.VirtualDevice.DeviceType == DeviceType.BD4_PWM;
			if (lblPWMValue.Visible != showPWMValue)
				lblPWMValue.Visible = showPWMValue;
			if (cboPWMValue.Visible != showPWMValue)
				cboPWMValue.Visible = showPWMValue;

			// The clock setting is restored from VirtualDeviceControl.dat.
			if (chkShowDateTime.Checked != Program.VirtualDevice.ShowDateTime)
				chkShowDateTime.Checked = Program.VirtualDevice.ShowDateTime;

			DateTime now = DateTime.Now;
			if (chkShowDateTime.Checked)
			{
				// Redraws at most about once a second: with ticks at 0, 400 and 1000 ms, it draws
				// at 0 and at 1000, since 1000 > 999.
				if ((now - _dtLastShowDateTime).TotalMilliseconds > 999)
				{
					_dtLastShowDateTime = now;
					Program.VirtualDevice.PinArray.DrawDateTime();
					Program.VirtualDevice.Flush();
				}
			}

			// Setting SelectedIndex raises cboPWMValue_SelectedIndexChanged, which stores the
			// value and flushes again. While the list is dropped down, the sync waits.
			if (cboPWMValue.SelectedIndex != Program.VirtualDevice.PWMValue)
			{
				if (!cboPWMValue.DroppedDown)
				{
					cboPWMValue.SelectedIndex = Program.VirtualDevice.PWMValue;
				}
			}

			// Runs on every tick, so the movie list follows changes to PinPlayer.Sizes and to the
			// array size.
			RefreshMovieList();

			if (cboPinPlayerInterval.SelectedIndex != Program.VirtualDevice.PinPlayer.Interval)
			{
				if (!cboPinPlayerInterval.DroppedDown)
				{
					cboPinPlayerInterval.SelectedIndex = Program.VirtualDevice.PinPlayer.Interval;
				}
			}

			// The cast assumes each PinPlayerMode value equals its item index in cboPinPlayerMode.
			if (cboPinPlayerMode.SelectedIndex != (int)Program.VirtualDevice.PinPlayer.Mode)
			{
				if (!cboPinPlayerMode.DroppedDown)
				{
					cboPinPlayerMode.SelectedIndex = (int)Program.VirtualDevice.PinPlayer.Mode;
				}
			}

			if (chkPinPlayerEnabled.Checked != Program.VirtualDevice.PinPlayer.Enabled)
				chkPinPlayerEnabled.Checked = Program.VirtualDevice.PinPlayer.Enabled;

			if (chkPinPlayerBeep.Checked != Program.VirtualDevice.PinPlayer.Beep)
				chkPinPlayerBeep.Checked = Program.VirtualDevice.PinPlayer.Beep;
		}

		/// <summary>
		/// Builds the device tree once, then keeps the selection in step with the device.
		/// </summary>
		private void FillDeviceTypes()
		{
			TreeNodeCollection nodes = cboDeviceType.Nodes;

			// Runs only while the tree is empty, so the tree is built on the first call. Group
			// roots appear in this fixed order whatever the IDs are.
			if (nodes.Count == 0)
			{
				// add tree with all device types only once
				nodes.Clear();
				TreeNode bd_root = nodes.Add("BD");
				TreeNode p16_root = nodes.Add("P16");
				TreeNode flat_root = nodes.Add("Flat");
				TreeNode flatPCB_root = nodes.Add("FlatPCB");
				TreeNode bd2_root = nodes.Add("BD II");
				TreeNode bd3_root = nodes.Add("BD III");
				TreeNode bdBlue_root = nodes.Add("BD Blue");
				TreeNode brailleDis_root = nodes.Add("BrailleDis");
				TreeNode hyperbraille_root = nodes.Add("HyperBraille");
				TreeNode hyperflat_root = nodes.Add("Hyperflat");
				TreeNode tactile2d_root = nodes.Add("Tactile2D");
				TreeNode virtual_root = nodes.Add("Virtual");

				foreach (DeviceType deviceType in DeviceType.DeviceTypes)
				{
					TreeNode node = new TreeNode();
					node.Tag = deviceType;
					node.Text = string.Format("{0} ({1}x{2} pins)", deviceType.Name, deviceType.PinCountX, deviceType.PinCountY);

                    // Bits 8 to 15 of the ID pick the group. For example, ID 0x1402 gives (0x1402
                    // >> 8) & 255 = 0x14 = 20, which goes to Flat. Codes 16 and 17 both go to BD,
                    // and 48 and 96 both go to HyperBraille. Any other code is only printed to
                    // debug output and gets no node.
                    int typeValue = (deviceType.ID >> 8) & 255;
					if (typeValue == 16) // BD
						bd_root.Nodes.Add(node);
					else if (typeValue == 17) // BD
						bd_root.Nodes.Add(node);
					else if (typeValue == 20) // FLAT
						flat_root.Nodes.Add(node);
					else if (typeValue == 21) // FLATPCB
						flatPCB_root.Nodes.Add(node);
					else if (typeValue == 24) // P16
						p16_root.Nodes.Add(node);
					else if (typeValue == 32) // BrailleDis
						brailleDis_root.Nodes.Add(node);
					else if (typeValue == 48) // HyperBraille
						hyperbraille_root.Nodes.Add(node);
					else if (typeValue == 64) // BD II
						bd2_root.Nodes.Add(node);
					else if (typeValue == 80) // BD Blue
						bdBlue_root.Nodes.Add(node);
					else if (typeValue == 96) // HyperBraille
						hyperbraille_root.Nodes.Add(node);
					else if (typeValue == 112) // Hyperflat
						hyperflat_root.Nodes.Add(node);
					else if (typeValue == 128) // iC / rp virtual
						virtual_root.Nodes.Add(node);
					else if (typeValue == 144) // Tactile2D
						tactile2d_root.Nodes.Add(node);
					else if (typeValue == 160) // BD III
						bd3_root.Nodes.Add(node);
					else
						Debug.Print("Gerät ist nicht in der Liste: {0}", deviceType);
				}
			}
			

			// While the tree list is open, the device type is not pushed into the selection.
			if (!cboDeviceType.IsDropDown)
			{
				// Update selection only if user do not change it
				if (cboDeviceType.SelectedItem == null)
				{
					cboDeviceType.SelectedItem = Program.VirtualDevice.DeviceType;
				}
				else
				{
					if (cboDeviceType.SelectedItem != Program.VirtualDevice.DeviceType)
					{
						cboDeviceType.SelectedItem = Program.VirtualDevice.DeviceType;
					}
				}
			}
		}

		/// <summary>
		/// Die aktuellen Pin-Pläne werden in der ComboBox erfaßt
		/// </summary>
		private void RefreshMovieList()
		{
			// One timestamp is used for the whole pass. Each item found this time gets it, and
			// older items are removed below.
			DateTime now = DateTime.Now;

			int width;
			int height;

			// Front and Rear use X by Y; other positions swap the two. A 60x40 array at another
			// position therefore matches 40x60 movies.
			if (Program.VirtualDevice.PinArray.WorkingPosition == Position.Front || Program.VirtualDevice.PinArray.WorkingPosition == Position.Rear)
			{
				width = Program.VirtualDevice.PinArray.CountX;
				height = Program.VirtualDevice.PinArray.CountY;
			}
			else
			{
				width = Program.VirtualDevice.PinArray.CountY;
				height = Program.VirtualDevice.PinArray.CountX;
			}

			foreach (PinSize pinSize in Program.VirtualDevice.PinPlayer.Sizes)
			{
				// Only movies of the size group that matches the current width and height are
				// listed.
				if (pinSize.Width == width && pinSize.Height == height)
				{
					foreach (PinMovie movie in pinSize.Movies)
					{
						// Items are matched by reference to the movie object, so a movie that is
						// already listed is not added again.
						PinMovieComboBoxItem item = FindItem(cboPinPlayerMovie, movie);
						if (item == null)
						{
							item = new PinMovieComboBoxItem(movie);
							cboPinPlayerMovie.Items.Add(item);
						}

						item.Timestamp = now;
					}
				}
			}

			// Delete movie items that were not refreshed in this pass
			for (int index = cboPinPlayerMovie.Items.Count - 1; index >= 0; index--)
			{
				// The cast relies on every item having been added above as a PinMovieComboBoxItem.
				PinMovieComboBoxItem item = (PinMovieComboBoxItem)cboPinPlayerMovie.Items[index];
				if (item.Timestamp < now)
				{
					cboPinPlayerMovie.Items.RemoveAt(index);
				}
			}

			if (cboPinPlayerMovie.Items.Count > 0)
			{
				// Selecting the first item raises cboPinPlayerMovie_SelectedIndexChanged, which
				// sets PinPlayer.Movie.
				if (cboPinPlayerMovie.SelectedIndex == -1)
				{
					// user has not yet selected an item -> select the first
					cboPinPlayerMovie.SelectedItem = cboPinPlayerMovie.Items[0];
				}
			}
			
			// Invalidate ComboBox -> Repaint all items
			typeof(ComboBox).InvokeMember("RefreshItems", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.InvokeMethod, null, cboPinPlayerMovie, null);
		}

		/// <summary>
		/// Linear search that compares by reference; it returns null when the movie is not in the
		/// list.
		/// </summary>
		private PinMovieComboBoxItem FindItem(ComboBox cbo, PinMovie movie)
		{
			foreach (PinMovieComboBoxItem item in cbo.Items)
			{
				if (item.Movie == movie)
					return item;
			}
			return null;
		}

		private void txtText_TextChanged(object sender, EventArgs e)
		{
			// Lines are joined with a carriage return only: "AB" and "CD" become "AB\rCD". Every
			// edit flushes.
			Program.VirtualDevice.Text = string.Join("\r", txtText.Lines);
			Program.VirtualDevice.Flush();
		}
		
		void btnAllOn_Click(object sender, EventArgs e)
		{
			Program.VirtualDevice.PinArray.SetAllPins(true);
			Program.VirtualDevice.Flush();
		}

		void btnAllOff_Click(object sender, EventArgs e)
		{
			// Unlike All On, this also clears PinControls before flushing.
			Program.VirtualDevice.PinArray.SetAllPins(false);
			Program.VirtualDevice.PinControls.Clear();
			Program.VirtualDevice.Flush();
		}

		void cboPWMValue_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Returns when no device exists yet.
			if (Program.VirtualDevice == null)
				return;
			
			Program.VirtualDevice.PWMValue = cboPWMValue.SelectedIndex;
			Program.VirtualDevice.Flush();
		}

		private void cboPinPlayerMovie_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The selected item is null when nothing is selected, for example when the list is
			// empty; the movie then stays as it was.
			PinMovieComboBoxItem item = (PinMovieComboBoxItem)cboPinPlayerMovie.SelectedItem;
			if (item != null)
			{
				Program.VirtualDevice.PinPlayer.Movie = item.Movie;
			}
		}

		private void cboPinPlayerInterval_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Program.VirtualDevice.PinPlayer.Interval = cboPinPlayerInterval.SelectedIndex;
		}

		private void cboPinPlayerMode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Any other index, such as -1, leaves Mode unchanged.
			if (cboPinPlayerMode.SelectedIndex == 0)
				Program.VirtualDevice.PinPlayer.Mode = PinPlayerMode.Up;
			else if (cboPinPlayerMode.SelectedIndex == 1)
				Program.VirtualDevice.PinPlayer.Mode = PinPlayerMode.Down;
			else if (cboPinPlayerMode.SelectedIndex == 2)
				Program.VirtualDevice.PinPlayer.Mode = PinPlayerMode.UpDown;
			else if (cboPinPlayerMode.SelectedIndex == 3)
				Program.VirtualDevice.PinPlayer.Mode = PinPlayerMode.Random;
		}

		private void btnPinMovieDesigner_Click(object sender, System.EventArgs e)
		{
			if (_frmPinMovieConfigurator == null)
			{
				// The device's size list is passed only when the form is created; later clicks
				// update only PinCount.
				_frmPinMovieConfigurator = new PinMovieConfigurator(Program.VirtualDevice.PinPlayer.Sizes);
			}
			// Same width/height swap as in RefreshMovieList, so the designer gets the size that
			// the movie list filters on.
			if (Program.VirtualDevice.PinArray.WorkingPosition == Position.Front || Program.VirtualDevice.PinArray.WorkingPosition == Position.Rear)
			{
				_frmPinMovieConfigurator.PinCount = new Size(Program.VirtualDevice.PinArray.CountX, Program.VirtualDevice.PinArray.CountY);
			}
			else
			{
				_frmPinMovieConfigurator.PinCount = new Size(Program.VirtualDevice.PinArray.CountY, Program.VirtualDevice.PinArray.CountX);
			}
			// ShowDialog is modal, so this page waits until the form closes; BringToFront is used
			// only when the form is already visible.
			if (_frmPinMovieConfigurator.Visible)
			{
				_frmPinMovieConfigurator.BringToFront();
			}
			else
			{
				_frmPinMovieConfigurator.ShowDialog(this);
			}
		}

		private void btnPinPlayerTrigger_Click(object sender, System.EventArgs e)
		{
			Program.VirtualDevice.PinPlayer.Trigger();
		}

		private void chkPinPlayerEnabled_CheckedChanged(object sender, System.EventArgs e)
		{
			Program.VirtualDevice.PinPlayer.Enabled = chkPinPlayerEnabled.Checked;
		}

		private void chkPinPlayerBeep_CheckedChanged(object sender, System.EventArgs e)
		{
			Program.VirtualDevice.PinPlayer.Beep = chkPinPlayerBeep.Checked;
		}

		private void chkShowDateTime_CheckedChanged(object sender, System.EventArgs e)
		{
			Program.VirtualDevice.ShowDateTime = chkShowDateTime.Checked;
		}

		private void chkDrawCrossByMouse_CheckedChanged(object sender, System.EventArgs e)
		{
			Program.VirtualDevice.DrawCrossByMouse = chkDrawCrossByMouse.Checked;
		}
		
		void cboDeviceType_SelectedItemChanged(object sender, EventArgs e)
		{
			// InitDrawLines runs after the assignment, so it reads the pin counts at that point.
			Program.VirtualDevice.DeviceType = (DeviceType)cboDeviceType.SelectedItem;
			InitDrawLines();
		}

		void btnDeviceTyp_Click(object sender, EventArgs e)
		{
			DeviceTypeCollectionDialog.Show(Program.VirtualDevice);
		}
		
		/// <summary>
		/// Items are 1-based pin numbers, 1 to CountX and 1 to CountY. After Clear the index is -1,
		/// so setting it to 0 raises SelectedIndexChanged and DrawLines runs.
		/// </summary>
		private void InitDrawLines()
		{
			int maxX = Program.VirtualDevice.PinArray.CountX;
			int maxY = Program.VirtualDevice.PinArray.CountY;
			
			cboVerticalLine.Items.Clear();
			for (int index = 0; index < maxX; index++)
			{
				cboVerticalLine.Items.Add(index + 1);
			}
			
			cboVerticalLine.SelectedIndex = 0;

			cboHorizontalLine.Items.Clear();
			for (int index = 0; index < maxY; index++)
			{
				cboHorizontalLine.Items.Add(index + 1);
			}
			
			cboHorizontalLine.SelectedIndex = 0;
		}
		
		private void cboHorizontalLine_SelectedIndexChanged(object sender, EventArgs e)
		{
			DrawLines();
		}
		
		private void cboVerticalLine_SelectedIndexChanged(object sender, EventArgs e)
		{
			DrawLines();
		}
		
		private void chkDrawHorizontalLine_CheckedChanged(object sender, EventArgs e)
		{
			DrawLines();
		}
		
		private void chkDrawVerticalLine_CheckedChanged(object sender, EventArgs e)
		{
			DrawLines();
		}

		private void DrawLines()
		{
			// Clears the whole array first, so text, all-on or any earlier line is discarded
			// before the chosen lines are drawn.
			Program.VirtualDevice.PinArray.Clear();
			
			if (chkDrawHorizontalLine.Checked)
			{
				// A selected item N draws row N - 1, so item 5 draws row 4; with no selection, -1
				// is passed.
				int yIndex = 0;
				if (cboHorizontalLine.SelectedItem != null)
				{
					yIndex = (int)cboHorizontalLine.SelectedItem;
				}
				
				Program.VirtualDevice.PinArray.DrawHorizontalLine(yIndex - 1);
			}	
			if (chkDrawVerticalLine.Checked)
			{
				// Same 1-based to 0-based step as for the horizontal line.
				int xIndex = 0;
				if (cboVerticalLine.SelectedItem != null)
				{
					xIndex = (int)cboVerticalLine.SelectedItem;
				}
				
				Program.VirtualDevice.PinArray.DrawVerticalLine(xIndex - 1);
			}
			
			Program.VirtualDevice.Flush();
		}

	    /// <remarks>Diese Prozedur ist für die Designer-Unterstützung erforderlich</remarks> 
	    protected override void Dispose(bool disposing) 
	    { 
	        // Only the designer's component container is disposed here; the cached configurator
	        // form is not.
	        if (disposing && components != null)
	            components.Dispose();
	        
	        base.Dispose(disposing); 
	    } 
	
	    /// <remarks>Die folgende Prozedur ist für den Windows Form-Designer erforderlich</remarks> 
	    private void InitializeComponent() 
	    { 
	        this.lblPWMValue = new System.Windows.Forms.Label();
	        this.cboPWMValue = new System.Windows.Forms.ComboBox();
	        this.chkShowDateTime = new System.Windows.Forms.CheckBox();
	        this.txtText = new System.Windows.Forms.TextBox();
	        this.gbPinPlayer = new System.Windows.Forms.GroupBox();
	        this.lblPinPlayerInterval = new System.Windows.Forms.Label();
	        this.cboPinPlayerMovie = new System.Windows.Forms.ComboBox();
	        this.btnPinMovieDesigner = new System.Windows.Forms.Button();
	        this.cboPinPlayerInterval = new System.Windows.Forms.ComboBox();
	        this.btnPinPlayerTrigger = new System.Windows.Forms.Button();
	        this.cboPinPlayerMode = new System.Windows.Forms.ComboBox();
	        this.chkPinPlayerBeep = new System.Windows.Forms.CheckBox();
	        this.chkPinPlayerEnabled = new System.Windows.Forms.CheckBox();
	        this.btnAllOn = new System.Windows.Forms.Button();
	        this.btnAllOff = new System.Windows.Forms.Button();
	        this.btnDeviceTyp = new System.Windows.Forms.Button();
	        this.chkDrawCrossByMouse = new System.Windows.Forms.CheckBox();
	        this.chkDrawHorizontalLine = new System.Windows.Forms.CheckBox();
	        this.cboHorizontalLine = new System.Windows.Forms.ComboBox();
	        this.cboVerticalLine = new System.Windows.Forms.ComboBox();
	        this.chkDrawVerticalLine = new System.Windows.Forms.CheckBox();
	        this.cboDeviceType = new ComboBoxTreeView();
	        this.gbPinPlayer.SuspendLayout();
	        this.SuspendLayout();
	        // 
	        // lblPWMValue
	        // 
	        this.lblPWMValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
	        this.lblPWMValue.Location = new System.Drawing.Point(413, 263);
	        this.lblPWMValue.Name = "lblPWMValue";
	        this.lblPWMValue.Size = new System.Drawing.Size(88, 21);
	        this.lblPWMValue.TabIndex = 14;
	        this.lblPWMValue.Text = "PWM value:";
	        this.lblPWMValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
	        // 
	        // cboPWMValue
	        // 
	        this.cboPWMValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
	        this.cboPWMValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
	        this.cboPWMValue.FormattingEnabled = true;
	        this.cboPWMValue.Location = new System.Drawing.Point(507, 262);
	        this.cboPWMValue.Name = "cboPWMValue";
	        this.cboPWMValue.Size = new System.Drawing.Size(50, 21);
	        this.cboPWMValue.TabIndex = 15;
	        this.cboPWMValue.SelectedIndexChanged += new System.EventHandler(this.cboPWMValue_SelectedIndexChanged);
	        // 
	        // chkShowDateTime
	        // 
	        this.chkShowDateTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
	        this.chkShowDateTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	        this.chkShowDateTime.Location = new System.Drawing.Point(162, 263);
	        this.chkShowDateTime.Name = "chkShowDateTime";
	        this.chkShowDateTime.Size = new System.Drawing.Size(150, 23);
	        this.chkShowDateTime.TabIndex = 13;
	        this.chkShowDateTime.Text = "Show Time";
	        this.chkShowDateTime.UseVisualStyleBackColor = true;
	        this.chkShowDateTime.CheckedChanged += new System.EventHandler(this.chkShowDateTime_CheckedChanged);
	        // 
	        // txtText
	        // 
	        this.txtText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
	            | System.Windows.Forms.AnchorStyles.Left) 
	            | System.Windows.Forms.AnchorStyles.Right)));
	        this.txtText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
	        this.txtText.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	        this.txtText.Location = new System.Drawing.Point(0, 27);
	        this.txtText.Multiline = true;
	        this.txtText.Name = "txtText";
	        this.txtText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
	        this.txtText.Size = new System.Drawing.Size(557, 229);
	        this.txtText.TabIndex = 10;
	        this.txtText.WordWrap = false;
	        this.txtText.TextChanged += new System.EventHandler(this.txtText_TextChanged);
	        // 
	        // gbPinPlayer
	        // 
	        this.gbPinPlayer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
	        this.gbPinPlayer.Controls.Add(this.lblPinPlayerInterval);
	        this.gbPinPlayer.Controls.Add(this.cboPinPlayerMovie);
	        this.gbPinPlayer.Controls.Add(this.btnPinMovieDesigner);
	        this.gbPinPlayer.Controls.Add(this.cboPinPlayerInterval);
	        this.gbPinPlayer.Controls.Add(this.btnPinPlayerTrigger);
	        this.gbPinPlayer.Controls.Add(this.cboPinPlayerMode);
	        this.gbPinPlayer.Controls.Add(this.chkPinPlayerBeep);
	        this.gbPinPlayer.Controls.Add(this.chkPinPlayerEnabled);
	        this.gbPinPlayer.Location = new System.Drawing.Point(563, 3);
	        this.gbPinPlayer.Name = "gbPinPlayer";
	        this.gbPinPlayer.Size = new System.Drawing.Size(300, 131);
	        this.gbPinPlayer.TabIndex = 20;
	        this.gbPinPlayer.TabStop = false;
	        this.gbPinPlayer.Text = "Pin-Player:";
	        // 
	        // lblPinPlayerInterval
	        // 
	        this.lblPinPlayerInterval.Location = new System.Drawing.Point(7, 45);
	        this.lblPinPlayerInterval.Name = "lblPinPlayerInterval";
	        this.lblPinPlayerInterval.Size = new System.Drawing.Size(45, 21);
	        this.lblPinPlayerInterval.TabIndex = 23;
	        this.lblPinPlayerInterval.Text = "Time:";
	        this.lblPinPlayerInterval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
	        // 
	        // cboPinPlayerMovie
	        // 
	        this.cboPinPlayerMovie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
	            | System.Windows.Forms.AnchorStyles.Right)));
	        this.cboPinPlayerMovie.DisplayMember = "Text";
	        this.cboPinPlayerMovie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
	        this.cboPinPlayerMovie.FormattingEnabled = true;
	        this.cboPinPlayerMovie.Location = new System.Drawing.Point(6, 19);
	        this.cboPinPlayerMovie.Name = "cboPinPlayerMovie";
	        this.cboPinPlayerMovie.Size = new System.Drawing.Size(258, 21);
	        this.cboPinPlayerMovie.TabIndex = 21;
	        this.cboPinPlayerMovie.SelectedIndexChanged += new System.EventHandler(this.cboPinPlayerMovie_SelectedIndexChanged);
	        // 
	        // btnPinMovieDesigner
	        // 
	        this.btnPinMovieDesigner.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
	        this.btnPinMovieDesigner.Location = new System.Drawing.Point(270, 17);
	        this.btnPinMovieDesigner.Name = "btnPinMovieDesigner";
	        this.btnPinMovieDesigner.Size = new System.Drawing.Size(24, 23);
	        this.btnPinMovieDesigner.TabIndex = 22;
	        this.btnPinMovieDesigner.Text = "...";
	        this.btnPinMovieDesigner.UseVisualStyleBackColor = true;
	        this.btnPinMovieDesigner.Click += new System.EventHandler(this.btnPinMovieDesigner_Click);
	        // 
	        // cboPinPlayerInterval
	        // 
	        this.cboPinPlayerInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
	        this.cboPinPlayerInterval.FormattingEnabled = true;
	        this.cboPinPlayerInterval.Location = new System.Drawing.Point(58, 45);
	        this.cboPinPlayerInterval.Name = "cboPinPlayerInterval";
	        this.cboPinPlayerInterval.Size = new System.Drawing.Size(100, 21);
	        this.cboPinPlayerInterval.TabIndex = 24;
	        this.cboPinPlayerInterval.SelectedIndexChanged += new System.EventHandler(this.cboPinPlayerInterval_SelectedIndexChanged);
	        // 
	        // btnPinPlayerTrigger
	        // 
	        this.btnPinPlayerTrigger.Location = new System.Drawing.Point(58, 72);
	        this.btnPinPlayerTrigger.Name = "btnPinPlayerTrigger";
	        this.btnPinPlayerTrigger.Size = new System.Drawing.Size(100, 23);
	        this.btnPinPlayerTrigger.TabIndex = 26;
	        this.btnPinPlayerTrigger.Text = "Trigger";
	        this.btnPinPlayerTrigger.UseVisualStyleBackColor = true;
	        this.btnPinPlayerTrigger.Click += new System.EventHandler(this.btnPinPlayerTrigger_Click);
	        // 
	        // cboPinPlayerMode
	        // 
	        this.cboPinPlayerMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
	        this.cboPinPlayerMode.FormattingEnabled = true;
	        this.cboPinPlayerMode.Location = new System.Drawing.Point(164, 45);
	        this.cboPinPlayerMode.Name = "cboPinPlayerMode";
	        this.cboPinPlayerMode.Size = new System.Drawing.Size(100, 21);
	        this.cboPinPlayerMode.TabIndex = 25;
	        this.cboPinPlayerMode.SelectedIndexChanged += new System.EventHandler(this.cboPinPlayerMode_SelectedIndexChanged);
	        // 
	        // chkPinPlayerBeep
	        // 
	        this.chkPinPlayerBeep.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	        this.chkPinPlayerBeep.Location = new System.Drawing.Point(58, 101);
	        this.chkPinPlayerBeep.Name = "chkPinPlayerBeep";
	        this.chkPinPlayerBeep.Size = new System.Drawing.Size(206, 17);
	        this.chkPinPlayerBeep.TabIndex = 28;
	        this.chkPinPlayerBeep.Text = "Beep when changes";
	        this.chkPinPlayerBeep.UseVisualStyleBackColor = true;
	        this.chkPinPlayerBeep.CheckedChanged += new System.EventHandler(this.chkPinPlayerBeep_CheckedChanged);
	        // 
	        // chkPinPlayerEnabled
	        // 
	        this.chkPinPlayerEnabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	        this.chkPinPlayerEnabled.Location = new System.Drawing.Point(164, 72);
	        this.chkPinPlayerEnabled.Name = "chkPinPlayerEnabled";
	        this.chkPinPlayerEnabled.Size = new System.Drawing.Size(100, 17);
	        this.chkPinPlayerEnabled.TabIndex = 27;
	        this.chkPinPlayerEnabled.Text = "Play";
	        this.chkPinPlayerEnabled.UseVisualStyleBackColor = true;
	        this.chkPinPlayerEnabled.CheckedChanged += new System.EventHandler(this.chkPinPlayerEnabled_CheckedChanged);
	        // 
	        // btnAllOn
	        // 
	        this.btnAllOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
	        this.btnAllOn.Location = new System.Drawing.Point(0, 262);
	        this.btnAllOn.Name = "btnAllOn";
	        this.btnAllOn.Size = new System.Drawing.Size(75, 23);
	        this.btnAllOn.TabIndex = 11;
	        this.btnAllOn.Text = "All On";
	        this.btnAllOn.UseVisualStyleBackColor = true;
	        this.btnAllOn.Click += new System.EventHandler(this.btnAllOn_Click);
	        // 
	        // btnAllOff
	        // 
	        this.btnAllOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
	        this.btnAllOff.Location = new System.Drawing.Point(81, 262);
	        this.btnAllOff.Name = "btnAllOff";
	        this.btnAllOff.Size = new System.Drawing.Size(75, 23);
	        this.btnAllOff.TabIndex = 12;
	        this.btnAllOff.Text = "Clear";
	        this.btnAllOff.UseVisualStyleBackColor = true;
	        this.btnAllOff.Click += new System.EventHandler(this.btnAllOff_Click);
	        // 
	        // btnDeviceTyp
	        // 
	        this.btnDeviceTyp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
	        this.btnDeviceTyp.Location = new System.Drawing.Point(533, 0);
	        this.btnDeviceTyp.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
	        this.btnDeviceTyp.Name = "btnDeviceTyp";
	        this.btnDeviceTyp.Size = new System.Drawing.Size(24, 23);
	        this.btnDeviceTyp.TabIndex = 1;
	        this.btnDeviceTyp.Text = "...";
	        this.btnDeviceTyp.UseVisualStyleBackColor = true;
	        this.btnDeviceTyp.Click += new System.EventHandler(this.btnDeviceTyp_Click);
	        // 
	        // chkDrawCrossByMouse
	        // 
	        this.chkDrawCrossByMouse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
	        this.chkDrawCrossByMouse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	        this.chkDrawCrossByMouse.Location = new System.Drawing.Point(563, 140);
	        this.chkDrawCrossByMouse.Name = "chkDrawCrossByMouse";
	        this.chkDrawCrossByMouse.Size = new System.Drawing.Size(294, 23);
	        this.chkDrawCrossByMouse.TabIndex = 100;
	        this.chkDrawCrossByMouse.Text = "Draw cross with mouse";
	        this.chkDrawCrossByMouse.UseVisualStyleBackColor = true;
	        this.chkDrawCrossByMouse.CheckedChanged += new System.EventHandler(this.chkDrawCrossByMouse_CheckedChanged);
	        // 
	        // chkDrawHorizontalLine
	        // 
	        this.chkDrawHorizontalLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
	        this.chkDrawHorizontalLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	        this.chkDrawHorizontalLine.Location = new System.Drawing.Point(563, 200);
	        this.chkDrawHorizontalLine.Name = "chkDrawHorizontalLine";
	        this.chkDrawHorizontalLine.Size = new System.Drawing.Size(218, 21);
	        this.chkDrawHorizontalLine.TabIndex = 102;
	        this.chkDrawHorizontalLine.Text = "Draw horizontal line (Y)";
	        this.chkDrawHorizontalLine.UseVisualStyleBackColor = true;
	        this.chkDrawHorizontalLine.CheckedChanged += new System.EventHandler(this.chkDrawHorizontalLine_CheckedChanged);
	        // 
	        // cboHorizontalLine
	        // 
	        this.cboHorizontalLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
	        this.cboHorizontalLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
	        this.cboHorizontalLine.FormattingEnabled = true;
	        this.cboHorizontalLine.Location = new System.Drawing.Point(787, 200);
	        this.cboHorizontalLine.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
	        this.cboHorizontalLine.Name = "cboHorizontalLine";
	        this.cboHorizontalLine.Size = new System.Drawing.Size(70, 21);
	        this.cboHorizontalLine.TabIndex = 111;
	        this.cboHorizontalLine.SelectedIndexChanged += new System.EventHandler(this.cboHorizontalLine_SelectedIndexChanged);
	        // 
	        // cboVerticalLine
	        // 
	        this.cboVerticalLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
	        this.cboVerticalLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
	        this.cboVerticalLine.FormattingEnabled = true;
	        this.cboVerticalLine.Location = new System.Drawing.Point(787, 176);
	        this.cboVerticalLine.Name = "cboVerticalLine";
	        this.cboVerticalLine.Size = new System.Drawing.Size(70, 21);
	        this.cboVerticalLine.TabIndex = 110;
	        this.cboVerticalLine.SelectedIndexChanged += new System.EventHandler(this.cboVerticalLine_SelectedIndexChanged);
	        // 
	        // chkDrawVerticalLine
	        // 
	        this.chkDrawVerticalLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
	        this.chkDrawVerticalLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	        this.chkDrawVerticalLine.Location = new System.Drawing.Point(563, 176);
	        this.chkDrawVerticalLine.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
	        this.chkDrawVerticalLine.Name = "chkDrawVerticalLine";
	        this.chkDrawVerticalLine.Size = new System.Drawing.Size(218, 21);
	        this.chkDrawVerticalLine.TabIndex = 101;
	        this.chkDrawVerticalLine.Text = "Draw vertical line (X)";
	        this.chkDrawVerticalLine.UseVisualStyleBackColor = true;
	        this.chkDrawVerticalLine.CheckedChanged += new System.EventHandler(this.chkDrawVerticalLine_CheckedChanged);
	        // 
	        // cboDeviceType
	        // 
	        this.cboDeviceType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
	            | System.Windows.Forms.AnchorStyles.Right)));
	        this.cboDeviceType.Location = new System.Drawing.Point(0, 0);
	        this.cboDeviceType.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
	        this.cboDeviceType.Name = "cboDeviceType";
	        this.cboDeviceType.Size = new System.Drawing.Size(527, 21);
	        this.cboDeviceType.TabIndex = 0;
	        this.cboDeviceType.SelectedItemChanged += new System.EventHandler(this.cboDeviceType_SelectedItemChanged);
	        // 
	        // PageMain
	        // 
	        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
	        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	        this.Controls.Add(this.cboDeviceType);
	        this.Controls.Add(this.chkDrawVerticalLine);
	        this.Controls.Add(this.cboVerticalLine);
	        this.Controls.Add(this.cboHorizontalLine);
	        this.Controls.Add(this.chkDrawHorizontalLine);
	        this.Controls.Add(this.chkDrawCrossByMouse);
	        this.Controls.Add(this.btnDeviceTyp);
	        this.Controls.Add(this.lblPWMValue);
	        this.Controls.Add(this.cboPWMValue);
	        this.Controls.Add(this.chkShowDateTime);
	        this.Controls.Add(this.txtText);
	        this.Controls.Add(this.gbPinPlayer);
	        this.Controls.Add(this.btnAllOn);
	        this.Controls.Add(this.btnAllOff);
	        this.Name = "PageMain";
	        this.Size = new System.Drawing.Size(863, 285);
	        this.Load += new System.EventHandler(this.PageMain_Load);
	        this.gbPinPlayer.ResumeLayout(false);
	        this.ResumeLayout(false);
	        this.PerformLayout();
	    }
	}
}
