using System.ComponentModel;
using System.Windows.Forms;

namespace Ralnetec.ZALBEVIO
{
    partial class PageTest
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label lblPWMValue;
        private ComboBox cboPWMValue;
        private CheckBox chkShowDateTime;
        private TextBox txtText;
        private GroupBox gbPinPlayer;
        private Label lblPinPlayerInterval;
        private ComboBox cboPinPlayerMovie;
        private Button btnPinMovieDesigner;
        private ComboBox cboPinPlayerInterval;
        private Button btnPinPlayerTrigger;
        private ComboBox cboPinPlayerMode;
        private CheckBox chkPinPlayerBeep;
        private CheckBox chkPinPlayerEnabled;
        private Button btnAllOn;
        private Button btnAllOff;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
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
            this.gbPinPlayer.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPWMValue
            // 
            this.lblPWMValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPWMValue.Location = new System.Drawing.Point(318, 150);
            this.lblPWMValue.Name = "lblPWMValue";
            this.lblPWMValue.Size = new System.Drawing.Size(88, 21);
            this.lblPWMValue.TabIndex = 120;
            this.lblPWMValue.Text = "PWM value:";
            this.lblPWMValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboPWMValue
            // 
            this.cboPWMValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cboPWMValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPWMValue.FormattingEnabled = true;
            this.cboPWMValue.Location = new System.Drawing.Point(412, 149);
            this.cboPWMValue.Name = "cboPWMValue";
            this.cboPWMValue.Size = new System.Drawing.Size(50, 21);
            this.cboPWMValue.TabIndex = 119;
            this.cboPWMValue.SelectedIndexChanged += new System.EventHandler(this.cboPWMValue_SelectedIndexChanged);
            // 
            // chkShowDateTime
            // 
            this.chkShowDateTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkShowDateTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkShowDateTime.Location = new System.Drawing.Point(162, 150);
            this.chkShowDateTime.Name = "chkShowDateTime";
            this.chkShowDateTime.Size = new System.Drawing.Size(150, 23);
            this.chkShowDateTime.TabIndex = 118;
            this.chkShowDateTime.Text = "Show Time";
            this.chkShowDateTime.UseVisualStyleBackColor = true;
            this.chkShowDateTime.CheckedChanged += new System.EventHandler(this.chkShowDateTime_CheckedChanged);
            // 
            // txtText
            // 
            this.txtText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtText.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtText.Location = new System.Drawing.Point(0, 0);
            this.txtText.Multiline = true;
            this.txtText.Name = "txtText";
            this.txtText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtText.Size = new System.Drawing.Size(765, 143);
            this.txtText.TabIndex = 114;
            this.txtText.WordWrap = false;
            this.txtText.TextChanged += new System.EventHandler(this.txtText_TextChanged);
            // 
            // gbPinPlayer
            // 
            this.gbPinPlayer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbPinPlayer.Controls.Add(this.lblPinPlayerInterval);
            this.gbPinPlayer.Controls.Add(this.cboPinPlayerMovie);
            this.gbPinPlayer.Controls.Add(this.btnPinMovieDesigner);
            this.gbPinPlayer.Controls.Add(this.cboPinPlayerInterval);
            this.gbPinPlayer.Controls.Add(this.btnPinPlayerTrigger);
            this.gbPinPlayer.Controls.Add(this.cboPinPlayerMode);
            this.gbPinPlayer.Controls.Add(this.chkPinPlayerBeep);
            this.gbPinPlayer.Controls.Add(this.chkPinPlayerEnabled);
            this.gbPinPlayer.Location = new System.Drawing.Point(771, 0);
            this.gbPinPlayer.Name = "gbPinPlayer";
            this.gbPinPlayer.Size = new System.Drawing.Size(300, 143);
            this.gbPinPlayer.TabIndex = 115;
            this.gbPinPlayer.TabStop = false;
            this.gbPinPlayer.Text = "Pin-Player:";
            // 
            // lblPinPlayerInterval
            // 
            this.lblPinPlayerInterval.Location = new System.Drawing.Point(7, 45);
            this.lblPinPlayerInterval.Name = "lblPinPlayerInterval";
            this.lblPinPlayerInterval.Size = new System.Drawing.Size(45, 21);
            this.lblPinPlayerInterval.TabIndex = 104;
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
            this.cboPinPlayerMovie.TabIndex = 102;
            this.cboPinPlayerMovie.SelectedIndexChanged += new System.EventHandler(this.cboPinPlayerMovie_SelectedIndexChanged);
            // 
            // btnPinMovieDesigner
            // 
            this.btnPinMovieDesigner.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPinMovieDesigner.Location = new System.Drawing.Point(270, 17);
            this.btnPinMovieDesigner.Name = "btnPinMovieDesigner";
            this.btnPinMovieDesigner.Size = new System.Drawing.Size(24, 23);
            this.btnPinMovieDesigner.TabIndex = 103;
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
            this.cboPinPlayerInterval.TabIndex = 105;
            this.cboPinPlayerInterval.SelectedIndexChanged += new System.EventHandler(this.cboPinPlayerInterval_SelectedIndexChanged);
            // 
            // btnPinPlayerTrigger
            // 
            this.btnPinPlayerTrigger.Location = new System.Drawing.Point(58, 72);
            this.btnPinPlayerTrigger.Name = "btnPinPlayerTrigger";
            this.btnPinPlayerTrigger.Size = new System.Drawing.Size(100, 23);
            this.btnPinPlayerTrigger.TabIndex = 107;
            this.btnPinPlayerTrigger.Text = "Trigger";
            this.btnPinPlayerTrigger.UseVisualStyleBackColor = true;
            this.btnPinPlayerTrigger.Click += new System.EventHandler(this.btnPinPlayerTrigger_Click);
            // 
            // cboPinPlayerMode
            // 
            this.cboPinPlayerMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPinPlayerMode.FormattingEnabled = true;
            this.cboPinPlayerMode.Location = new System.Drawing.Point(164, 46);
            this.cboPinPlayerMode.Name = "cboPinPlayerMode";
            this.cboPinPlayerMode.Size = new System.Drawing.Size(100, 21);
            this.cboPinPlayerMode.TabIndex = 106;
            this.cboPinPlayerMode.SelectedIndexChanged += new System.EventHandler(this.cboPinPlayerMode_SelectedIndexChanged);
            // 
            // chkPinPlayerBeep
            // 
            this.chkPinPlayerBeep.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPinPlayerBeep.Location = new System.Drawing.Point(58, 101);
            this.chkPinPlayerBeep.Name = "chkPinPlayerBeep";
            this.chkPinPlayerBeep.Size = new System.Drawing.Size(206, 17);
            this.chkPinPlayerBeep.TabIndex = 109;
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
            this.chkPinPlayerEnabled.TabIndex = 108;
            this.chkPinPlayerEnabled.Text = "Play";
            this.chkPinPlayerEnabled.UseVisualStyleBackColor = true;
            this.chkPinPlayerEnabled.CheckedChanged += new System.EventHandler(this.chkPinPlayerEnabled_CheckedChanged);
            // 
            // btnAllOn
            // 
            this.btnAllOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAllOn.Location = new System.Drawing.Point(0, 149);
            this.btnAllOn.Name = "btnAllOn";
            this.btnAllOn.Size = new System.Drawing.Size(75, 23);
            this.btnAllOn.TabIndex = 116;
            this.btnAllOn.Text = "All On";
            this.btnAllOn.UseVisualStyleBackColor = true;
            this.btnAllOn.Click += new System.EventHandler(this.btnAllOn_Click);
            // 
            // btnAllOff
            // 
            this.btnAllOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAllOff.Location = new System.Drawing.Point(81, 149);
            this.btnAllOff.Name = "btnAllOff";
            this.btnAllOff.Size = new System.Drawing.Size(75, 23);
            this.btnAllOff.TabIndex = 117;
            this.btnAllOff.Text = "Clear";
            this.btnAllOff.UseVisualStyleBackColor = true;
            this.btnAllOff.Click += new System.EventHandler(this.btnAllOff_Click);
            // 
            // PageTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblPWMValue);
            this.Controls.Add(this.cboPWMValue);
            this.Controls.Add(this.chkShowDateTime);
            this.Controls.Add(this.txtText);
            this.Controls.Add(this.gbPinPlayer);
            this.Controls.Add(this.btnAllOn);
            this.Controls.Add(this.btnAllOff);
            this.Name = "PageTest";
            this.Size = new System.Drawing.Size(1071, 172);
            this.Load += new System.EventHandler(this.PageTest_Load);
            this.gbPinPlayer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
