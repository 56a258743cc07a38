namespace Ralnetec.ZALBEVIO
{
    partial class PageView
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.CheckBox chkShowMouseOverKeyText;
        private System.Windows.Forms.CheckBox chkUseViewPositionSeparately;
        private System.Windows.Forms.LinkLabel lnkBrailleEncoding;
        private System.Windows.Forms.Label lblColorTouch;
        private System.Windows.Forms.ComboBox cboBrailleEncoding;
        private System.Windows.Forms.Label lblColorText;
        private System.Windows.Forms.Label lblColorKey;
        private System.Windows.Forms.Label lblColorPin;
        private System.Windows.Forms.Label lblColorDevice;
        private System.Windows.Forms.TrackBar sldTextAlpha;
        private ColorComboBox cboColorKey1;
        private ColorComboBox cboColorTouch;
        private ColorComboBox cboColorText;
        private ColorComboBox cboColorKey0;
        private ColorComboBox cboColorPin1;
        private ColorComboBox cboColorDevice;
        private ColorComboBox cboColorPin0;
        private PositionControl gbViewPosition;
        public PositionControl gbWorkingPosition;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.chkShowMouseOverKeyText = new System.Windows.Forms.CheckBox();
            this.chkUseViewPositionSeparately = new System.Windows.Forms.CheckBox();
            this.lnkBrailleEncoding = new System.Windows.Forms.LinkLabel();
            this.lblColorTouch = new System.Windows.Forms.Label();
            this.cboBrailleEncoding = new System.Windows.Forms.ComboBox();
            this.lblColorText = new System.Windows.Forms.Label();
            this.lblColorKey = new System.Windows.Forms.Label();
            this.lblColorPin = new System.Windows.Forms.Label();
            this.lblColorDevice = new System.Windows.Forms.Label();
            this.sldTextAlpha = new System.Windows.Forms.TrackBar();
            this.cboColorKey1 = new ColorComboBox();
            this.cboColorTouch = new ColorComboBox();
            this.cboColorText = new ColorComboBox();
            this.cboColorKey0 = new ColorComboBox();
            this.cboColorPin1 = new ColorComboBox();
            this.cboColorDevice = new ColorComboBox();
            this.cboColorPin0 = new ColorComboBox();
            this.gbWorkingPosition = new PositionControl();
            this.gbViewPosition = new PositionControl();
            ((System.ComponentModel.ISupportInitialize)(this.sldTextAlpha)).BeginInit();
            this.SuspendLayout();
            // 
            // chkShowMouseOverKeyText
            // 
            this.chkShowMouseOverKeyText.Location = new System.Drawing.Point(700, 73);
            this.chkShowMouseOverKeyText.Name = "chkShowMouseOverKeyText";
            this.chkShowMouseOverKeyText.Size = new System.Drawing.Size(300, 21);
            this.chkShowMouseOverKeyText.TabIndex = 447;
            this.chkShowMouseOverKeyText.Text = "Show name of key when mouse is over it";
            this.chkShowMouseOverKeyText.UseVisualStyleBackColor = true;
            this.chkShowMouseOverKeyText.CheckedChanged += new System.EventHandler(this.chkShowMouseOverKeyText_CheckedChanged);
            // 
            // chkUseViewPositionSeparately
            // 
            this.chkUseViewPositionSeparately.Location = new System.Drawing.Point(0, 46);
            this.chkUseViewPositionSeparately.Name = "chkUseViewPositionSeparately";
            this.chkUseViewPositionSeparately.Size = new System.Drawing.Size(249, 23);
            this.chkUseViewPositionSeparately.TabIndex = 431;
            this.chkUseViewPositionSeparately.Text = "Use view position separately";
            this.chkUseViewPositionSeparately.UseVisualStyleBackColor = true;
            this.chkUseViewPositionSeparately.CheckedChanged += new System.EventHandler(this.chkUseViewPositionSeparately_CheckedChanged);
            // 
            // lnkBrailleEncoding
            // 
            this.lnkBrailleEncoding.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkBrailleEncoding.Location = new System.Drawing.Point(0, 0);
            this.lnkBrailleEncoding.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.lnkBrailleEncoding.Name = "lnkBrailleEncoding";
            this.lnkBrailleEncoding.Size = new System.Drawing.Size(249, 13);
            this.lnkBrailleEncoding.TabIndex = 429;
            this.lnkBrailleEncoding.TabStop = true;
            this.lnkBrailleEncoding.Text = "Braille-Encoding:";
            this.lnkBrailleEncoding.VisitedLinkColor = System.Drawing.Color.Blue;
            this.lnkBrailleEncoding.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblBrailleEncoding_LinkClicked);
            // 
            // lblColorTouch
            // 
            this.lblColorTouch.Location = new System.Drawing.Point(262, 127);
            this.lblColorTouch.Margin = new System.Windows.Forms.Padding(3);
            this.lblColorTouch.Name = "lblColorTouch";
            this.lblColorTouch.Size = new System.Drawing.Size(140, 21);
            this.lblColorTouch.TabIndex = 438;
            this.lblColorTouch.Text = "Touchpoint:";
            this.lblColorTouch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboBrailleEncoding
            // 
            this.cboBrailleEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBrailleEncoding.FormattingEnabled = true;
            this.cboBrailleEncoding.Items.AddRange(new object[] {
            "FF",
            "C0",
            "00"});
            this.cboBrailleEncoding.Location = new System.Drawing.Point(0, 19);
            this.cboBrailleEncoding.Name = "cboBrailleEncoding";
            this.cboBrailleEncoding.Size = new System.Drawing.Size(249, 21);
            this.cboBrailleEncoding.TabIndex = 430;
            this.cboBrailleEncoding.SelectedIndexChanged += new System.EventHandler(this.cboBrailleEncoding_SelectedIndexChanged);
            // 
            // lblColorText
            // 
            this.lblColorText.Location = new System.Drawing.Point(262, 100);
            this.lblColorText.Margin = new System.Windows.Forms.Padding(3);
            this.lblColorText.Name = "lblColorText";
            this.lblColorText.Size = new System.Drawing.Size(140, 21);
            this.lblColorText.TabIndex = 437;
            this.lblColorText.Text = "Brailletext:";
            this.lblColorText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblColorKey
            // 
            this.lblColorKey.Location = new System.Drawing.Point(262, 73);
            this.lblColorKey.Margin = new System.Windows.Forms.Padding(3);
            this.lblColorKey.Name = "lblColorKey";
            this.lblColorKey.Size = new System.Drawing.Size(140, 21);
            this.lblColorKey.TabIndex = 436;
            this.lblColorKey.Text = "Key (normal/pressed):";
            this.lblColorKey.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblColorPin
            // 
            this.lblColorPin.Location = new System.Drawing.Point(262, 46);
            this.lblColorPin.Margin = new System.Windows.Forms.Padding(3);
            this.lblColorPin.Name = "lblColorPin";
            this.lblColorPin.Size = new System.Drawing.Size(140, 21);
            this.lblColorPin.TabIndex = 435;
            this.lblColorPin.Text = "Pin (normal/set):";
            this.lblColorPin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblColorDevice
            // 
            this.lblColorDevice.Location = new System.Drawing.Point(262, 19);
            this.lblColorDevice.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.lblColorDevice.Name = "lblColorDevice";
            this.lblColorDevice.Size = new System.Drawing.Size(140, 21);
            this.lblColorDevice.TabIndex = 434;
            this.lblColorDevice.Text = "Device:";
            this.lblColorDevice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sldTextAlpha
            // 
            this.sldTextAlpha.AutoSize = false;
            this.sldTextAlpha.Location = new System.Drawing.Point(554, 100);
            this.sldTextAlpha.Maximum = 255;
            this.sldTextAlpha.Name = "sldTextAlpha";
            this.sldTextAlpha.Size = new System.Drawing.Size(140, 21);
            this.sldTextAlpha.TabIndex = 445;
            this.sldTextAlpha.TickStyle = System.Windows.Forms.TickStyle.None;
            this.sldTextAlpha.Value = 100;
            this.sldTextAlpha.ValueChanged += new System.EventHandler(this.sldTextAlpha_ValueChanged);
            // 
            // cboColorKey1
            // 
            this.cboColorKey1.FormattingEnabled = true;
            this.cboColorKey1.Location = new System.Drawing.Point(554, 73);
            this.cboColorKey1.Name = "cboColorKey1";
            this.cboColorKey1.Size = new System.Drawing.Size(140, 21);
            this.cboColorKey1.TabIndex = 443;
            this.cboColorKey1.SelectedIndexChanged += new System.EventHandler(this.cboColor_SelectedIndexChanged);
            // 
            // cboColorTouch
            // 
            this.cboColorTouch.FormattingEnabled = true;
            this.cboColorTouch.Location = new System.Drawing.Point(408, 127);
            this.cboColorTouch.Name = "cboColorTouch";
            this.cboColorTouch.Size = new System.Drawing.Size(140, 21);
            this.cboColorTouch.TabIndex = 446;
            this.cboColorTouch.SelectedIndexChanged += new System.EventHandler(this.cboColor_SelectedIndexChanged);
            // 
            // cboColorText
            // 
            this.cboColorText.FormattingEnabled = true;
            this.cboColorText.Location = new System.Drawing.Point(408, 100);
            this.cboColorText.Name = "cboColorText";
            this.cboColorText.Size = new System.Drawing.Size(140, 21);
            this.cboColorText.TabIndex = 444;
            this.cboColorText.SelectedIndexChanged += new System.EventHandler(this.cboColor_SelectedIndexChanged);
            // 
            // cboColorKey0
            // 
            this.cboColorKey0.FormattingEnabled = true;
            this.cboColorKey0.Location = new System.Drawing.Point(408, 73);
            this.cboColorKey0.Name = "cboColorKey0";
            this.cboColorKey0.Size = new System.Drawing.Size(140, 21);
            this.cboColorKey0.TabIndex = 442;
            this.cboColorKey0.SelectedIndexChanged += new System.EventHandler(this.cboColor_SelectedIndexChanged);
            // 
            // cboColorPin1
            // 
            this.cboColorPin1.FormattingEnabled = true;
            this.cboColorPin1.Location = new System.Drawing.Point(554, 46);
            this.cboColorPin1.Name = "cboColorPin1";
            this.cboColorPin1.Size = new System.Drawing.Size(140, 21);
            this.cboColorPin1.TabIndex = 441;
            this.cboColorPin1.SelectedIndexChanged += new System.EventHandler(this.cboColor_SelectedIndexChanged);
            // 
            // cboColorDevice
            // 
            this.cboColorDevice.FormattingEnabled = true;
            this.cboColorDevice.Location = new System.Drawing.Point(408, 19);
            this.cboColorDevice.Name = "cboColorDevice";
            this.cboColorDevice.Size = new System.Drawing.Size(140, 21);
            this.cboColorDevice.TabIndex = 439;
            this.cboColorDevice.SelectedIndexChanged += new System.EventHandler(this.cboColor_SelectedIndexChanged);
            // 
            // cboColorPin0
            // 
            this.cboColorPin0.FormattingEnabled = true;
            this.cboColorPin0.Location = new System.Drawing.Point(408, 46);
            this.cboColorPin0.Name = "cboColorPin0";
            this.cboColorPin0.Size = new System.Drawing.Size(140, 21);
            this.cboColorPin0.TabIndex = 440;
            this.cboColorPin0.SelectedIndexChanged += new System.EventHandler(this.cboColor_SelectedIndexChanged);
            // 
            // gbWorkingPosition
            // 
            this.gbWorkingPosition.Location = new System.Drawing.Point(3, 73);
            this.gbWorkingPosition.Name = "gbWorkingPosition";
            this.gbWorkingPosition.Size = new System.Drawing.Size(120, 93);
            this.gbWorkingPosition.TabIndex = 432;
            this.gbWorkingPosition.Text = "Working position:";
            this.gbWorkingPosition.Value = Position.Front;
            this.gbWorkingPosition.ValueChanged += new System.EventHandler(this.gbWorkingPosition_ValueChanged);
            // 
            // gbViewPosition
            // 
            this.gbViewPosition.Location = new System.Drawing.Point(129, 73);
            this.gbViewPosition.Name = "gbViewPosition";
            this.gbViewPosition.Size = new System.Drawing.Size(120, 93);
            this.gbViewPosition.TabIndex = 433;
            this.gbViewPosition.Text = "View position:";
            this.gbViewPosition.Value = Position.Front;
            this.gbViewPosition.ValueChanged += new System.EventHandler(this.gbViewPosition_ValueChanged);
            // 
            // PageView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkShowMouseOverKeyText);
            this.Controls.Add(this.chkUseViewPositionSeparately);
            this.Controls.Add(this.lnkBrailleEncoding);
            this.Controls.Add(this.lblColorTouch);
            this.Controls.Add(this.cboBrailleEncoding);
            this.Controls.Add(this.lblColorText);
            this.Controls.Add(this.lblColorKey);
            this.Controls.Add(this.lblColorPin);
            this.Controls.Add(this.lblColorDevice);
            this.Controls.Add(this.sldTextAlpha);
            this.Controls.Add(this.cboColorKey1);
            this.Controls.Add(this.cboColorTouch);
            this.Controls.Add(this.cboColorText);
            this.Controls.Add(this.cboColorKey0);
            this.Controls.Add(this.cboColorPin1);
            this.Controls.Add(this.cboColorDevice);
            this.Controls.Add(this.cboColorPin0);
            this.Controls.Add(this.gbWorkingPosition);
            this.Controls.Add(this.gbViewPosition);
            this.Name = "PageView";
            this.Size = new System.Drawing.Size(1071, 172);
            this.Load += new System.EventHandler(this.PageView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.sldTextAlpha)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
