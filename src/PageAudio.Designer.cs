using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;

using Ralnetec.ZALBEVIO.Audio;
using Ralnetec.ZALBEVIO.Midi;
using Ralnetec.ZALBEVIO.PinControls;



namespace Ralnetec.ZALBEVIO
{
	public class PageAudio : System.Windows.Forms.UserControl
	{
		protected bool _isFilled;
		protected bool _isLocked;

		public bool IsInit;

		
		#region  Windows Form-Designer-generierter Code 

		public PageAudio()
		{
			//Dieser Aufruf ist für den Windows Form-Designer erforderlich.
			InitializeComponent();

			if (!Program.IsVisualStudio())
			{
				Language.InitControl(this.gbSoundDevice, "Wiedergabegerät:", "Dispositivo de reproducción");
				Language.InitControl(this.chkMute, "Stumm", "Mudo");
				
				Language.InitControl(this.gbMidiKeyboard, "Midi Instrumente:", "Instrumentos midi");
				Language.InitControl(this.lblChannelX, "Kanal", "Canal");
				Language.InitControl(this.lblInstrumentX, "Instrument", "Instrumento");
				Language.InitControl(this.lblNoteStartX, "Erste Note", "Primera nota");
				
				Language.InitControl(this.btnDrawKeyboard, "Tasten zeichnen", "Dibujar botones");
				Language.InitControl(this.btnRemoveKeyboard, "Tasten entfernen", "Eliminar botones");
				
				Language.InitControl(this.lblKeyWidth, "Tastenbreite (innen):", "Ancho de botones (interior):");
				Language.InitControl(this.lblKeyboardSpace, "Abstand:", "Distancia:");
				Language.InitControl(this.lblWhiteKeyLonger, "Weiße Taste verlängern um:", "Botón blanco extendido por:");
			}
		}

		//Die Form überschreibt den Löschvorgang der Basisklasse, um Komponenten zu bereinigen.
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		//Für den Windows Form-Designer ist die folgende Prozedur erforderlich
		//Sie kann mit dem Windows Form-Designer modifiziert werden.
		//Die Prozedur darf nicht mit dem Code-Editor modifiziert werden.
		private System.Windows.Forms.CheckBox chkMute;
		private System.Windows.Forms.TrackBar sldVolume;
		private System.Windows.Forms.Label lblVolume;
		private System.Windows.Forms.GroupBox gbSoundDevice;
		private System.Windows.Forms.Button btnDrawKeyboard;
		private System.Windows.Forms.Label lblKeyWidth;
		private System.Windows.Forms.Label lblNoteStartX;
		private System.Windows.Forms.GroupBox gbMidiKeyboard;
		private System.Windows.Forms.Label lblInstrumentX;
		private System.Windows.Forms.Label lblChannelX;
		private System.Windows.Forms.Label lblKeyboardSpace;
		private System.Windows.Forms.Label lblWhiteKeyLonger;
		private System.Windows.Forms.Label lbl3;
		private System.Windows.Forms.Label lbl2;
		private System.Windows.Forms.Label lbl1;
		private System.Windows.Forms.Label lbl0;
		public System.Windows.Forms.ComboBox cboNoteStart0;
		public System.Windows.Forms.ComboBox cboInstrument0;
		public System.Windows.Forms.ComboBox cboInstrument2;
		public System.Windows.Forms.ComboBox cboNoteStart2;
		public System.Windows.Forms.ComboBox cboInstrument1;
		public System.Windows.Forms.ComboBox cboNoteStart1;
		public System.Windows.Forms.ComboBox cboChannel0;
		public System.Windows.Forms.ComboBox cboChannel2;
		public System.Windows.Forms.ComboBox cboChannel1;
		public System.Windows.Forms.ComboBox cboChannel3;
		public System.Windows.Forms.ComboBox cboInstrument3;
		public System.Windows.Forms.ComboBox cboNoteStart3;
		public System.Windows.Forms.ComboBox cboKeyWidth;
		public System.Windows.Forms.ComboBox cboKeyboardSpace;
		public System.Windows.Forms.ComboBox cboWhiteKeyLonger;
		public System.Windows.Forms.ComboBox cboSoundDevices;
		
		
		System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button btnRemoveKeyboard;
		public DataGridView dgvSoundDevices;

