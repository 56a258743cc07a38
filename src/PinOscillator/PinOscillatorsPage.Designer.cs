using System.Windows.Forms;

namespace Ralnetec.ZALBEVIO.PinOscillator
{
    partial class PinOscillatorsPage
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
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
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.chk_09_03 = new System.Windows.Forms.CheckBox();
            this.chk_09_02 = new System.Windows.Forms.CheckBox();
            this.chk_09_01 = new System.Windows.Forms.CheckBox();
            this.chk_09_00 = new System.Windows.Forms.CheckBox();
            this.chk_08_03 = new System.Windows.Forms.CheckBox();
            this.chk_08_02 = new System.Windows.Forms.CheckBox();
            this.chk_08_01 = new System.Windows.Forms.CheckBox();
            this.chk_08_00 = new System.Windows.Forms.CheckBox();
            this.chk_07_03 = new System.Windows.Forms.CheckBox();
            this.chk_07_02 = new System.Windows.Forms.CheckBox();
            this.chk_07_01 = new System.Windows.Forms.CheckBox();
            this.chk_07_00 = new System.Windows.Forms.CheckBox();
            this.chk_06_03 = new System.Windows.Forms.CheckBox();
            this.chk_06_02 = new System.Windows.Forms.CheckBox();
            this.chk_06_01 = new System.Windows.Forms.CheckBox();
            this.chk_06_00 = new System.Windows.Forms.CheckBox();
            this.chk_05_03 = new System.Windows.Forms.CheckBox();
            this.chk_05_02 = new System.Windows.Forms.CheckBox();
            this.chk_05_01 = new System.Windows.Forms.CheckBox();
            this.chk_05_00 = new System.Windows.Forms.CheckBox();
            this.chk_04_03 = new System.Windows.Forms.CheckBox();
            this.chk_04_02 = new System.Windows.Forms.CheckBox();
            this.chk_04_01 = new System.Windows.Forms.CheckBox();
            this.chk_04_00 = new System.Windows.Forms.CheckBox();
            this.chk_03_03 = new System.Windows.Forms.CheckBox();
            this.chk_03_02 = new System.Windows.Forms.CheckBox();
            this.chk_03_01 = new System.Windows.Forms.CheckBox();
            this.chk_03_00 = new System.Windows.Forms.CheckBox();
            this.chk_02_03 = new System.Windows.Forms.CheckBox();
            this.chk_02_02 = new System.Windows.Forms.CheckBox();
            this.chk_02_01 = new System.Windows.Forms.CheckBox();
            this.chk_02_00 = new System.Windows.Forms.CheckBox();
            this.chk_01_03 = new System.Windows.Forms.CheckBox();
            this.chk_01_02 = new System.Windows.Forms.CheckBox();
            this.chk_01_01 = new System.Windows.Forms.CheckBox();
            this.chk_01_00 = new System.Windows.Forms.CheckBox();
            this.chk_00_03 = new System.Windows.Forms.CheckBox();
            this.chk_00_02 = new System.Windows.Forms.CheckBox();
            this.chk_00_01 = new System.Windows.Forms.CheckBox();
            this.chk_00_00 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblMilliseconds = new System.Windows.Forms.Label();
            this.chkUse2ndTime = new System.Windows.Forms.CheckBox();
            this.opt_05 = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.chk_19_03 = new System.Windows.Forms.CheckBox();
            this.chk_19_02 = new System.Windows.Forms.CheckBox();
            this.chk_19_01 = new System.Windows.Forms.CheckBox();
            this.chk_19_00 = new System.Windows.Forms.CheckBox();
            this.chk_18_03 = new System.Windows.Forms.CheckBox();
            this.chk_18_02 = new System.Windows.Forms.CheckBox();
            this.chk_18_01 = new System.Windows.Forms.CheckBox();
            this.chk_18_00 = new System.Windows.Forms.CheckBox();
            this.chk_17_03 = new System.Windows.Forms.CheckBox();
            this.chk_17_02 = new System.Windows.Forms.CheckBox();
            this.chk_17_01 = new System.Windows.Forms.CheckBox();
            this.chk_17_00 = new System.Windows.Forms.CheckBox();
            this.chk_16_03 = new System.Windows.Forms.CheckBox();
            this.chk_16_02 = new System.Windows.Forms.CheckBox();
            this.chk_16_01 = new System.Windows.Forms.CheckBox();
            this.chk_16_00 = new System.Windows.Forms.CheckBox();
            this.chk_15_03 = new System.Windows.Forms.CheckBox();
            this.chk_15_02 = new System.Windows.Forms.CheckBox();
            this.chk_15_01 = new System.Windows.Forms.CheckBox();
            this.chk_15_00 = new System.Windows.Forms.CheckBox();
            this.chk_14_03 = new System.Windows.Forms.CheckBox();
            this.chk_14_02 = new System.Windows.Forms.CheckBox();
            this.chk_14_01 = new System.Windows.Forms.CheckBox();
            this.chk_14_00 = new System.Windows.Forms.CheckBox();
            this.chk_13_03 = new System.Windows.Forms.CheckBox();
            this.chk_13_02 = new System.Windows.Forms.CheckBox();
            this.chk_13_01 = new System.Windows.Forms.CheckBox();
            this.chk_13_00 = new System.Windows.Forms.CheckBox();
            this.chk_12_03 = new System.Windows.Forms.CheckBox();
            this.chk_12_02 = new System.Windows.Forms.CheckBox();
            this.chk_12_01 = new System.Windows.Forms.CheckBox();
            this.chk_12_00 = new System.Windows.Forms.CheckBox();
            this.chk_11_03 = new System.Windows.Forms.CheckBox();
            this.chk_11_02 = new System.Windows.Forms.CheckBox();
            this.chk_11_01 = new System.Windows.Forms.CheckBox();
            this.chk_11_00 = new System.Windows.Forms.CheckBox();
            this.chk_10_03 = new System.Windows.Forms.CheckBox();
            this.chk_10_02 = new System.Windows.Forms.CheckBox();
            this.chk_10_01 = new System.Windows.Forms.CheckBox();
            this.chk_10_00 = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.btn_00 = new System.Windows.Forms.Button();
            this.btn_01 = new System.Windows.Forms.Button();
            this.btn_02 = new System.Windows.Forms.Button();
            this.btn_03 = new System.Windows.Forms.Button();
            this.btn_04 = new System.Windows.Forms.Button();
            this.btn_05 = new System.Windows.Forms.Button();
            this.btn_06 = new System.Windows.Forms.Button();
            this.btn_07 = new System.Windows.Forms.Button();
            this.btn_08 = new System.Windows.Forms.Button();
            this.btn_09 = new System.Windows.Forms.Button();
            this.lblHz = new System.Windows.Forms.Label();
            this.lnkVisitWebsite = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(105, 0);
            this.btnReset.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(100, 23);
            this.btnReset.TabIndex = 10;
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
            this.cboMilliseconds1.TabIndex = 15;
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
            this.cboMilliseconds0.TabIndex = 14;
            this.cboMilliseconds0.Text = "9999";
            this.cboMilliseconds0.TextChanged += new System.EventHandler(this.cboMilliseconds0_TextChanged);
            // 
            // chkActive
            // 
            this.chkActive.Location = new System.Drawing.Point(106, 30);
            this.chkActive.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(62, 21);
            this.chkActive.TabIndex = 13;
            this.chkActive.Text = "Active";
            this.chkActive.UseVisualStyleBackColor = true;
            this.chkActive.CheckedChanged += new System.EventHandler(this.chkActive_CheckedChanged);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(276, 53);
            this.label5.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(27, 15);
            this.label5.TabIndex = 60;
            this.label5.Text = "5";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(234, 53);
            this.label4.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(27, 15);
            this.label4.TabIndex = 59;
            this.label4.Text = "4";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(192, 53);
            this.label3.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(27, 15);
            this.label3.TabIndex = 58;
            this.label3.Text = "3";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(150, 53);
            this.label2.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(27, 15);
            this.label2.TabIndex = 57;
            this.label2.Text = "2";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // chk_09_03
            // 
            this.chk_09_03.Location = new System.Drawing.Point(292, 126);
            this.chk_09_03.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.chk_09_03.Name = "chk_09_03";
            this.chk_09_03.Size = new System.Drawing.Size(17, 17);
            this.chk_09_03.TabIndex = 100;
            this.chk_09_03.TabStop = false;
            this.chk_09_03.UseVisualStyleBackColor = true;
            this.chk_09_03.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_09_02
            // 
            this.chk_09_02.Location = new System.Drawing.Point(292, 108);
            this.chk_09_02.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.chk_09_02.Name = "chk_09_02";
            this.chk_09_02.Size = new System.Drawing.Size(17, 17);
            this.chk_09_02.TabIndex = 90;
            this.chk_09_02.TabStop = false;
            this.chk_09_02.UseVisualStyleBackColor = true;
            this.chk_09_02.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_09_01
            // 
            this.chk_09_01.Location = new System.Drawing.Point(292, 90);
            this.chk_09_01.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.chk_09_01.Name = "chk_09_01";
            this.chk_09_01.Size = new System.Drawing.Size(17, 17);
            this.chk_09_01.TabIndex = 80;
            this.chk_09_01.TabStop = false;
            this.chk_09_01.UseVisualStyleBackColor = true;
            this.chk_09_01.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_09_00
            // 
            this.chk_09_00.Location = new System.Drawing.Point(292, 72);
            this.chk_09_00.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.chk_09_00.Name = "chk_09_00";
            this.chk_09_00.Size = new System.Drawing.Size(17, 17);
            this.chk_09_00.TabIndex = 70;
            this.chk_09_00.TabStop = false;
            this.chk_09_00.UseVisualStyleBackColor = true;
            this.chk_09_00.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_08_03
            // 
            this.chk_08_03.Location = new System.Drawing.Point(274, 126);
            this.chk_08_03.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chk_08_03.Name = "chk_08_03";
            this.chk_08_03.Size = new System.Drawing.Size(17, 17);
            this.chk_08_03.TabIndex = 99;
            this.chk_08_03.TabStop = false;
            this.chk_08_03.UseVisualStyleBackColor = true;
            this.chk_08_03.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_08_02
            // 
            this.chk_08_02.Location = new System.Drawing.Point(274, 108);
            this.chk_08_02.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chk_08_02.Name = "chk_08_02";
            this.chk_08_02.Size = new System.Drawing.Size(17, 17);
            this.chk_08_02.TabIndex = 89;
            this.chk_08_02.TabStop = false;
            this.chk_08_02.UseVisualStyleBackColor = true;
            this.chk_08_02.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_08_01
            // 
            this.chk_08_01.Location = new System.Drawing.Point(274, 90);
            this.chk_08_01.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chk_08_01.Name = "chk_08_01";
            this.chk_08_01.Size = new System.Drawing.Size(17, 17);
            this.chk_08_01.TabIndex = 79;
            this.chk_08_01.TabStop = false;
            this.chk_08_01.UseVisualStyleBackColor = true;
            this.chk_08_01.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_08_00
            // 
            this.chk_08_00.Location = new System.Drawing.Point(274, 72);
            this.chk_08_00.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chk_08_00.Name = "chk_08_00";
            this.chk_08_00.Size = new System.Drawing.Size(17, 17);
            this.chk_08_00.TabIndex = 69;
            this.chk_08_00.TabStop = false;
            this.chk_08_00.UseVisualStyleBackColor = true;
            this.chk_08_00.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_07_03
            // 
            this.chk_07_03.Location = new System.Drawing.Point(250, 126);
            this.chk_07_03.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.chk_07_03.Name = "chk_07_03";
            this.chk_07_03.Size = new System.Drawing.Size(17, 17);
            this.chk_07_03.TabIndex = 98;
            this.chk_07_03.TabStop = false;
            this.chk_07_03.UseVisualStyleBackColor = true;
            this.chk_07_03.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_07_02
            // 
            this.chk_07_02.Location = new System.Drawing.Point(250, 108);
            this.chk_07_02.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.chk_07_02.Name = "chk_07_02";
            this.chk_07_02.Size = new System.Drawing.Size(17, 17);
            this.chk_07_02.TabIndex = 88;
            this.chk_07_02.TabStop = false;
            this.chk_07_02.UseVisualStyleBackColor = true;
            this.chk_07_02.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_07_01
            // 
            this.chk_07_01.Location = new System.Drawing.Point(250, 90);
            this.chk_07_01.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.chk_07_01.Name = "chk_07_01";
            this.chk_07_01.Size = new System.Drawing.Size(17, 17);
            this.chk_07_01.TabIndex = 78;
            this.chk_07_01.TabStop = false;
            this.chk_07_01.UseVisualStyleBackColor = true;
            this.chk_07_01.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_07_00
            // 
            this.chk_07_00.Location = new System.Drawing.Point(250, 72);
            this.chk_07_00.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.chk_07_00.Name = "chk_07_00";
            this.chk_07_00.Size = new System.Drawing.Size(17, 17);
            this.chk_07_00.TabIndex = 68;
            this.chk_07_00.TabStop = false;
            this.chk_07_00.UseVisualStyleBackColor = true;
            this.chk_07_00.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_06_03
            // 
            this.chk_06_03.Location = new System.Drawing.Point(232, 126);
            this.chk_06_03.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chk_06_03.Name = "chk_06_03";
            this.chk_06_03.Size = new System.Drawing.Size(17, 17);
            this.chk_06_03.TabIndex = 97;
            this.chk_06_03.TabStop = false;
            this.chk_06_03.UseVisualStyleBackColor = true;
            this.chk_06_03.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_06_02
            // 
            this.chk_06_02.Location = new System.Drawing.Point(232, 108);
            this.chk_06_02.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chk_06_02.Name = "chk_06_02";
            this.chk_06_02.Size = new System.Drawing.Size(17, 17);
            this.chk_06_02.TabIndex = 87;
            this.chk_06_02.TabStop = false;
            this.chk_06_02.UseVisualStyleBackColor = true;
            this.chk_06_02.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_06_01
            // 
            this.chk_06_01.Location = new System.Drawing.Point(232, 90);
            this.chk_06_01.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chk_06_01.Name = "chk_06_01";
            this.chk_06_01.Size = new System.Drawing.Size(17, 17);
            this.chk_06_01.TabIndex = 77;
            this.chk_06_01.TabStop = false;
            this.chk_06_01.UseVisualStyleBackColor = true;
            this.chk_06_01.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_06_00
            // 
            this.chk_06_00.Location = new System.Drawing.Point(232, 72);
            this.chk_06_00.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chk_06_00.Name = "chk_06_00";
            this.chk_06_00.Size = new System.Drawing.Size(17, 17);
            this.chk_06_00.TabIndex = 67;
            this.chk_06_00.TabStop = false;
            this.chk_06_00.UseVisualStyleBackColor = true;
            this.chk_06_00.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_05_03
            // 
            this.chk_05_03.Location = new System.Drawing.Point(208, 126);
            this.chk_05_03.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.chk_05_03.Name = "chk_05_03";
            this.chk_05_03.Size = new System.Drawing.Size(17, 17);
            this.chk_05_03.TabIndex = 96;
            this.chk_05_03.TabStop = false;
            this.chk_05_03.UseVisualStyleBackColor = true;
            this.chk_05_03.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_05_02
            // 
            this.chk_05_02.Location = new System.Drawing.Point(208, 108);
            this.chk_05_02.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.chk_05_02.Name = "chk_05_02";
            this.chk_05_02.Size = new System.Drawing.Size(17, 17);
            this.chk_05_02.TabIndex = 86;
            this.chk_05_02.TabStop = false;
            this.chk_05_02.UseVisualStyleBackColor = true;
            this.chk_05_02.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_05_01
            // 
            this.chk_05_01.Location = new System.Drawing.Point(208, 90);
            this.chk_05_01.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.chk_05_01.Name = "chk_05_01";
            this.chk_05_01.Size = new System.Drawing.Size(17, 17);
            this.chk_05_01.TabIndex = 76;
            this.chk_05_01.TabStop = false;
            this.chk_05_01.UseVisualStyleBackColor = true;
            this.chk_05_01.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_05_00
            // 
            this.chk_05_00.Location = new System.Drawing.Point(208, 72);
            this.chk_05_00.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.chk_05_00.Name = "chk_05_00";
            this.chk_05_00.Size = new System.Drawing.Size(17, 17);
            this.chk_05_00.TabIndex = 66;
            this.chk_05_00.TabStop = false;
            this.chk_05_00.UseVisualStyleBackColor = true;
            this.chk_05_00.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_04_03
            // 
            this.chk_04_03.Location = new System.Drawing.Point(190, 126);
            this.chk_04_03.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chk_04_03.Name = "chk_04_03";
            this.chk_04_03.Size = new System.Drawing.Size(17, 17);
            this.chk_04_03.TabIndex = 95;
            this.chk_04_03.TabStop = false;
            this.chk_04_03.UseVisualStyleBackColor = true;
            this.chk_04_03.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_04_02
            // 
            this.chk_04_02.Location = new System.Drawing.Point(190, 108);
            this.chk_04_02.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chk_04_02.Name = "chk_04_02";
            this.chk_04_02.Size = new System.Drawing.Size(17, 17);
            this.chk_04_02.TabIndex = 85;
            this.chk_04_02.TabStop = false;
            this.chk_04_02.UseVisualStyleBackColor = true;
            this.chk_04_02.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_04_01
            // 
            this.chk_04_01.Location = new System.Drawing.Point(190, 90);
            this.chk_04_01.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chk_04_01.Name = "chk_04_01";
            this.chk_04_01.Size = new System.Drawing.Size(17, 17);
            this.chk_04_01.TabIndex = 75;
            this.chk_04_01.TabStop = false;
            this.chk_04_01.UseVisualStyleBackColor = true;
            this.chk_04_01.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_04_00
            // 
            this.chk_04_00.Location = new System.Drawing.Point(190, 72);
            this.chk_04_00.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chk_04_00.Name = "chk_04_00";
            this.chk_04_00.Size = new System.Drawing.Size(17, 17);
            this.chk_04_00.TabIndex = 65;
            this.chk_04_00.TabStop = false;
            this.chk_04_00.UseVisualStyleBackColor = true;
            this.chk_04_00.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_03_03
            // 
            this.chk_03_03.Location = new System.Drawing.Point(166, 126);
            this.chk_03_03.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.chk_03_03.Name = "chk_03_03";
            this.chk_03_03.Size = new System.Drawing.Size(17, 17);
            this.chk_03_03.TabIndex = 94;
            this.chk_03_03.TabStop = false;
            this.chk_03_03.UseVisualStyleBackColor = true;
            this.chk_03_03.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_03_02
            // 
            this.chk_03_02.Location = new System.Drawing.Point(166, 108);
            this.chk_03_02.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.chk_03_02.Name = "chk_03_02";
            this.chk_03_02.Size = new System.Drawing.Size(17, 17);
            this.chk_03_02.TabIndex = 84;
            this.chk_03_02.TabStop = false;
            this.chk_03_02.UseVisualStyleBackColor = true;
            this.chk_03_02.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_03_01
            // 
            this.chk_03_01.Location = new System.Drawing.Point(166, 90);
            this.chk_03_01.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.chk_03_01.Name = "chk_03_01";
            this.chk_03_01.Size = new System.Drawing.Size(17, 17);
            this.chk_03_01.TabIndex = 74;
            this.chk_03_01.TabStop = false;
            this.chk_03_01.UseVisualStyleBackColor = true;
            this.chk_03_01.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_03_00
            // 
            this.chk_03_00.Location = new System.Drawing.Point(166, 72);
            this.chk_03_00.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.chk_03_00.Name = "chk_03_00";
            this.chk_03_00.Size = new System.Drawing.Size(17, 17);
            this.chk_03_00.TabIndex = 64;
            this.chk_03_00.TabStop = false;
            this.chk_03_00.UseVisualStyleBackColor = true;
            this.chk_03_00.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_02_03
            // 
            this.chk_02_03.Location = new System.Drawing.Point(148, 126);
            this.chk_02_03.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chk_02_03.Name = "chk_02_03";
            this.chk_02_03.Size = new System.Drawing.Size(17, 17);
            this.chk_02_03.TabIndex = 93;
            this.chk_02_03.TabStop = false;
            this.chk_02_03.UseVisualStyleBackColor = true;
            this.chk_02_03.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_02_02
            // 
            this.chk_02_02.Location = new System.Drawing.Point(148, 108);
            this.chk_02_02.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chk_02_02.Name = "chk_02_02";
            this.chk_02_02.Size = new System.Drawing.Size(17, 17);
            this.chk_02_02.TabIndex = 83;
            this.chk_02_02.TabStop = false;
            this.chk_02_02.UseVisualStyleBackColor = true;
            this.chk_02_02.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_02_01
            // 
            this.chk_02_01.Location = new System.Drawing.Point(148, 90);
            this.chk_02_01.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chk_02_01.Name = "chk_02_01";
            this.chk_02_01.Size = new System.Drawing.Size(17, 17);
            this.chk_02_01.TabIndex = 73;
            this.chk_02_01.TabStop = false;
            this.chk_02_01.UseVisualStyleBackColor = true;
            this.chk_02_01.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_02_00
            // 
            this.chk_02_00.Location = new System.Drawing.Point(148, 72);
            this.chk_02_00.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chk_02_00.Name = "chk_02_00";
            this.chk_02_00.Size = new System.Drawing.Size(17, 17);
            this.chk_02_00.TabIndex = 63;
            this.chk_02_00.TabStop = false;
            this.chk_02_00.UseVisualStyleBackColor = true;
            this.chk_02_00.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_01_03
            // 
            this.chk_01_03.Location = new System.Drawing.Point(124, 126);
            this.chk_01_03.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.chk_01_03.Name = "chk_01_03";
            this.chk_01_03.Size = new System.Drawing.Size(17, 17);
            this.chk_01_03.TabIndex = 92;
            this.chk_01_03.TabStop = false;
            this.chk_01_03.UseVisualStyleBackColor = true;
            this.chk_01_03.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_01_02
            // 
            this.chk_01_02.Location = new System.Drawing.Point(124, 108);
            this.chk_01_02.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.chk_01_02.Name = "chk_01_02";
            this.chk_01_02.Size = new System.Drawing.Size(17, 17);
            this.chk_01_02.TabIndex = 82;
            this.chk_01_02.TabStop = false;
            this.chk_01_02.UseVisualStyleBackColor = true;
            this.chk_01_02.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_01_01
            // 
            this.chk_01_01.Location = new System.Drawing.Point(124, 90);
            this.chk_01_01.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.chk_01_01.Name = "chk_01_01";
            this.chk_01_01.Size = new System.Drawing.Size(17, 17);
            this.chk_01_01.TabIndex = 72;
            this.chk_01_01.TabStop = false;
            this.chk_01_01.UseVisualStyleBackColor = true;
            this.chk_01_01.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_01_00
            // 
            this.chk_01_00.Location = new System.Drawing.Point(124, 72);
            this.chk_01_00.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.chk_01_00.Name = "chk_01_00";
            this.chk_01_00.Size = new System.Drawing.Size(17, 17);
            this.chk_01_00.TabIndex = 62;
            this.chk_01_00.TabStop = false;
            this.chk_01_00.UseVisualStyleBackColor = true;
            this.chk_01_00.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_00_03
            // 
            this.chk_00_03.Location = new System.Drawing.Point(106, 126);
            this.chk_00_03.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chk_00_03.Name = "chk_00_03";
            this.chk_00_03.Size = new System.Drawing.Size(17, 17);
            this.chk_00_03.TabIndex = 91;
            this.chk_00_03.TabStop = false;
            this.chk_00_03.UseVisualStyleBackColor = true;
            this.chk_00_03.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_00_02
            // 
            this.chk_00_02.Location = new System.Drawing.Point(106, 108);
            this.chk_00_02.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chk_00_02.Name = "chk_00_02";
            this.chk_00_02.Size = new System.Drawing.Size(17, 17);
            this.chk_00_02.TabIndex = 81;
            this.chk_00_02.TabStop = false;
            this.chk_00_02.UseVisualStyleBackColor = true;
            this.chk_00_02.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_00_01
            // 
            this.chk_00_01.Location = new System.Drawing.Point(106, 90);
            this.chk_00_01.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chk_00_01.Name = "chk_00_01";
            this.chk_00_01.Size = new System.Drawing.Size(17, 17);
            this.chk_00_01.TabIndex = 71;
            this.chk_00_01.TabStop = false;
            this.chk_00_01.UseVisualStyleBackColor = true;
            this.chk_00_01.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_00_00
            // 
            this.chk_00_00.Location = new System.Drawing.Point(106, 72);
            this.chk_00_00.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chk_00_00.Name = "chk_00_00";
            this.chk_00_00.Size = new System.Drawing.Size(17, 17);
            this.chk_00_00.TabIndex = 61;
            this.chk_00_00.TabStop = false;
            this.chk_00_00.UseVisualStyleBackColor = true;
            this.chk_00_00.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(108, 52);
            this.label1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(27, 15);
            this.label1.TabIndex = 56;
            this.label1.Text = "1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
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
            this.chkUse2ndTime.TabIndex = 11;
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
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(486, 53);
            this.label6.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(27, 15);
            this.label6.TabIndex = 108;
            this.label6.Text = "10";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(444, 53);
            this.label7.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(27, 15);
            this.label7.TabIndex = 107;
            this.label7.Text = "9";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(402, 53);
            this.label8.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(27, 15);
            this.label8.TabIndex = 106;
            this.label8.Text = "8";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(360, 53);
            this.label9.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(27, 15);
            this.label9.TabIndex = 105;
            this.label9.Text = "7";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // chk_19_03
            // 
            this.chk_19_03.Location = new System.Drawing.Point(502, 126);
            this.chk_19_03.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.chk_19_03.Name = "chk_19_03";
            this.chk_19_03.Size = new System.Drawing.Size(17, 17);
            this.chk_19_03.TabIndex = 148;
            this.chk_19_03.TabStop = false;
            this.chk_19_03.UseVisualStyleBackColor = true;
            this.chk_19_03.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_19_02
            // 
            this.chk_19_02.Location = new System.Drawing.Point(502, 108);
            this.chk_19_02.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.chk_19_02.Name = "chk_19_02";
            this.chk_19_02.Size = new System.Drawing.Size(17, 17);
            this.chk_19_02.TabIndex = 138;
            this.chk_19_02.TabStop = false;
            this.chk_19_02.UseVisualStyleBackColor = true;
            this.chk_19_02.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_19_01
            // 
            this.chk_19_01.Location = new System.Drawing.Point(502, 90);
            this.chk_19_01.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.chk_19_01.Name = "chk_19_01";
            this.chk_19_01.Size = new System.Drawing.Size(17, 17);
            this.chk_19_01.TabIndex = 128;
            this.chk_19_01.TabStop = false;
            this.chk_19_01.UseVisualStyleBackColor = true;
            this.chk_19_01.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_19_00
            // 
            this.chk_19_00.Location = new System.Drawing.Point(502, 72);
            this.chk_19_00.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.chk_19_00.Name = "chk_19_00";
            this.chk_19_00.Size = new System.Drawing.Size(17, 17);
            this.chk_19_00.TabIndex = 118;
            this.chk_19_00.TabStop = false;
            this.chk_19_00.UseVisualStyleBackColor = true;
            this.chk_19_00.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_18_03
            // 
            this.chk_18_03.Location = new System.Drawing.Point(484, 126);
            this.chk_18_03.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chk_18_03.Name = "chk_18_03";
            this.chk_18_03.Size = new System.Drawing.Size(17, 17);
            this.chk_18_03.TabIndex = 147;
            this.chk_18_03.TabStop = false;
            this.chk_18_03.UseVisualStyleBackColor = true;
            this.chk_18_03.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_18_02
            // 
            this.chk_18_02.Location = new System.Drawing.Point(484, 108);
            this.chk_18_02.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chk_18_02.Name = "chk_18_02";
            this.chk_18_02.Size = new System.Drawing.Size(17, 17);
            this.chk_18_02.TabIndex = 137;
            this.chk_18_02.TabStop = false;
            this.chk_18_02.UseVisualStyleBackColor = true;
            this.chk_18_02.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_18_01
            // 
            this.chk_18_01.Location = new System.Drawing.Point(484, 90);
            this.chk_18_01.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chk_18_01.Name = "chk_18_01";
            this.chk_18_01.Size = new System.Drawing.Size(17, 17);
            this.chk_18_01.TabIndex = 127;
            this.chk_18_01.TabStop = false;
            this.chk_18_01.UseVisualStyleBackColor = true;
            this.chk_18_01.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_18_00
            // 
            this.chk_18_00.Location = new System.Drawing.Point(484, 72);
            this.chk_18_00.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chk_18_00.Name = "chk_18_00";
            this.chk_18_00.Size = new System.Drawing.Size(17, 17);
            this.chk_18_00.TabIndex = 117;
            this.chk_18_00.TabStop = false;
            this.chk_18_00.UseVisualStyleBackColor = true;
            this.chk_18_00.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_17_03
            // 
            this.chk_17_03.Location = new System.Drawing.Point(460, 126);
            this.chk_17_03.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.chk_17_03.Name = "chk_17_03";
            this.chk_17_03.Size = new System.Drawing.Size(17, 17);
            this.chk_17_03.TabIndex = 146;
            this.chk_17_03.TabStop = false;
            this.chk_17_03.UseVisualStyleBackColor = true;
            this.chk_17_03.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_17_02
            // 
            this.chk_17_02.Location = new System.Drawing.Point(460, 108);
            this.chk_17_02.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.chk_17_02.Name = "chk_17_02";
            this.chk_17_02.Size = new System.Drawing.Size(17, 17);
            this.chk_17_02.TabIndex = 136;
            this.chk_17_02.TabStop = false;
            this.chk_17_02.UseVisualStyleBackColor = true;
            this.chk_17_02.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_17_01
            // 
            this.chk_17_01.Location = new System.Drawing.Point(460, 90);
            this.chk_17_01.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.chk_17_01.Name = "chk_17_01";
            this.chk_17_01.Size = new System.Drawing.Size(17, 17);
            this.chk_17_01.TabIndex = 126;
            this.chk_17_01.TabStop = false;
            this.chk_17_01.UseVisualStyleBackColor = true;
            this.chk_17_01.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_17_00
            // 
            this.chk_17_00.Location = new System.Drawing.Point(460, 72);
            this.chk_17_00.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.chk_17_00.Name = "chk_17_00";
            this.chk_17_00.Size = new System.Drawing.Size(17, 17);
            this.chk_17_00.TabIndex = 116;
            this.chk_17_00.TabStop = false;
            this.chk_17_00.UseVisualStyleBackColor = true;
            this.chk_17_00.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_16_03
            // 
            this.chk_16_03.Location = new System.Drawing.Point(442, 126);
            this.chk_16_03.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chk_16_03.Name = "chk_16_03";
            this.chk_16_03.Size = new System.Drawing.Size(17, 17);
            this.chk_16_03.TabIndex = 145;
            this.chk_16_03.TabStop = false;
            this.chk_16_03.UseVisualStyleBackColor = true;
            this.chk_16_03.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_16_02
            // 
            this.chk_16_02.Location = new System.Drawing.Point(442, 108);
            this.chk_16_02.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chk_16_02.Name = "chk_16_02";
            this.chk_16_02.Size = new System.Drawing.Size(17, 17);
            this.chk_16_02.TabIndex = 135;
            this.chk_16_02.TabStop = false;
            this.chk_16_02.UseVisualStyleBackColor = true;
            this.chk_16_02.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_16_01
            // 
            this.chk_16_01.Location = new System.Drawing.Point(442, 90);
            this.chk_16_01.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chk_16_01.Name = "chk_16_01";
            this.chk_16_01.Size = new System.Drawing.Size(17, 17);
            this.chk_16_01.TabIndex = 125;
            this.chk_16_01.TabStop = false;
            this.chk_16_01.UseVisualStyleBackColor = true;
            this.chk_16_01.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_16_00
            // 
            this.chk_16_00.Location = new System.Drawing.Point(442, 72);
            this.chk_16_00.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chk_16_00.Name = "chk_16_00";
            this.chk_16_00.Size = new System.Drawing.Size(17, 17);
            this.chk_16_00.TabIndex = 115;
            this.chk_16_00.TabStop = false;
            this.chk_16_00.UseVisualStyleBackColor = true;
            this.chk_16_00.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_15_03
            // 
            this.chk_15_03.Location = new System.Drawing.Point(418, 126);
            this.chk_15_03.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.chk_15_03.Name = "chk_15_03";
            this.chk_15_03.Size = new System.Drawing.Size(17, 17);
            this.chk_15_03.TabIndex = 144;
            this.chk_15_03.TabStop = false;
            this.chk_15_03.UseVisualStyleBackColor = true;
            this.chk_15_03.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_15_02
            // 
            this.chk_15_02.Location = new System.Drawing.Point(418, 108);
            this.chk_15_02.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.chk_15_02.Name = "chk_15_02";
            this.chk_15_02.Size = new System.Drawing.Size(17, 17);
            this.chk_15_02.TabIndex = 134;
            this.chk_15_02.TabStop = false;
            this.chk_15_02.UseVisualStyleBackColor = true;
            this.chk_15_02.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_15_01
            // 
            this.chk_15_01.Location = new System.Drawing.Point(418, 90);
            this.chk_15_01.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.chk_15_01.Name = "chk_15_01";
            this.chk_15_01.Size = new System.Drawing.Size(17, 17);
            this.chk_15_01.TabIndex = 124;
            this.chk_15_01.TabStop = false;
            this.chk_15_01.UseVisualStyleBackColor = true;
            this.chk_15_01.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_15_00
            // 
            this.chk_15_00.Location = new System.Drawing.Point(418, 72);
            this.chk_15_00.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.chk_15_00.Name = "chk_15_00";
            this.chk_15_00.Size = new System.Drawing.Size(17, 17);
            this.chk_15_00.TabIndex = 114;
            this.chk_15_00.TabStop = false;
            this.chk_15_00.UseVisualStyleBackColor = true;
            this.chk_15_00.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_14_03
            // 
            this.chk_14_03.Location = new System.Drawing.Point(400, 126);
            this.chk_14_03.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chk_14_03.Name = "chk_14_03";
            this.chk_14_03.Size = new System.Drawing.Size(17, 17);
            this.chk_14_03.TabIndex = 143;
            this.chk_14_03.TabStop = false;
            this.chk_14_03.UseVisualStyleBackColor = true;
            this.chk_14_03.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_14_02
            // 
            this.chk_14_02.Location = new System.Drawing.Point(400, 108);
            this.chk_14_02.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chk_14_02.Name = "chk_14_02";
            this.chk_14_02.Size = new System.Drawing.Size(17, 17);
            this.chk_14_02.TabIndex = 133;
            this.chk_14_02.TabStop = false;
            this.chk_14_02.UseVisualStyleBackColor = true;
            this.chk_14_02.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_14_01
            // 
            this.chk_14_01.Location = new System.Drawing.Point(400, 90);
            this.chk_14_01.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chk_14_01.Name = "chk_14_01";
            this.chk_14_01.Size = new System.Drawing.Size(17, 17);
            this.chk_14_01.TabIndex = 123;
            this.chk_14_01.TabStop = false;
            this.chk_14_01.UseVisualStyleBackColor = true;
            this.chk_14_01.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_14_00
            // 
            this.chk_14_00.Location = new System.Drawing.Point(400, 72);
            this.chk_14_00.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chk_14_00.Name = "chk_14_00";
            this.chk_14_00.Size = new System.Drawing.Size(17, 17);
            this.chk_14_00.TabIndex = 113;
            this.chk_14_00.TabStop = false;
            this.chk_14_00.UseVisualStyleBackColor = true;
            this.chk_14_00.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_13_03
            // 
            this.chk_13_03.Location = new System.Drawing.Point(376, 126);
            this.chk_13_03.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.chk_13_03.Name = "chk_13_03";
            this.chk_13_03.Size = new System.Drawing.Size(17, 17);
            this.chk_13_03.TabIndex = 142;
            this.chk_13_03.TabStop = false;
            this.chk_13_03.UseVisualStyleBackColor = true;
            this.chk_13_03.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_13_02
            // 
            this.chk_13_02.Location = new System.Drawing.Point(376, 108);
            this.chk_13_02.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.chk_13_02.Name = "chk_13_02";
            this.chk_13_02.Size = new System.Drawing.Size(17, 17);
            this.chk_13_02.TabIndex = 132;
            this.chk_13_02.TabStop = false;
            this.chk_13_02.UseVisualStyleBackColor = true;
            this.chk_13_02.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_13_01
            // 
            this.chk_13_01.Location = new System.Drawing.Point(376, 90);
            this.chk_13_01.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.chk_13_01.Name = "chk_13_01";
            this.chk_13_01.Size = new System.Drawing.Size(17, 17);
            this.chk_13_01.TabIndex = 122;
            this.chk_13_01.TabStop = false;
            this.chk_13_01.UseVisualStyleBackColor = true;
            this.chk_13_01.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_13_00
            // 
            this.chk_13_00.Location = new System.Drawing.Point(376, 72);
            this.chk_13_00.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.chk_13_00.Name = "chk_13_00";
            this.chk_13_00.Size = new System.Drawing.Size(17, 17);
            this.chk_13_00.TabIndex = 112;
            this.chk_13_00.TabStop = false;
            this.chk_13_00.UseVisualStyleBackColor = true;
            this.chk_13_00.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_12_03
            // 
            this.chk_12_03.Location = new System.Drawing.Point(358, 126);
            this.chk_12_03.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chk_12_03.Name = "chk_12_03";
            this.chk_12_03.Size = new System.Drawing.Size(17, 17);
            this.chk_12_03.TabIndex = 141;
            this.chk_12_03.TabStop = false;
            this.chk_12_03.UseVisualStyleBackColor = true;
            this.chk_12_03.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_12_02
            // 
            this.chk_12_02.Location = new System.Drawing.Point(358, 108);
            this.chk_12_02.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chk_12_02.Name = "chk_12_02";
            this.chk_12_02.Size = new System.Drawing.Size(17, 17);
            this.chk_12_02.TabIndex = 131;
            this.chk_12_02.TabStop = false;
            this.chk_12_02.UseVisualStyleBackColor = true;
            this.chk_12_02.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_12_01
            // 
            this.chk_12_01.Location = new System.Drawing.Point(358, 90);
            this.chk_12_01.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chk_12_01.Name = "chk_12_01";
            this.chk_12_01.Size = new System.Drawing.Size(17, 17);
            this.chk_12_01.TabIndex = 121;
            this.chk_12_01.TabStop = false;
            this.chk_12_01.UseVisualStyleBackColor = true;
            this.chk_12_01.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_12_00
            // 
            this.chk_12_00.Location = new System.Drawing.Point(358, 72);
            this.chk_12_00.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chk_12_00.Name = "chk_12_00";
            this.chk_12_00.Size = new System.Drawing.Size(17, 17);
            this.chk_12_00.TabIndex = 111;
            this.chk_12_00.TabStop = false;
            this.chk_12_00.UseVisualStyleBackColor = true;
            this.chk_12_00.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_11_03
            // 
            this.chk_11_03.Location = new System.Drawing.Point(334, 126);
            this.chk_11_03.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.chk_11_03.Name = "chk_11_03";
            this.chk_11_03.Size = new System.Drawing.Size(17, 17);
            this.chk_11_03.TabIndex = 140;
            this.chk_11_03.TabStop = false;
            this.chk_11_03.UseVisualStyleBackColor = true;
            this.chk_11_03.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_11_02
            // 
            this.chk_11_02.Location = new System.Drawing.Point(334, 108);
            this.chk_11_02.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.chk_11_02.Name = "chk_11_02";
            this.chk_11_02.Size = new System.Drawing.Size(17, 17);
            this.chk_11_02.TabIndex = 130;
            this.chk_11_02.TabStop = false;
            this.chk_11_02.UseVisualStyleBackColor = true;
            this.chk_11_02.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_11_01
            // 
            this.chk_11_01.Location = new System.Drawing.Point(334, 90);
            this.chk_11_01.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.chk_11_01.Name = "chk_11_01";
            this.chk_11_01.Size = new System.Drawing.Size(17, 17);
            this.chk_11_01.TabIndex = 120;
            this.chk_11_01.TabStop = false;
            this.chk_11_01.UseVisualStyleBackColor = true;
            this.chk_11_01.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_11_00
            // 
            this.chk_11_00.Location = new System.Drawing.Point(334, 72);
            this.chk_11_00.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.chk_11_00.Name = "chk_11_00";
            this.chk_11_00.Size = new System.Drawing.Size(17, 17);
            this.chk_11_00.TabIndex = 110;
            this.chk_11_00.TabStop = false;
            this.chk_11_00.UseVisualStyleBackColor = true;
            this.chk_11_00.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_10_03
            // 
            this.chk_10_03.Location = new System.Drawing.Point(316, 126);
            this.chk_10_03.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chk_10_03.Name = "chk_10_03";
            this.chk_10_03.Size = new System.Drawing.Size(17, 17);
            this.chk_10_03.TabIndex = 139;
            this.chk_10_03.TabStop = false;
            this.chk_10_03.UseVisualStyleBackColor = true;
            this.chk_10_03.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_10_02
            // 
            this.chk_10_02.Location = new System.Drawing.Point(316, 108);
            this.chk_10_02.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chk_10_02.Name = "chk_10_02";
            this.chk_10_02.Size = new System.Drawing.Size(17, 17);
            this.chk_10_02.TabIndex = 129;
            this.chk_10_02.TabStop = false;
            this.chk_10_02.UseVisualStyleBackColor = true;
            this.chk_10_02.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_10_01
            // 
            this.chk_10_01.Location = new System.Drawing.Point(316, 90);
            this.chk_10_01.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chk_10_01.Name = "chk_10_01";
            this.chk_10_01.Size = new System.Drawing.Size(17, 17);
            this.chk_10_01.TabIndex = 119;
            this.chk_10_01.TabStop = false;
            this.chk_10_01.UseVisualStyleBackColor = true;
            this.chk_10_01.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // chk_10_00
            // 
            this.chk_10_00.Location = new System.Drawing.Point(316, 72);
            this.chk_10_00.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chk_10_00.Name = "chk_10_00";
            this.chk_10_00.Size = new System.Drawing.Size(17, 17);
            this.chk_10_00.TabIndex = 109;
            this.chk_10_00.TabStop = false;
            this.chk_10_00.UseVisualStyleBackColor = true;
            this.chk_10_00.CheckedChanged += new System.EventHandler(this.chk_CheckedChanged);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(318, 52);
            this.label10.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(27, 15);
            this.label10.TabIndex = 104;
            this.label10.Text = "6";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // btn_00
            // 
            this.btn_00.Location = new System.Drawing.Point(105, 145);
            this.btn_00.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.btn_00.Name = "btn_00";
            this.btn_00.Size = new System.Drawing.Size(33, 20);
            this.btn_00.TabIndex = 20;
            this.btn_00.Text = "INV";
            this.btn_00.UseVisualStyleBackColor = true;
            this.btn_00.Click += new System.EventHandler(this.btnInv_Click);
            // 
            // btn_01
            // 
            this.btn_01.Location = new System.Drawing.Point(147, 145);
            this.btn_01.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.btn_01.Name = "btn_01";
            this.btn_01.Size = new System.Drawing.Size(33, 20);
            this.btn_01.TabIndex = 21;
            this.btn_01.Text = "INV";
            this.btn_01.UseVisualStyleBackColor = true;
            this.btn_01.Click += new System.EventHandler(this.btnInv_Click);
            // 
            // btn_02
            // 
            this.btn_02.Location = new System.Drawing.Point(189, 145);
            this.btn_02.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.btn_02.Name = "btn_02";
            this.btn_02.Size = new System.Drawing.Size(33, 20);
            this.btn_02.TabIndex = 22;
            this.btn_02.Text = "INV";
            this.btn_02.UseVisualStyleBackColor = true;
            this.btn_02.Click += new System.EventHandler(this.btnInv_Click);
            // 
            // btn_03
            // 
            this.btn_03.Location = new System.Drawing.Point(231, 145);
            this.btn_03.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.btn_03.Name = "btn_03";
            this.btn_03.Size = new System.Drawing.Size(33, 20);
            this.btn_03.TabIndex = 23;
            this.btn_03.Text = "INV";
            this.btn_03.UseVisualStyleBackColor = true;
            this.btn_03.Click += new System.EventHandler(this.btnInv_Click);
            // 
            // btn_04
            // 
            this.btn_04.Location = new System.Drawing.Point(273, 145);
            this.btn_04.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.btn_04.Name = "btn_04";
            this.btn_04.Size = new System.Drawing.Size(33, 20);
            this.btn_04.TabIndex = 24;
            this.btn_04.Text = "INV";
            this.btn_04.UseVisualStyleBackColor = true;
            this.btn_04.Click += new System.EventHandler(this.btnInv_Click);
            // 
            // btn_05
            // 
            this.btn_05.Location = new System.Drawing.Point(315, 145);
            this.btn_05.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.btn_05.Name = "btn_05";
            this.btn_05.Size = new System.Drawing.Size(33, 20);
            this.btn_05.TabIndex = 25;
            this.btn_05.Text = "INV";
            this.btn_05.UseVisualStyleBackColor = true;
            this.btn_05.Click += new System.EventHandler(this.btnInv_Click);
            // 
            // btn_06
            // 
            this.btn_06.Location = new System.Drawing.Point(357, 145);
            this.btn_06.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.btn_06.Name = "btn_06";
            this.btn_06.Size = new System.Drawing.Size(33, 20);
            this.btn_06.TabIndex = 26;
            this.btn_06.Text = "INV";
            this.btn_06.UseVisualStyleBackColor = true;
            this.btn_06.Click += new System.EventHandler(this.btnInv_Click);
            // 
            // btn_07
            // 
            this.btn_07.Location = new System.Drawing.Point(399, 145);
            this.btn_07.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.btn_07.Name = "btn_07";
            this.btn_07.Size = new System.Drawing.Size(33, 20);
            this.btn_07.TabIndex = 27;
            this.btn_07.Text = "INV";
            this.btn_07.UseVisualStyleBackColor = true;
            this.btn_07.Click += new System.EventHandler(this.btnInv_Click);
            // 
            // btn_08
            // 
            this.btn_08.Location = new System.Drawing.Point(441, 145);
            this.btn_08.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.btn_08.Name = "btn_08";
            this.btn_08.Size = new System.Drawing.Size(33, 20);
            this.btn_08.TabIndex = 28;
            this.btn_08.Text = "INV";
            this.btn_08.UseVisualStyleBackColor = true;
            this.btn_08.Click += new System.EventHandler(this.btnInv_Click);
            // 
            // btn_09
            // 
            this.btn_09.Location = new System.Drawing.Point(483, 145);
            this.btn_09.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.btn_09.Name = "btn_09";
            this.btn_09.Size = new System.Drawing.Size(33, 20);
            this.btn_09.TabIndex = 29;
            this.btn_09.Text = "INV";
            this.btn_09.UseVisualStyleBackColor = true;
            this.btn_09.Click += new System.EventHandler(this.btnInv_Click);
            // 
            // lblHz
            // 
            this.lblHz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHz.Location = new System.Drawing.Point(379, 29);
            this.lblHz.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.lblHz.Name = "lblHz";
            this.lblHz.Size = new System.Drawing.Size(207, 21);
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
            this.lnkVisitWebsite.TabIndex = 12;
            this.lnkVisitWebsite.TabStop = true;
            this.lnkVisitWebsite.Text = "More information...";
            this.lnkVisitWebsite.VisitedLinkColor = System.Drawing.Color.Blue;
            this.lnkVisitWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkVisitWebsite_LinkClicked);
            // 
            // PinOscillatorsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lnkVisitWebsite);
            this.Controls.Add(this.lblHz);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.chk_19_03);
            this.Controls.Add(this.chk_19_02);
            this.Controls.Add(this.chk_19_01);
            this.Controls.Add(this.chk_19_00);
            this.Controls.Add(this.chk_18_03);
            this.Controls.Add(this.chk_18_02);
            this.Controls.Add(this.chk_18_01);
            this.Controls.Add(this.chk_18_00);
            this.Controls.Add(this.chk_17_03);
            this.Controls.Add(this.chk_17_02);
            this.Controls.Add(this.chk_17_01);
            this.Controls.Add(this.chk_17_00);
            this.Controls.Add(this.chk_16_03);
            this.Controls.Add(this.chk_16_02);
            this.Controls.Add(this.chk_16_01);
            this.Controls.Add(this.chk_16_00);
            this.Controls.Add(this.chk_15_03);
            this.Controls.Add(this.chk_15_02);
            this.Controls.Add(this.chk_15_01);
            this.Controls.Add(this.chk_15_00);
            this.Controls.Add(this.chk_14_03);
            this.Controls.Add(this.chk_14_02);
            this.Controls.Add(this.chk_14_01);
            this.Controls.Add(this.chk_14_00);
            this.Controls.Add(this.chk_13_03);
            this.Controls.Add(this.chk_13_02);
            this.Controls.Add(this.chk_13_01);
            this.Controls.Add(this.chk_13_00);
            this.Controls.Add(this.chk_12_03);
            this.Controls.Add(this.chk_12_02);
            this.Controls.Add(this.chk_12_01);
            this.Controls.Add(this.chk_12_00);
            this.Controls.Add(this.chk_11_03);
            this.Controls.Add(this.chk_11_02);
            this.Controls.Add(this.chk_11_01);
            this.Controls.Add(this.chk_11_00);
            this.Controls.Add(this.chk_10_03);
            this.Controls.Add(this.chk_10_02);
            this.Controls.Add(this.chk_10_01);
            this.Controls.Add(this.chk_10_00);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.cboMilliseconds1);
            this.Controls.Add(this.cboMilliseconds0);
            this.Controls.Add(this.chkUse2ndTime);
            this.Controls.Add(this.chkActive);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chk_09_03);
            this.Controls.Add(this.chk_09_02);
            this.Controls.Add(this.chk_09_01);
            this.Controls.Add(this.chk_09_00);
            this.Controls.Add(this.chk_08_03);
            this.Controls.Add(this.chk_08_02);
            this.Controls.Add(this.chk_08_01);
            this.Controls.Add(this.chk_08_00);
            this.Controls.Add(this.chk_07_03);
            this.Controls.Add(this.chk_07_02);
            this.Controls.Add(this.chk_07_01);
            this.Controls.Add(this.chk_07_00);
            this.Controls.Add(this.chk_06_03);
            this.Controls.Add(this.chk_06_02);
            this.Controls.Add(this.chk_06_01);
            this.Controls.Add(this.chk_06_00);
            this.Controls.Add(this.chk_05_03);
            this.Controls.Add(this.chk_05_02);
            this.Controls.Add(this.chk_05_01);
            this.Controls.Add(this.chk_05_00);
            this.Controls.Add(this.chk_04_03);
            this.Controls.Add(this.chk_04_02);
            this.Controls.Add(this.chk_04_01);
            this.Controls.Add(this.chk_04_00);
            this.Controls.Add(this.chk_03_03);
            this.Controls.Add(this.chk_03_02);
            this.Controls.Add(this.chk_03_01);
            this.Controls.Add(this.chk_03_00);
            this.Controls.Add(this.chk_02_03);
            this.Controls.Add(this.chk_02_02);
            this.Controls.Add(this.chk_02_01);
            this.Controls.Add(this.chk_02_00);
            this.Controls.Add(this.chk_01_03);
            this.Controls.Add(this.chk_01_02);
            this.Controls.Add(this.chk_01_01);
            this.Controls.Add(this.chk_01_00);
            this.Controls.Add(this.chk_00_03);
            this.Controls.Add(this.chk_00_02);
            this.Controls.Add(this.chk_00_01);
            this.Controls.Add(this.chk_00_00);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblMilliseconds);
            this.Controls.Add(this.opt_05);
            this.Controls.Add(this.opt_04);
            this.Controls.Add(this.opt_03);
            this.Controls.Add(this.opt_02);
            this.Controls.Add(this.opt_01);
            this.Controls.Add(this.opt_00);
            this.Controls.Add(this.btn_09);
            this.Controls.Add(this.btn_08);
            this.Controls.Add(this.btn_07);
            this.Controls.Add(this.btn_06);
            this.Controls.Add(this.btn_05);
            this.Controls.Add(this.btn_04);
            this.Controls.Add(this.btn_03);
            this.Controls.Add(this.btn_02);
            this.Controls.Add(this.btn_01);
            this.Controls.Add(this.btn_00);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.chkEnabled);
            this.Name = "PinOscillatorsPage";
            this.Size = new System.Drawing.Size(586, 177);
            this.Load += new System.EventHandler(this.PinOscillatorsPage_Load);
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
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chk_09_03;
        private System.Windows.Forms.CheckBox chk_09_02;
        private System.Windows.Forms.CheckBox chk_09_01;
        private System.Windows.Forms.CheckBox chk_09_00;
        private System.Windows.Forms.CheckBox chk_08_03;
        private System.Windows.Forms.CheckBox chk_08_02;
        private System.Windows.Forms.CheckBox chk_08_01;
        private System.Windows.Forms.CheckBox chk_08_00;
        private System.Windows.Forms.CheckBox chk_07_03;
        private System.Windows.Forms.CheckBox chk_07_02;
        private System.Windows.Forms.CheckBox chk_07_01;
        private System.Windows.Forms.CheckBox chk_07_00;
        private System.Windows.Forms.CheckBox chk_06_03;
        private System.Windows.Forms.CheckBox chk_06_02;
        private System.Windows.Forms.CheckBox chk_06_01;
        private System.Windows.Forms.CheckBox chk_06_00;
        private System.Windows.Forms.CheckBox chk_05_03;
        private System.Windows.Forms.CheckBox chk_05_02;
        private System.Windows.Forms.CheckBox chk_05_01;
        private System.Windows.Forms.CheckBox chk_05_00;
        private System.Windows.Forms.CheckBox chk_04_03;
        private System.Windows.Forms.CheckBox chk_04_02;
        private System.Windows.Forms.CheckBox chk_04_01;
        private System.Windows.Forms.CheckBox chk_04_00;
        private System.Windows.Forms.CheckBox chk_03_03;
        private System.Windows.Forms.CheckBox chk_03_02;
        private System.Windows.Forms.CheckBox chk_03_01;
        private System.Windows.Forms.CheckBox chk_03_00;
        private System.Windows.Forms.CheckBox chk_02_03;
        private System.Windows.Forms.CheckBox chk_02_02;
        private System.Windows.Forms.CheckBox chk_02_01;
        private System.Windows.Forms.CheckBox chk_02_00;
        private System.Windows.Forms.CheckBox chk_01_03;
        private System.Windows.Forms.CheckBox chk_01_02;
        private System.Windows.Forms.CheckBox chk_01_01;
        private System.Windows.Forms.CheckBox chk_01_00;
        private System.Windows.Forms.CheckBox chk_00_03;
        private System.Windows.Forms.CheckBox chk_00_02;
        private System.Windows.Forms.CheckBox chk_00_01;
        private System.Windows.Forms.CheckBox chk_00_00;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblMilliseconds;
        private System.Windows.Forms.CheckBox chkUse2ndTime;
        private System.Windows.Forms.RadioButton opt_05;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox chk_19_03;
        private System.Windows.Forms.CheckBox chk_19_02;
        private System.Windows.Forms.CheckBox chk_19_01;
        private System.Windows.Forms.CheckBox chk_19_00;
        private System.Windows.Forms.CheckBox chk_18_03;
        private System.Windows.Forms.CheckBox chk_18_02;
        private System.Windows.Forms.CheckBox chk_18_01;
        private System.Windows.Forms.CheckBox chk_18_00;
        private System.Windows.Forms.CheckBox chk_17_03;
        private System.Windows.Forms.CheckBox chk_17_02;
        private System.Windows.Forms.CheckBox chk_17_01;
        private System.Windows.Forms.CheckBox chk_17_00;
        private System.Windows.Forms.CheckBox chk_16_03;
        private System.Windows.Forms.CheckBox chk_16_02;
        private System.Windows.Forms.CheckBox chk_16_01;
        private System.Windows.Forms.CheckBox chk_16_00;
        private System.Windows.Forms.CheckBox chk_15_03;
        private System.Windows.Forms.CheckBox chk_15_02;
        private System.Windows.Forms.CheckBox chk_15_01;
        private System.Windows.Forms.CheckBox chk_15_00;
        private System.Windows.Forms.CheckBox chk_14_03;
        private System.Windows.Forms.CheckBox chk_14_02;
        private System.Windows.Forms.CheckBox chk_14_01;
        private System.Windows.Forms.CheckBox chk_14_00;
        private System.Windows.Forms.CheckBox chk_13_03;
        private System.Windows.Forms.CheckBox chk_13_02;
        private System.Windows.Forms.CheckBox chk_13_01;
        private System.Windows.Forms.CheckBox chk_13_00;
        private System.Windows.Forms.CheckBox chk_12_03;
        private System.Windows.Forms.CheckBox chk_12_02;
        private System.Windows.Forms.CheckBox chk_12_01;
        private System.Windows.Forms.CheckBox chk_12_00;
        private System.Windows.Forms.CheckBox chk_11_03;
        private System.Windows.Forms.CheckBox chk_11_02;
        private System.Windows.Forms.CheckBox chk_11_01;
        private System.Windows.Forms.CheckBox chk_11_00;
        private System.Windows.Forms.CheckBox chk_10_03;
        private System.Windows.Forms.CheckBox chk_10_02;
        private System.Windows.Forms.CheckBox chk_10_01;
        private System.Windows.Forms.CheckBox chk_10_00;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btn_00;
        private System.Windows.Forms.Button btn_01;
        private System.Windows.Forms.Button btn_02;
        private System.Windows.Forms.Button btn_03;
        private System.Windows.Forms.Button btn_04;
        private System.Windows.Forms.Button btn_05;
        private System.Windows.Forms.Button btn_06;
        private System.Windows.Forms.Button btn_07;
        private System.Windows.Forms.Button btn_08;
        private System.Windows.Forms.Button btn_09;
        private System.Windows.Forms.Label lblHz;
        private System.Windows.Forms.LinkLabel lnkVisitWebsite;
    }
}
