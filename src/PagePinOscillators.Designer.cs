namespace Ralnetec.ZALBEVIO
{
    partial class PagePinOscillators
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.btnReset = new System.Windows.Forms.Button();
            this.chkEnabled = new System.Windows.Forms.CheckBox();
            this.opt_00 = new System.Windows.Forms.RadioButton();
            this.opt_01 = new System.Windows.Forms.RadioButton();
            this.opt_02 = new System.Windows.Forms.RadioButton();
            this.opt_03 = new System.Windows.Forms.RadioButton();
            this.opt_04 = new System.Windows.Forms.RadioButton();
            this.cboMilliseconds1 = new System.Windows.Forms.ComboBox();
            this.cboMilliseconds0 = new System.Windows.Forms.ComboBox();
            this.chkActive = new System.Windows.Forms.CheckBox();
            this.lblMilliseconds = new System.Windows.Forms.Label();
            this.chkUse2ndTime = new System.Windows.Forms.CheckBox();
            this.opt_05 = new System.Windows.Forms.RadioButton();
            this.lblHz = new System.Windows.Forms.Label();
            this.lnkVisitWebsite = new System.Windows.Forms.LinkLabel();
            this.pnlPins = new System.Windows.Forms.Panel();
            this.opt_06 = new System.Windows.Forms.RadioButton();
            this.opt_07 = new System.Windows.Forms.RadioButton();
            this.opt_08 = new System.Windows.Forms.RadioButton();
            this.opt_09 = new System.Windows.Forms.RadioButton();
            this.btnAllOn = new System.Windows.Forms.Button();
            this.btnAllOff = new System.Windows.Forms.Button();
            this.btnAllInvert = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(105, 0);
            this.btnReset.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(100, 23);
            this.btnReset.TabIndex = 20;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // chkEnabled
            // 
            this.chkEnabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEnabled.Location = new System.Drawing.Point(0, 0);
            this.chkEnabled.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Size = new System.Drawing.Size(100, 23);
            this.chkEnabled.TabIndex = 0;
            this.chkEnabled.Text = "All active";
            this.chkEnabled.UseVisualStyleBackColor = true;
            this.chkEnabled.CheckedChanged += new System.EventHandler(this.chkEnabled_CheckedChanged);
            // 
            // opt_00
            // 
            this.opt_00.Location = new System.Drawing.Point(0, 29);
            this.opt_00.Name = "opt_00";
            this.opt_00.Size = new System.Drawing.Size(100, 18);
            this.opt_00.TabIndex = 1;
            this.opt_00.TabStop = true;
            this.opt_00.Text = "Osc 1";
            this.opt_00.UseVisualStyleBackColor = true;
            this.opt_00.CheckedChanged += new System.EventHandler(this.opt_CheckedChanged);
            // 
            // opt_01
            // 
            this.opt_01.Location = new System.Drawing.Point(0, 53);
            this.opt_01.Name = "opt_01";
            this.opt_01.Size = new System.Drawing.Size(100, 18);
            this.opt_01.TabIndex = 2;
            this.opt_01.TabStop = true;
            this.opt_01.Text = "Osc 2";
            this.opt_01.UseVisualStyleBackColor = true;
            this.opt_01.CheckedChanged += new System.EventHandler(this.opt_CheckedChanged);
            // 
            // opt_02
            // 
            this.opt_02.Location = new System.Drawing.Point(0, 77);
            this.opt_02.Name = "opt_02";
            this.opt_02.Size = new System.Drawing.Size(100, 18);
            this.opt_02.TabIndex = 3;
            this.opt_02.TabStop = true;
            this.opt_02.Text = "Osc 3";
            this.opt_02.UseVisualStyleBackColor = true;
            this.opt_02.CheckedChanged += new System.EventHandler(this.opt_CheckedChanged);
            // 
            // opt_03
            // 
            this.opt_03.Location = new System.Drawing.Point(0, 101);
            this.opt_03.Name = "opt_03";
            this.opt_03.Size = new System.Drawing.Size(100, 18);
            this.opt_03.TabIndex = 4;
            this.opt_03.TabStop = true;
            this.opt_03.Text = "Osc 4";
            this.opt_03.UseVisualStyleBackColor = true;
            this.opt_03.CheckedChanged += new System.EventHandler(this.opt_CheckedChanged);
            // 
            // opt_04
            // 
            this.opt_04.Location = new System.Drawing.Point(0, 125);
            this.opt_04.Name = "opt_04";
            this.opt_04.Size = new System.Drawing.Size(100, 18);
            this.opt_04.TabIndex = 5;
            this.opt_04.TabStop = true;
            this.opt_04.Text = "Osc 5";
            this.opt_04.UseVisualStyleBackColor = true;
            this.opt_04.CheckedChanged += new System.EventHandler(this.opt_CheckedChanged);
            // 
            // cboMilliseconds1
            // 
            this.cboMilliseconds1.FormattingEnabled = true;
            this.cboMilliseconds1.Location = new System.Drawing.Point(316, 29);
            this.cboMilliseconds1.MaxLength = 4;
            this.cboMilliseconds1.Name = "cboMilliseconds1";
            this.cboMilliseconds1.Size = new System.Drawing.Size(60, 21);
            this.cboMilliseconds1.TabIndex = 25;
            this.cboMilliseconds1.Text = "9999";
            this.cboMilliseconds1.TextChanged += new System.EventHandler(this.cboMilliseconds1_TextChanged);
            // 
            // cboMilliseconds0
            // 
            this.cboMilliseconds0.FormattingEnabled = true;
            this.cboMilliseconds0.Location = new System.Drawing.Point(250, 29);
            this.cboMilliseconds0.MaxLength = 4;
            this.cboMilliseconds0.Name = "cboMilliseconds0";
            this.cboMilliseconds0.Size = new System.Drawing.Size(60, 21);
            this.cboMilliseconds0.TabIndex = 24;
            this.cboMilliseconds0.Text = "9999";
            this.cboMilliseconds0.TextChanged += new System.EventHandler(this.cboMilliseconds0_TextChanged);
            // 
            // chkActive
            // 
            this.chkActive.Location = new System.Drawing.Point(106, 30);
            this.chkActive.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(62, 21);
            this.chkActive.TabIndex = 23;
            this.chkActive.Text = "Active";
            this.chkActive.UseVisualStyleBackColor = true;
            this.chkActive.CheckedChanged += new System.EventHandler(this.chkActive_CheckedChanged);
            // 
            // lblMilliseconds
            // 
            this.lblMilliseconds.Location = new System.Drawing.Point(169, 29);
            this.lblMilliseconds.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.lblMilliseconds.Name = "lblMilliseconds";
            this.lblMilliseconds.Size = new System.Drawing.Size(75, 21);
            this.lblMilliseconds.TabIndex = 55;
            this.lblMilliseconds.Text = "On / Off (ms):";
            this.lblMilliseconds.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkUse2ndTime
            // 
            this.chkUse2ndTime.Checked = true;
            this.chkUse2ndTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUse2ndTime.Location = new System.Drawing.Point(250, 2);
            this.chkUse2ndTime.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.chkUse2ndTime.Name = "chkUse2ndTime";
            this.chkUse2ndTime.Size = new System.Drawing.Size(182, 21);
            this.chkUse2ndTime.TabIndex = 21;
            this.chkUse2ndTime.Text = "Use two times (on/off)";
            this.chkUse2ndTime.UseVisualStyleBackColor = true;
            this.chkUse2ndTime.CheckedChanged += new System.EventHandler(this.chkUse2ndTime_CheckedChanged);
            // 
            // opt_05
            // 
            this.opt_05.Location = new System.Drawing.Point(0, 149);
            this.opt_05.Name = "opt_05";
            this.opt_05.Size = new System.Drawing.Size(100, 18);
            this.opt_05.TabIndex = 6;
            this.opt_05.TabStop = true;
            this.opt_05.Text = "Osc 6";
            this.opt_05.UseVisualStyleBackColor = true;
            this.opt_05.CheckedChanged += new System.EventHandler(this.opt_CheckedChanged);
            // 
            // lblHz
            // 
            this.lblHz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHz.Location = new System.Drawing.Point(379, 29);
            this.lblHz.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.lblHz.Name = "lblHz";
            this.lblHz.Size = new System.Drawing.Size(656, 21);
            this.lblHz.TabIndex = 149;
            this.lblHz.Text = "ca. Hz";
            this.lblHz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lnkVisitWebsite
            // 
            this.lnkVisitWebsite.AutoSize = true;
            this.lnkVisitWebsite.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkVisitWebsite.Location = new System.Drawing.Point(439, 5);
            this.lnkVisitWebsite.Margin = new System.Windows.Forms.Padding(3);
            this.lnkVisitWebsite.Name = "lnkVisitWebsite";
            this.lnkVisitWebsite.Size = new System.Drawing.Size(94, 13);
            this.lnkVisitWebsite.TabIndex = 22;
            this.lnkVisitWebsite.TabStop = true;
            this.lnkVisitWebsite.Text = "More information...";
            this.lnkVisitWebsite.VisitedLinkColor = System.Drawing.Color.Blue;
            this.lnkVisitWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkVisitWebsite_LinkClicked);
            // 
            // pnlPins
            // 
            this.pnlPins.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlPins.Location = new System.Drawing.Point(106, 57);
            this.pnlPins.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.pnlPins.Name = "pnlPins";
            this.pnlPins.Size = new System.Drawing.Size(929, 134);
            this.pnlPins.TabIndex = 26;
            // 
            // opt_06
            // 
            this.opt_06.Location = new System.Drawing.Point(0, 173);
            this.opt_06.Name = "opt_06";
            this.opt_06.Size = new System.Drawing.Size(100, 18);
            this.opt_06.TabIndex = 7;
            this.opt_06.TabStop = true;
            this.opt_06.Text = "Osc 7";
            this.opt_06.UseVisualStyleBackColor = true;
            this.opt_06.CheckedChanged += new System.EventHandler(this.opt_CheckedChanged);
            // 
            // opt_07
            // 
            this.opt_07.Location = new System.Drawing.Point(0, 197);
            this.opt_07.Name = "opt_07";
            this.opt_07.Size = new System.Drawing.Size(100, 18);
            this.opt_07.TabIndex = 8;
            this.opt_07.TabStop = true;
            this.opt_07.Text = "Osc 8";
            this.opt_07.UseVisualStyleBackColor = true;
            this.opt_07.CheckedChanged += new System.EventHandler(this.opt_CheckedChanged);
            // 
            // opt_08
            // 
            this.opt_08.Location = new System.Drawing.Point(0, 221);
            this.opt_08.Name = "opt_08";
            this.opt_08.Size = new System.Drawing.Size(100, 18);
            this.opt_08.TabIndex = 9;
            this.opt_08.TabStop = true;
            this.opt_08.Text = "Osc 9";
            this.opt_08.UseVisualStyleBackColor = true;
            this.opt_08.CheckedChanged += new System.EventHandler(this.opt_CheckedChanged);
            // 
            // opt_09
            // 
            this.opt_09.Location = new System.Drawing.Point(0, 245);
            this.opt_09.Name = "opt_09";
            this.opt_09.Size = new System.Drawing.Size(100, 18);
            this.opt_09.TabIndex = 10;
            this.opt_09.TabStop = true;
            this.opt_09.Text = "Osc 10";
            this.opt_09.UseVisualStyleBackColor = true;
            this.opt_09.CheckedChanged += new System.EventHandler(this.opt_CheckedChanged);
            // 
            // btnAllOn
            // 
            this.btnAllOn.Location = new System.Drawing.Point(106, 197);
            this.btnAllOn.Name = "btnAllOn";
            this.btnAllOn.Size = new System.Drawing.Size(75, 23);
            this.btnAllOn.TabIndex = 27;
            this.btnAllOn.Text = "All On";
            this.btnAllOn.UseVisualStyleBackColor = true;
            this.btnAllOn.Click += new System.EventHandler(this.btnAll_Click);
            // 
            // btnAllOff
            // 
            this.btnAllOff.Location = new System.Drawing.Point(187, 197);
            this.btnAllOff.Name = "btnAllOff";
            this.btnAllOff.Size = new System.Drawing.Size(75, 23);
            this.btnAllOff.TabIndex = 28;
            this.btnAllOff.Text = "All Off";
            this.btnAllOff.UseVisualStyleBackColor = true;
            this.btnAllOff.Click += new System.EventHandler(this.btnAll_Click);
            // 
            // btnAllInvert
            // 
            this.btnAllInvert.Location = new System.Drawing.Point(268, 197);
            this.btnAllInvert.Name = "btnAllInvert";
            this.btnAllInvert.Size = new System.Drawing.Size(100, 23);
            this.btnAllInvert.TabIndex = 29;
            this.btnAllInvert.Text = "Invert all";
            this.btnAllInvert.UseVisualStyleBackColor = true;
            this.btnAllInvert.Click += new System.EventHandler(this.btnAll_Click);
            // 
            // PagePinOscillators
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnAllOn);
            this.Controls.Add(this.btnAllInvert);
            this.Controls.Add(this.btnAllOff);
            this.Controls.Add(this.pnlPins);
            this.Controls.Add(this.lnkVisitWebsite);
            this.Controls.Add(this.lblHz);
            this.Controls.Add(this.cboMilliseconds1);
            this.Controls.Add(this.cboMilliseconds0);
            this.Controls.Add(this.chkUse2ndTime);
            this.Controls.Add(this.chkActive);
            this.Controls.Add(this.lblMilliseconds);
            this.Controls.Add(this.opt_09);
            this.Controls.Add(this.opt_08);
            this.Controls.Add(this.opt_07);
            this.Controls.Add(this.opt_06);
            this.Controls.Add(this.opt_05);
            this.Controls.Add(this.opt_04);
            this.Controls.Add(this.opt_03);
            this.Controls.Add(this.opt_02);
            this.Controls.Add(this.opt_01);
            this.Controls.Add(this.opt_00);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.chkEnabled);
            this.Name = "PinOscillatorsPage";
            this.Size = new System.Drawing.Size(1035, 278);
            this.Load += new System.EventHandler(this.PagePinOscillators_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.CheckBox chkEnabled;
        private System.Windows.Forms.RadioButton opt_00;
        private System.Windows.Forms.RadioButton opt_01;
        private System.Windows.Forms.RadioButton opt_02;
        private System.Windows.Forms.RadioButton opt_03;
        private System.Windows.Forms.RadioButton opt_04;
        private System.Windows.Forms.ComboBox cboMilliseconds1;
        private System.Windows.Forms.ComboBox cboMilliseconds0;
        private System.Windows.Forms.CheckBox chkActive;
        private System.Windows.Forms.Label lblMilliseconds;
        private System.Windows.Forms.CheckBox chkUse2ndTime;
        private System.Windows.Forms.RadioButton opt_05;
        private System.Windows.Forms.Label lblHz;
        private System.Windows.Forms.LinkLabel lnkVisitWebsite;
        private System.Windows.Forms.Panel pnlPins;
        private System.Windows.Forms.RadioButton opt_06;
        private System.Windows.Forms.RadioButton opt_07;
        private System.Windows.Forms.RadioButton opt_08;
        private System.Windows.Forms.RadioButton opt_09;
        private System.Windows.Forms.Button btnAllOn;
        private System.Windows.Forms.Button btnAllOff;
        private System.Windows.Forms.Button btnAllInvert;

    }
}