		private void InitializeComponent()
		{
			this.chkMute = new System.Windows.Forms.CheckBox();
			this.sldVolume = new System.Windows.Forms.TrackBar();
			this.lblVolume = new System.Windows.Forms.Label();
			this.gbSoundDevice = new System.Windows.Forms.GroupBox();
			this.cboSoundDevices = new System.Windows.Forms.ComboBox();
			this.btnDrawKeyboard = new System.Windows.Forms.Button();
			this.cboKeyWidth = new System.Windows.Forms.ComboBox();
			this.lblKeyWidth = new System.Windows.Forms.Label();
			this.lblNoteStartX = new System.Windows.Forms.Label();
			this.cboNoteStart0 = new System.Windows.Forms.ComboBox();
			this.gbMidiKeyboard = new System.Windows.Forms.GroupBox();
			this.lbl3 = new System.Windows.Forms.Label();
			this.lbl2 = new System.Windows.Forms.Label();
			this.lbl1 = new System.Windows.Forms.Label();
			this.lbl0 = new System.Windows.Forms.Label();
			this.lblWhiteKeyLonger = new System.Windows.Forms.Label();
			this.cboWhiteKeyLonger = new System.Windows.Forms.ComboBox();
			this.lblKeyboardSpace = new System.Windows.Forms.Label();
			this.cboKeyboardSpace = new System.Windows.Forms.ComboBox();
			this.cboChannel3 = new System.Windows.Forms.ComboBox();
			this.cboChannel2 = new System.Windows.Forms.ComboBox();
			this.cboChannel1 = new System.Windows.Forms.ComboBox();
			this.cboChannel0 = new System.Windows.Forms.ComboBox();
			this.lblChannelX = new System.Windows.Forms.Label();
			this.cboInstrument3 = new System.Windows.Forms.ComboBox();
			this.cboInstrument2 = new System.Windows.Forms.ComboBox();
			this.cboNoteStart3 = new System.Windows.Forms.ComboBox();
			this.cboNoteStart2 = new System.Windows.Forms.ComboBox();
			this.cboInstrument1 = new System.Windows.Forms.ComboBox();
			this.cboNoteStart1 = new System.Windows.Forms.ComboBox();
			this.cboInstrument0 = new System.Windows.Forms.ComboBox();
			this.lblInstrumentX = new System.Windows.Forms.Label();
			this.btnRemoveKeyboard = new System.Windows.Forms.Button();
			this.dgvSoundDevices = new DataGridView();
			((System.ComponentModel.ISupportInitialize)(this.sldVolume)).BeginInit();
			this.gbSoundDevice.SuspendLayout();
			this.gbMidiKeyboard.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvSoundDevices)).BeginInit();
			this.SuspendLayout();
			// 
			// chkMute
			// 
			this.chkMute.Location = new System.Drawing.Point(6, 46);
			this.chkMute.Name = "chkMute";
			this.chkMute.Size = new System.Drawing.Size(72, 23);
			this.chkMute.TabIndex = 102;
			this.chkMute.Text = "Mute";
			this.chkMute.UseVisualStyleBackColor = true;
			this.chkMute.CheckedChanged += new System.EventHandler(this.chkMute_CheckedChanged);
			// 
			// sldVolume
			// 
			this.sldVolume.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.sldVolume.AutoSize = false;
			this.sldVolume.Location = new System.Drawing.Point(85, 46);
			this.sldVolume.Maximum = 100;
			this.sldVolume.Name = "sldVolume";
			this.sldVolume.Size = new System.Drawing.Size(155, 23);
			this.sldVolume.TabIndex = 103;
			this.sldVolume.TickStyle = System.Windows.Forms.TickStyle.None;
			this.sldVolume.Scroll += new System.EventHandler(this.sldVolume_Scroll);
			// 
			// lblVolume
			// 
			this.lblVolume.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblVolume.Location = new System.Drawing.Point(246, 42);
			this.lblVolume.Name = "lblVolume";
			this.lblVolume.Size = new System.Drawing.Size(45, 27);
			this.lblVolume.TabIndex = 104;
			this.lblVolume.Text = "100 %";
			this.lblVolume.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbSoundDevice
            // 
            this.gbSoundDevice.Controls.Add(this.cboSoundDevices);
			this.gbSoundDevice.Controls.Add(this.lblVolume);
			this.gbSoundDevice.Controls.Add(this.chkMute);
			this.gbSoundDevice.Controls.Add(this.sldVolume);
			this.gbSoundDevice.Location = new System.Drawing.Point(410, 0);
			this.gbSoundDevice.Margin = new Padding(3, 0, 3, 3);
			this.gbSoundDevice.Name = "gbSoundDevice";
			this.gbSoundDevice.Size = new System.Drawing.Size(300, 91);
			this.gbSoundDevice.TabIndex = 100;
			this.gbSoundDevice.TabStop = false;
			this.gbSoundDevice.Text = "Sound Device:";
			// 
			// cboSoundDevices
			// 
			this.cboSoundDevices.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cboSoundDevices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSoundDevices.Location = new System.Drawing.Point(6, 19);
			this.cboSoundDevices.Name = "cboSoundDevices";
			this.cboSoundDevices.Size = new System.Drawing.Size(288, 21);
			this.cboSoundDevices.TabIndex = 101;
			this.cboSoundDevices.SelectedIndexChanged += new System.EventHandler(this.cboSoundDevices_SelectedIndexChanged);
			this.cboSoundDevices.SelectionChangeCommitted += new System.EventHandler(this.cboSoundDevices_SelectionChangeCommitted);
			// 
			// btnDrawKeyboard
			// 
			this.btnDrawKeyboard.Location = new System.Drawing.Point(28, 131);
			this.btnDrawKeyboard.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.btnDrawKeyboard.Name = "btnDrawKeyboard";
			this.btnDrawKeyboard.Size = new System.Drawing.Size(156, 23);
			this.btnDrawKeyboard.TabIndex = 50;
			this.btnDrawKeyboard.Text = "Redraw music keyboard";
			this.btnDrawKeyboard.UseVisualStyleBackColor = true;
			this.btnDrawKeyboard.Click += new System.EventHandler(this.btnDrawKeyboard_Click);
			// 
			// cboKeyWidth
			// 
			this.cboKeyWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboKeyWidth.FormattingEnabled = true;
			this.cboKeyWidth.Location = new System.Drawing.Point(339, 131);
			this.cboKeyWidth.Name = "cboKeyWidth";
			this.cboKeyWidth.Size = new System.Drawing.Size(50, 21);
			this.cboKeyWidth.TabIndex = 52;
			this.cboKeyWidth.SelectedIndexChanged += new System.EventHandler(this.cboKeyWidth_SelectedIndexChanged);
			// 
			// lblKeyWidth
			// 
			this.lblKeyWidth.Location = new System.Drawing.Point(190, 131);
			this.lblKeyWidth.Margin = new System.Windows.Forms.Padding(3);
			this.lblKeyWidth.Name = "lblKeyWidth";
			this.lblKeyWidth.Size = new System.Drawing.Size(143, 21);
			this.lblKeyWidth.TabIndex = 51;
			this.lblKeyWidth.Text = "Inner key width:";
			this.lblKeyWidth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblNoteStartX
			// 
			this.lblNoteStartX.Location = new System.Drawing.Point(241, 19);
			this.lblNoteStartX.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.lblNoteStartX.Name = "lblNoteStartX";
			this.lblNoteStartX.Size = new System.Drawing.Size(150, 21);
			this.lblNoteStartX.TabIndex = 3;
			this.lblNoteStartX.Text = "Note start";
			this.lblNoteStartX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cboNoteStart0
			// 
			this.cboNoteStart0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboNoteStart0.FormattingEnabled = true;
			this.cboNoteStart0.Location = new System.Drawing.Point(241, 43);
			this.cboNoteStart0.Name = "cboNoteStart0";
			this.cboNoteStart0.Size = new System.Drawing.Size(150, 21);
			this.cboNoteStart0.TabIndex = 13;
			this.cboNoteStart0.SelectedIndexChanged += new System.EventHandler(this.cboNoteStartX_SelectedIndexChanged);
			// 
			// gbMidiKeyboard
			// 
			this.gbMidiKeyboard.Controls.Add(this.lbl3);
			this.gbMidiKeyboard.Controls.Add(this.lbl2);
			this.gbMidiKeyboard.Controls.Add(this.lbl1);
			this.gbMidiKeyboard.Controls.Add(this.lbl0);
			this.gbMidiKeyboard.Controls.Add(this.lblWhiteKeyLonger);
			this.gbMidiKeyboard.Controls.Add(this.cboWhiteKeyLonger);
			this.gbMidiKeyboard.Controls.Add(this.lblKeyboardSpace);
			this.gbMidiKeyboard.Controls.Add(this.cboKeyboardSpace);
            this.gbMidiKeyboard.Controls.Add(this.cboChannel3);
			this.gbMidiKeyboard.Controls.Add(this.cboChannel2);
			this.gbMidiKeyboard.Controls.Add(this.cboChannel1);
			this.gbMidiKeyboard.Controls.Add(this.cboChannel0);
			this.gbMidiKeyboard.Controls.Add(this.lblChannelX);
			this.gbMidiKeyboard.Controls.Add(this.cboInstrument3);
			this.gbMidiKeyboard.Controls.Add(this.cboInstrument2);
			this.gbMidiKeyboard.Controls.Add(this.cboNoteStart3);
			this.gbMidiKeyboard.Controls.Add(this.cboNoteStart2);
			this.gbMidiKeyboard.Controls.Add(this.cboInstrument1);
			this.gbMidiKeyboard.Controls.Add(this.cboNoteStart1);
			this.gbMidiKeyboard.Controls.Add(this.cboInstrument0);
			this.gbMidiKeyboard.Controls.Add(this.lblInstrumentX);
			this.gbMidiKeyboard.Controls.Add(this.lblKeyWidth);
			this.gbMidiKeyboard.Controls.Add(this.btnRemoveKeyboard);
			this.gbMidiKeyboard.Controls.Add(this.btnDrawKeyboard);
			this.gbMidiKeyboard.Controls.Add(this.cboKeyWidth);
			this.gbMidiKeyboard.Controls.Add(this.cboNoteStart0);
			this.gbMidiKeyboard.Controls.Add(this.lblNoteStartX);
			this.gbMidiKeyboard.Location = new System.Drawing.Point(3, 0);
			this.gbMidiKeyboard.Margin = new Padding(0, 0, 3, 3);
			this.gbMidiKeyboard.Name = "gbMidiKeyboard";
			this.gbMidiKeyboard.Size = new System.Drawing.Size(401, 221);
			this.gbMidiKeyboard.TabIndex = 0;
			this.gbMidiKeyboard.TabStop = false;
			this.gbMidiKeyboard.Text = "Midi keyboards:";
			// 
			// lbl3
			// 
			this.lbl3.Location = new System.Drawing.Point(5, 321);
			this.lbl3.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.lbl3.Name = "lbl3";
			this.lbl3.Size = new System.Drawing.Size(17, 21);
			this.lbl3.TabIndex = 40;
			this.lbl3.Text = "4";
			this.lbl3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbl3.Visible = false;
			// 
			// lbl2
			// 
			this.lbl2.Location = new System.Drawing.Point(5, 97);
			this.lbl2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.lbl2.Name = "lbl2";
			this.lbl2.Size = new System.Drawing.Size(17, 21);
			this.lbl2.TabIndex = 30;
			this.lbl2.Text = "3";
			this.lbl2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl1
			// 
			this.lbl1.Location = new System.Drawing.Point(6, 70);
			this.lbl1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.lbl1.Name = "lbl1";
			this.lbl1.Size = new System.Drawing.Size(17, 21);
			this.lbl1.TabIndex = 20;
			this.lbl1.Text = "2";
			this.lbl1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl0
			// 
			this.lbl0.Location = new System.Drawing.Point(6, 43);
			this.lbl0.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.lbl0.Name = "lbl0";
			this.lbl0.Size = new System.Drawing.Size(17, 21);
			this.lbl0.TabIndex = 10;
			this.lbl0.Text = "1";
			this.lbl0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblWhiteKeyLonger
			// 
			this.lblWhiteKeyLonger.Location = new System.Drawing.Point(196, 185);
			this.lblWhiteKeyLonger.Margin = new System.Windows.Forms.Padding(3);
			this.lblWhiteKeyLonger.Name = "lblWhiteKeyLonger";
			this.lblWhiteKeyLonger.Size = new System.Drawing.Size(137, 21);
			this.lblWhiteKeyLonger.TabIndex = 55;
			this.lblWhiteKeyLonger.Text = "White key longer:";
			this.lblWhiteKeyLonger.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboWhiteKeyLonger
			// 
			this.cboWhiteKeyLonger.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboWhiteKeyLonger.FormattingEnabled = true;
			this.cboWhiteKeyLonger.Location = new System.Drawing.Point(339, 185);
			this.cboWhiteKeyLonger.Name = "cboWhiteKeyLonger";
			this.cboWhiteKeyLonger.Size = new System.Drawing.Size(50, 21);
			this.cboWhiteKeyLonger.TabIndex = 56;
			this.cboWhiteKeyLonger.SelectedIndexChanged += new System.EventHandler(this.cboWhiteKeyLonger_SelectedIndexChanged);
			// 
			// lblKeyboardSpace
			// 
			this.lblKeyboardSpace.Location = new System.Drawing.Point(193, 158);
			this.lblKeyboardSpace.Margin = new System.Windows.Forms.Padding(3);
			this.lblKeyboardSpace.Name = "lblKeyboardSpace";
			this.lblKeyboardSpace.Size = new System.Drawing.Size(140, 21);
			this.lblKeyboardSpace.TabIndex = 53;
			this.lblKeyboardSpace.Text = "Space:";
			this.lblKeyboardSpace.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboKeyboardSpace
			// 
			this.cboKeyboardSpace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboKeyboardSpace.FormattingEnabled = true;
			this.cboKeyboardSpace.Location = new System.Drawing.Point(339, 158);
			this.cboKeyboardSpace.Name = "cboKeyboardSpace";
			this.cboKeyboardSpace.Size = new System.Drawing.Size(50, 21);
			this.cboKeyboardSpace.TabIndex = 54;
			this.cboKeyboardSpace.SelectedIndexChanged += new System.EventHandler(this.cboKeyboardSpace_SelectedIndexChanged);
			// 
			// cboChannel3
			// 
			this.cboChannel3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboChannel3.FormattingEnabled = true;
			this.cboChannel3.Location = new System.Drawing.Point(28, 321);
			this.cboChannel3.Name = "cboChannel3";
			this.cboChannel3.Size = new System.Drawing.Size(50, 21);
			this.cboChannel3.TabIndex = 41;
			this.cboChannel3.Visible = false;
			this.cboChannel3.SelectedIndexChanged += new System.EventHandler(this.cboChannelX_SelectedIndexChanged);
			// 
			// cboChannel2
			// 
			this.cboChannel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboChannel2.FormattingEnabled = true;
			this.cboChannel2.Location = new System.Drawing.Point(28, 97);
			this.cboChannel2.Name = "cboChannel2";
			this.cboChannel2.Size = new System.Drawing.Size(50, 21);
			this.cboChannel2.TabIndex = 31;
			this.cboChannel2.SelectedIndexChanged += new System.EventHandler(this.cboChannelX_SelectedIndexChanged);
			// 
			// cboChannel1
			// 
			this.cboChannel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboChannel1.FormattingEnabled = true;
			this.cboChannel1.Location = new System.Drawing.Point(29, 70);
			this.cboChannel1.Name = "cboChannel1";
			this.cboChannel1.Size = new System.Drawing.Size(50, 21);
			this.cboChannel1.TabIndex = 21;
			this.cboChannel1.SelectedIndexChanged += new System.EventHandler(this.cboChannelX_SelectedIndexChanged);
			// 
			// cboChannel0
			// 
			this.cboChannel0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboChannel0.FormattingEnabled = true;
			this.cboChannel0.Location = new System.Drawing.Point(29, 43);
			this.cboChannel0.Name = "cboChannel0";
			this.cboChannel0.Size = new System.Drawing.Size(50, 21);
			this.cboChannel0.TabIndex = 11;
			this.cboChannel0.SelectedIndexChanged += new System.EventHandler(this.cboChannelX_SelectedIndexChanged);
			// 
			// lblChannelX
			// 
			this.lblChannelX.Location = new System.Drawing.Point(29, 19);
			this.lblChannelX.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.lblChannelX.Name = "lblChannelX";
			this.lblChannelX.Size = new System.Drawing.Size(50, 21);
			this.lblChannelX.TabIndex = 1;
			this.lblChannelX.Text = "Channel";
			this.lblChannelX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cboInstrument3
			// 
			this.cboInstrument3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboInstrument3.FormattingEnabled = true;
			this.cboInstrument3.Location = new System.Drawing.Point(84, 321);
			this.cboInstrument3.Name = "cboInstrument3";
			this.cboInstrument3.Size = new System.Drawing.Size(150, 21);
			this.cboInstrument3.TabIndex = 42;
			this.cboInstrument3.Visible = false;
			this.cboInstrument3.SelectedIndexChanged += new System.EventHandler(this.cboInstrumentX_SelectedIndexChanged);
			// 
			// cboInstrument2
			// 
			this.cboInstrument2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboInstrument2.FormattingEnabled = true;
			this.cboInstrument2.Location = new System.Drawing.Point(84, 97);
			this.cboInstrument2.Name = "cboInstrument2";
			this.cboInstrument2.Size = new System.Drawing.Size(150, 21);
			this.cboInstrument2.TabIndex = 32;
			this.cboInstrument2.SelectedIndexChanged += new System.EventHandler(this.cboInstrumentX_SelectedIndexChanged);
			// 
			// cboNoteStart3
			// 
			this.cboNoteStart3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboNoteStart3.FormattingEnabled = true;
			this.cboNoteStart3.Location = new System.Drawing.Point(240, 321);
			this.cboNoteStart3.Name = "cboNoteStart3";
			this.cboNoteStart3.Size = new System.Drawing.Size(150, 21);
			this.cboNoteStart3.TabIndex = 43;
			this.cboNoteStart3.Visible = false;
			this.cboNoteStart3.SelectedIndexChanged += new System.EventHandler(this.cboNoteStartX_SelectedIndexChanged);
			// 
			// cboNoteStart2
			// 
			this.cboNoteStart2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboNoteStart2.FormattingEnabled = true;
			this.cboNoteStart2.Location = new System.Drawing.Point(240, 97);
			this.cboNoteStart2.Name = "cboNoteStart2";
			this.cboNoteStart2.Size = new System.Drawing.Size(150, 21);
			this.cboNoteStart2.TabIndex = 33;
			this.cboNoteStart2.SelectedIndexChanged += new System.EventHandler(this.cboNoteStartX_SelectedIndexChanged);
			// 
			// cboInstrument1
			// 
			this.cboInstrument1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboInstrument1.FormattingEnabled = true;
			this.cboInstrument1.Location = new System.Drawing.Point(84, 70);
			this.cboInstrument1.Name = "cboInstrument1";
			this.cboInstrument1.Size = new System.Drawing.Size(150, 21);
			this.cboInstrument1.TabIndex = 22;
			this.cboInstrument1.SelectedIndexChanged += new System.EventHandler(this.cboInstrumentX_SelectedIndexChanged);
			// 
			// cboNoteStart1
			// 
			this.cboNoteStart1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboNoteStart1.FormattingEnabled = true;
			this.cboNoteStart1.Location = new System.Drawing.Point(241, 70);
			this.cboNoteStart1.Name = "cboNoteStart1";
			this.cboNoteStart1.Size = new System.Drawing.Size(150, 21);
			this.cboNoteStart1.TabIndex = 23;
			this.cboNoteStart1.SelectedIndexChanged += new System.EventHandler(this.cboNoteStartX_SelectedIndexChanged);
			// 
			// cboInstrument0
			// 
			this.cboInstrument0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboInstrument0.FormattingEnabled = true;
			this.cboInstrument0.Location = new System.Drawing.Point(85, 43);
			this.cboInstrument0.Name = "cboInstrument0";
			this.cboInstrument0.Size = new System.Drawing.Size(150, 21);
			this.cboInstrument0.TabIndex = 12;
			this.cboInstrument0.SelectedIndexChanged += new System.EventHandler(this.cboInstrumentX_SelectedIndexChanged);
			// 
			// lblInstrumentX
			// 
			this.lblInstrumentX.Location = new System.Drawing.Point(85, 19);
			this.lblInstrumentX.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.lblInstrumentX.Name = "lblInstrumentX";
			this.lblInstrumentX.Size = new System.Drawing.Size(150, 21);
			this.lblInstrumentX.TabIndex = 2;
			this.lblInstrumentX.Text = "Instrument";
			this.lblInstrumentX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnRemoveKeyboard
			// 
			this.btnRemoveKeyboard.Location = new System.Drawing.Point(28, 158);
			this.btnRemoveKeyboard.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.btnRemoveKeyboard.Name = "btnRemoveKeyboard";
			this.btnRemoveKeyboard.Size = new System.Drawing.Size(156, 23);
			this.btnRemoveKeyboard.TabIndex = 50;
			this.btnRemoveKeyboard.Text = "Remove keyboard";
			this.btnRemoveKeyboard.UseVisualStyleBackColor = true;
			this.btnRemoveKeyboard.Click += new System.EventHandler(this.btnRemoveKeyboard_Click);
			// 
			// dgvSoundDevices
			// 
			this.dgvSoundDevices.AllowUserToAddRows = false;
			this.dgvSoundDevices.AllowUserToDeleteRows = false;
			this.dgvSoundDevices.AllowUserToOrderColumns = true;
			this.dgvSoundDevices.AllowUserToResizeRows = false;
			this.dgvSoundDevices.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dgvSoundDevices.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dgvSoundDevices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvSoundDevices.EnableHeadersVisualStyles = false;
			this.dgvSoundDevices.Location = new System.Drawing.Point(713, 19);
			this.dgvSoundDevices.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.dgvSoundDevices.MultiSelect = false;
			this.dgvSoundDevices.Name = "dgvSoundDevices";
			this.dgvSoundDevices.ShowContextMenu = true;
			this.dgvSoundDevices.ShowContextMenuColumnsDialog = true;
			this.dgvSoundDevices.ShowContextMenuColumnsVisible = true;
			this.dgvSoundDevices.ShowContextMenuTextCopy = true;
			this.dgvSoundDevices.Size = new System.Drawing.Size(510, 236);
			this.dgvSoundDevices.Sortable = true;
			this.dgvSoundDevices.TabIndex = 101;
			this.dgvSoundDevices.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvSoundDevices_CellPainting);
			// 
			// PageAudio
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.dgvSoundDevices);
			this.Controls.Add(this.gbMidiKeyboard);
			this.Controls.Add(this.gbSoundDevice);
			this.DoubleBuffered = true;
			this.Name = "PageAudio";
			this.Size = new System.Drawing.Size(1223, 255);
			this.Load += new System.EventHandler(this.PageAudio_Load);
			((System.ComponentModel.ISupportInitialize)(this.sldVolume)).EndInit();
			this.gbSoundDevice.ResumeLayout(false);
			this.gbMidiKeyboard.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvSoundDevices)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private void PageAudio_Load(object sender, EventArgs e)
		{
			
		}

		public void Timer_Tick()
		{
			if (!this.Visible) return;
			
			_isLocked = true;

			DateTime timestamp = DateTime.Now;

			Program.SoundDevices.Refresh();
			SoundDevice soundDevice = Program.SoundDevices.DefaultDevice;
			if (soundDevice == null)
			{
				if (this.gbSoundDevice.Visible) this.gbSoundDevice.Visible = false;
			}
			else
			{
				bool mute = soundDevice.Mute;
				if (this.chkMute.Checked != mute) this.chkMute.Checked = mute;

				int volume = soundDevice.Volume;
				if (this.sldVolume.Value != volume)	this.sldVolume.Value = volume;
				String volumeText = String.Format("{0} %", volume);
				if (this.lblVolume.Text != volumeText) this.lblVolume.Text = volumeText;

				RefreshSoundDevices();
				if (!this.gbSoundDevice.Visible) this.gbSoundDevice.Visible = true;
			}

			RefreshSoundDevices2(timestamp);

			if (_isFilled != true)
			{
				Note[] notes = new Note[]{
					Note.C1,
					Note.C,
					Note.c,
					Note.c1,
					Note.c2,
					Note.c3,
					Note.c4,
					Note.c5,
					Note.c6,
					Note.c7,
					Note.c8,
				};

				
				for (int x = 2; x <= 12; x ++)
				{
					this.cboKeyWidth.Items.Add(x);
				}
                for (int x = 1; x <= 20; x++)
                {
					this.cboKeyboardSpace.Items.Add(x);
				}
				for (int x = 0; x <= 10; x ++)
				{
					this.cboWhiteKeyLonger.Items.Add(x);
				}
				foreach (Channel channel in Program.MidiPlayer.Channels)
				{
					this.cboChannel0.Items.Add(channel);
					this.cboChannel1.Items.Add(channel);
					this.cboChannel2.Items.Add(channel);
					this.cboChannel3.Items.Add(channel);
				}

				foreach(Instrument instrument in Program.MidiPlayer.Instruments)
				{
					this.cboInstrument0.Items.Add(instrument);
					this.cboInstrument1.Items.Add(instrument);
					this.cboInstrument2.Items.Add(instrument);
					this.cboInstrument3.Items.Add(instrument);
				}

				foreach (Note note in notes)
				{
					this.cboNoteStart0.Items.Add(note);
					this.cboNoteStart1.Items.Add(note);
					this.cboNoteStart2.Items.Add(note);
					this.cboNoteStart3.Items.Add(note);
				}

				if (!Program.Settings.LoadPageAudio(this))
				{
					this.cboKeyWidth.SelectedItem = 4;
					this.cboKeyboardSpace.SelectedItem = 3;
					this.cboWhiteKeyLonger.SelectedItem = 0;
					this.cboChannel0.SelectedItem = Channel.CH1;
					this.cboChannel1.SelectedItem = Channel.CH2;
					this.cboChannel2.SelectedItem = Channel.CH3;
					this.cboChannel3.SelectedItem = Channel.CH4;
					this.cboInstrument0.SelectedItem = Instrument.AcousticGrandPiano;
					this.cboInstrument1.SelectedItem = Instrument.ChurchOrgan;
					this.cboInstrument2.SelectedItem = Instrument.Trumpet;
					this.cboInstrument3.SelectedItem = Instrument.ReedOrgan;
					this.cboNoteStart0.SelectedItem = Note.c2;
					this.cboNoteStart1.SelectedItem = Note.c2;
					this.cboNoteStart2.SelectedItem = Note.c2;
					this.cboNoteStart3.SelectedItem = Note.c2;
				}

				this.IsInit = true;
                this._isFilled = true;
			}

			_isLocked = false;
		}

		private void RefreshSoundDevices()
		{
			ComboBox comboBox = this.cboSoundDevices;
			if (comboBox.DroppedDown) return;

			ComboBox.ObjectCollection items = comboBox.Items;
			foreach (SoundDevice soundDevice in Program.SoundDevices)
			{
				if (!items.Contains(soundDevice))
				{
					comboBox.Items.Add(soundDevice);
				}
			}

			for (int cnt = items.Count - 1; cnt >= 0; cnt--)
			{
				SoundDevice soundDevice = (SoundDevice)items[cnt];

				if (!Program.SoundDevices.Contains(soundDevice))
				{
					items.Remove(soundDevice);
				}
			}

			if (comboBox.SelectedItem != Program.SoundDevices.DefaultDevice)
			{
				comboBox.SelectedItem = Program.SoundDevices.DefaultDevice;
			}
		}

		protected void RefreshSoundDevices2(DateTime timestamp)
		{
			DataGridView dataGridView = this.dgvSoundDevices;
			DataGridViewColumnCollection columns = dataGridView.Columns;
			DataGridViewRowCollection rows = dataGridView.Rows;

			if (columns.Count == 0)
			{
				columns.Clear();
				dataGridView.AddColumn(0, new DataGridViewTextBoxColumn(), typeof(SoundDevice2), "Device", "Gerät", "Dispositivo", 0, false);
				dataGridView.AddColumn(1, new DataGridViewTextBoxColumn(), typeof(String), "Name", "Name", "Nombre", 200);
				dataGridView.AddColumn(2, new DataGridViewTextBoxColumn(), typeof(String), "Description", "Beschreibung", "Descripción", 200);
				dataGridView.AddColumn(3, new DataGridViewTextBoxColumn(), typeof(String), "Value", "Werte", "Valores", 200, true, true, "", DataGridViewAutoSizeColumnMode.Fill);

				Language.ChangeControls();
			}

			try
			{
				foreach (SoundDevice2 device in Program.SoundDevices2)
				{
					TimestampDataGridViewRow row = dataGridView.FindRow(device);
					if (row == null)
					{
						row = new TimestampDataGridViewRow();
						row.CreateCells(dataGridView, device);
						dataGridView.Rows.Add(row);
						row.Cells[0].Value = device;
					}
					row.Timestamp = timestamp;
					dataGridView.UpdateCell(row.Cells[1], device.Name);
					dataGridView.UpdateCell(row.Cells[2], device.Description);
					dataGridView.UpdateCell(row.Cells[3], device.GetPeakValue().ToString());
				}
			}
			catch (InvalidOperationException e_)
			{
				Debug.Print("Collection geändert {0}", e_.Message);
			}
			catch (Exception)
			{
				Debugger.Break();
			}

			for (int cnt = rows.Count - 1; cnt >= 0; cnt--)
			{
				TimestampDataGridViewRow row = (TimestampDataGridViewRow)rows[cnt];

				if (row.Timestamp < timestamp)
				{
					rows.Remove(row);
				}
			}
		}

		private void dgvSoundDevices_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (e.RowIndex < 0) return;

			if (e.ColumnIndex == 3)
			{
				SoundDevice2 soundDevice = (SoundDevice2)this.dgvSoundDevices[0, e.RowIndex].Value;

				Graphics graphics = e.Graphics;
				Brush brush = System.Drawing.Brushes.Blue;
				Rectangle cellRectangle = e.CellBounds;
				Brush brush2 = new System.Drawing.SolidBrush(e.CellStyle.BackColor);
				Rectangle rectangle = new Rectangle(cellRectangle.X + 2, cellRectangle.Y + 2, cellRectangle.Width - 4, cellRectangle.Height - 4);
				graphics.FillRectangle(brush2, rectangle);

				float maxWidth = cellRectangle.Width;
				float value;
				float x = cellRectangle.X + 0f;
				float y, width;
				float height = 4f;

				int[] peakValues = soundDevice.GetPeakValues();
				for (int peakIndex = 0; peakIndex < peakValues.Length; peakIndex++)
				{
					x = cellRectangle.X + 2f;
					y = cellRectangle.Y + 2f + peakIndex * (height + 1);
					value = peakValues[peakIndex] / 100f;
					width = value * 100f;
					graphics.FillRectangle(brush, x, y, width, height);
				}
				e.Handled = true;
			}
		}

		private void chkMute_CheckedChanged(object sender, EventArgs e)
		{
			if (_isLocked) { return; }

			if (Program.SoundDevices.DefaultDevice.Mute != this.chkMute.Checked) Program.SoundDevices.DefaultDevice.Mute = this.chkMute.Checked;
		}

		private void sldVolume_Scroll(object sender, EventArgs e)
		{
			Program.SoundDevices.DefaultDevice.Volume = this.sldVolume.Value;
		}

		private void cboChannelX_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!_isLocked) DrawKeyboards();
		}
		
		private void cboInstrumentX_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!_isLocked) DrawKeyboards();
		}

		private void cboNoteStartX_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!_isLocked) DrawKeyboards();
		}

		private void cboKeyWidth_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!_isLocked) DrawKeyboards();
		}

		private void cboKeyboardSpace_SelectedIndexChanged(object sender, EventArgs e)
		{
            if (!_isLocked) DrawKeyboards();
		}

		private void cboWhiteKeyLonger_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!_isLocked) DrawKeyboards();
		}

		private void btnDrawKeyboard_Click(System.Object sender, System.EventArgs e)
		{
			if (!_isLocked) DrawKeyboards();
		}

		private void btnRemoveKeyboard_Click(System.Object sender, System.EventArgs e)
		{
			Program.VirtualDevice.PinAreaMain.SetAllPins(false);
			Program.VirtualDevice.PinControls.Clear();

			Program.VirtualDevice.Flush();
		}

        private void DrawKeyboards()
		{
			if (Program.VirtualDevice == null) return;

			Program.ScreenCapture.Active = false;

            Program.MidiPlayer.Restart();

            PinArea pinArea = Program.VirtualDevice.PinAreaMain;
			int keyWidth = (int)this.cboKeyWidth.SelectedItem;
			int halfkeyHeight = keyWidth;
			int keySpace = (int)this.cboKeyboardSpace.SelectedItem;

			Program.VirtualDevice.PinAreaMain.SetAllPins(false);
			Program.VirtualDevice.PinControls.Clear();

			int pinAreaWidth = pinArea.Width;
			int pinAreaHeight = pinArea.Height;

			int thickness = keyWidth + 2;
			int halfKeyHeight = keyWidth + 2;  
			int whiteKeyLonger = (int)this.cboWhiteKeyLonger.SelectedItem;
			int whiteKeyHeight = keyWidth + 2 + whiteKeyLonger;
			int deltaY = halfKeyHeight + whiteKeyHeight + keySpace - 1;
			int martinX = 0;
			int martinY = 0;
			int rowTop = 0;
			int y;

			ComboBox[] channelComboBoxes = {
				this.cboChannel0, 
				this.cboChannel1, 
				this.cboChannel2, 
				this.cboChannel3, 
			};

			ComboBox[] instrumentComboBoxes = {
				this.cboInstrument0, 
				this.cboInstrument1, 
				this.cboInstrument2, 
				this.cboInstrument3, 
			};

			ComboBox[] noteStartComboBoxes = {
				this.cboNoteStart0, 
				this.cboNoteStart1, 
				this.cboNoteStart2, 
				this.cboNoteStart3, 
			};
            
            int noteLineCount = 4;
			for (int noteLineIndex = 0; noteLineIndex < noteLineCount; noteLineIndex++)
			{
				if (rowTop + deltaY > pinAreaHeight)
				{
					break;
				}
				Channel channel = (Channel)channelComboBoxes[noteLineIndex].SelectedItem;
				Instrument instrument = (Instrument)instrumentComboBoxes[noteLineIndex].SelectedItem;
				Note note = (Note)noteStartComboBoxes[noteLineIndex].SelectedItem;

				Program.MidiPlayer.SetInstroment(channel, instrument);

				martinX = thickness/2;
				martinY = 0;
				y = rowTop + halfkeyHeight + 1;

				do 
				{
					Note nextNote = note.GetNext();

					PinControl pinControl = new PinControl();
					if (note.IsHalftone)
					{
						pinControl.Left = martinX;
						pinControl.Top = rowTop;
						pinControl.Height = halfKeyHeight;
						pinControl.Width = thickness;

						martinX += thickness - 1;
					}
					else
					{
						pinControl.Left = martinY;
						pinControl.Top = y;
						pinControl.Height = whiteKeyHeight;
						pinControl.Width = thickness;

						martinY += thickness - 1;
					}
					pinControl.Tag = new ChannelNoteInfo(channel, note);
					pinControl.TouchDown += new TouchEventHandler(ctl_TouchDown);
					pinControl.TouchUp += new TouchEventHandler(ctl_TouchUp);
					Program.VirtualDevice.PinControls.Add(pinControl);

					if (nextNote == null)
					{
						break;
					}

					if (!note.IsHalftone && !nextNote.IsHalftone)
					{
						martinX += thickness - 1;
					}

					if (martinX > pinAreaWidth)
					{
						break;
					}

					if (martinY > pinAreaWidth)
					{
						break;
					}

					note = nextNote;
				} while (true);

				rowTop = rowTop + deltaY;
			}

			Program.VirtualDevice.PinControls.Draw();
			Program.VirtualDevice.Flush();
		}

		private void ctl_TouchDown(object sender, TouchEventArgs e)
		{
			ctl_Touch(sender, e, true);
		}

		private void ctl_TouchUp(object sender, TouchEventArgs e)
		{
			ctl_Touch(sender, e, false);
		}

		private void ctl_Touch(object sender, TouchEventArgs e, Boolean isDown)
		{
			PinControl pinControl = (PinControl)sender;
			ChannelNoteInfo info = (ChannelNoteInfo)pinControl.Tag;

			if (isDown)
			{
				Program.MidiPlayer.NoteDown(info.Channel, info.Note);
			}
			else
			{
				Program.MidiPlayer.NoteUp(info.Channel, info.Note);
			}
		}

		private void cboSoundDevices_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_isLocked) return;

			SoundDevice soundDevice = (SoundDevice)cboSoundDevices.SelectedItem;
			soundDevice.SetAsDefault();
		}

		private void cboSoundDevices_SelectionChangeCommitted(object sender, EventArgs e)
		{
			
		}
	}
}
