namespace Ralnetec.ZALBEVIO
{
    partial class PageGeometry
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tv = new System.Windows.Forms.TreeView();
            this.lblDirectory = new System.Windows.Forms.Label();
            this.txtDirectory = new System.Windows.Forms.TextBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.chkActive = new System.Windows.Forms.CheckBox();
            this.pnlMove = new System.Windows.Forms.Panel();
            this.btnZoom5 = new System.Windows.Forms.Button();
            this.btnZoom2 = new System.Windows.Forms.Button();
            this.btnZoom1 = new System.Windows.Forms.Button();
            this.sldSX = new System.Windows.Forms.TrackBar();
            this.lblZoom = new System.Windows.Forms.Label();
            this.lblMove = new System.Windows.Forms.Label();
            this.btnResetToOrigin = new System.Windows.Forms.Button();
            this.btnDrawDocument = new System.Windows.Forms.Button();
            this.btnZoom10 = new System.Windows.Forms.Button();
            this.btnZoom20 = new System.Windows.Forms.Button();
            this.btnZoom50 = new System.Windows.Forms.Button();
            this.btnZoom100 = new System.Windows.Forms.Button();
            this.btnZoom200 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.sldSX)).BeginInit();
            this.SuspendLayout();
            // 
            // tv
            // 
            this.tv.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tv.HideSelection = false;
            this.tv.Location = new System.Drawing.Point(0, 0);
            this.tv.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.tv.Name = "tv";
            this.tv.Size = new System.Drawing.Size(246, 286);
            this.tv.TabIndex = 0;
            this.tv.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tv_BeforeSelect);
            // 
            // lblDirectory
            // 
            this.lblDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDirectory.AutoEllipsis = true;
            this.lblDirectory.Location = new System.Drawing.Point(252, 20);
            this.lblDirectory.Margin = new System.Windows.Forms.Padding(3);
            this.lblDirectory.Name = "lblDirectory";
            this.lblDirectory.Size = new System.Drawing.Size(596, 20);
            this.lblDirectory.TabIndex = 2;
            this.lblDirectory.Text = "Directory with ggb files:";
            this.lblDirectory.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtDirectory
            // 
            this.txtDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDirectory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDirectory.Location = new System.Drawing.Point(252, 46);
            this.txtDirectory.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.txtDirectory.Name = "txtDirectory";
            this.txtDirectory.ReadOnly = true;
            this.txtDirectory.Size = new System.Drawing.Size(476, 20);
            this.txtDirectory.TabIndex = 3;
            this.txtDirectory.WordWrap = false;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Location = new System.Drawing.Point(731, 46);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(120, 23);
            this.btnRefresh.TabIndex = 4;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // chkActive
            // 
            this.chkActive.Location = new System.Drawing.Point(251, 0);
            this.chkActive.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(80, 17);
            this.chkActive.TabIndex = 1;
            this.chkActive.Text = "Active";
            this.chkActive.UseVisualStyleBackColor = true;
            this.chkActive.CheckedChanged += new System.EventHandler(this.chkActive_CheckedChanged);
            // 
            // pnlMove
            // 
            this.pnlMove.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMove.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlMove.Location = new System.Drawing.Point(252, 154);
            this.pnlMove.Name = "pnlMove";
            this.pnlMove.Size = new System.Drawing.Size(237, 100);
            this.pnlMove.TabIndex = 21;
            this.pnlMove.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlMove_MouseDown);
            this.pnlMove.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlMove_MouseMove);
            // 
            // btnZoom5
            // 
            this.btnZoom5.Location = new System.Drawing.Point(558, 154);
            this.btnZoom5.Name = "btnZoom5";
            this.btnZoom5.Size = new System.Drawing.Size(75, 23);
            this.btnZoom5.TabIndex = 14;
            this.btnZoom5.Text = "x5";
            this.btnZoom5.UseVisualStyleBackColor = true;
            this.btnZoom5.Click += new System.EventHandler(this.btnZoom_Click);
            // 
            // btnZoom2
            // 
            this.btnZoom2.Location = new System.Drawing.Point(558, 125);
            this.btnZoom2.Name = "btnZoom2";
            this.btnZoom2.Size = new System.Drawing.Size(75, 23);
            this.btnZoom2.TabIndex = 13;
            this.btnZoom2.Text = "x2";
            this.btnZoom2.UseVisualStyleBackColor = true;
            this.btnZoom2.Click += new System.EventHandler(this.btnZoom_Click);
            // 
            // btnZoom1
            // 
            this.btnZoom1.Location = new System.Drawing.Point(558, 96);
            this.btnZoom1.Name = "btnZoom1";
            this.btnZoom1.Size = new System.Drawing.Size(75, 23);
            this.btnZoom1.TabIndex = 12;
            this.btnZoom1.Text = "x1";
            this.btnZoom1.UseVisualStyleBackColor = true;
            this.btnZoom1.Click += new System.EventHandler(this.btnZoom_Click);
            // 
            // sldSX
            // 
            this.sldSX.AutoSize = false;
            this.sldSX.LargeChange = 100;
            this.sldSX.Location = new System.Drawing.Point(252, 96);
            this.sldSX.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.sldSX.Maximum = 200;
            this.sldSX.Minimum = 1;
            this.sldSX.Name = "sldSX";
            this.sldSX.Size = new System.Drawing.Size(300, 21);
            this.sldSX.SmallChange = 10;
            this.sldSX.TabIndex = 11;
            this.sldSX.TickStyle = System.Windows.Forms.TickStyle.None;
            this.sldSX.Value = 1;
            this.sldSX.Scroll += new System.EventHandler(this.sldSX_Scroll);
            this.sldSX.ValueChanged += new System.EventHandler(this.sldSX_ValueChanged);
            // 
            // lblZoom
            // 
            this.lblZoom.AutoEllipsis = true;
            this.lblZoom.Location = new System.Drawing.Point(251, 72);
            this.lblZoom.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.lblZoom.Name = "lblZoom";
            this.lblZoom.Size = new System.Drawing.Size(238, 21);
            this.lblZoom.TabIndex = 10;
            this.lblZoom.Text = "Zoom";
            this.lblZoom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMove
            // 
            this.lblMove.AutoEllipsis = true;
            this.lblMove.Location = new System.Drawing.Point(253, 127);
            this.lblMove.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.lblMove.Name = "lblMove";
            this.lblMove.Size = new System.Drawing.Size(236, 21);
            this.lblMove.TabIndex = 20;
            this.lblMove.Text = "Move with pressed left mouse button";
            this.lblMove.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btnResetToOrigin
            // 
            this.btnResetToOrigin.Location = new System.Drawing.Point(495, 231);
            this.btnResetToOrigin.Name = "btnResetToOrigin";
            this.btnResetToOrigin.Size = new System.Drawing.Size(138, 23);
            this.btnResetToOrigin.TabIndex = 22;
            this.btnResetToOrigin.Text = "Reset to origin";
            this.btnResetToOrigin.UseVisualStyleBackColor = true;
            this.btnResetToOrigin.Click += new System.EventHandler(this.btnResetToOrigin_Click);
            // 
            // btnDrawDocument
            // 
            this.btnDrawDocument.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDrawDocument.Location = new System.Drawing.Point(731, 72);
            this.btnDrawDocument.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
            this.btnDrawDocument.Name = "btnDrawDocument";
            this.btnDrawDocument.Size = new System.Drawing.Size(120, 23);
            this.btnDrawDocument.TabIndex = 5;
            this.btnDrawDocument.Text = "Redraw";
            this.btnDrawDocument.UseVisualStyleBackColor = true;
            this.btnDrawDocument.Click += new System.EventHandler(this.btnDrawDocument_Click);
            // 
            // btnZoom10
            // 
            this.btnZoom10.Location = new System.Drawing.Point(558, 183);
            this.btnZoom10.Name = "btnZoom10";
            this.btnZoom10.Size = new System.Drawing.Size(75, 23);
            this.btnZoom10.TabIndex = 15;
            this.btnZoom10.Text = "x10";
            this.btnZoom10.UseVisualStyleBackColor = true;
            this.btnZoom10.Click += new System.EventHandler(this.btnZoom_Click);
            // 
            // btnZoom20
            // 
            this.btnZoom20.Location = new System.Drawing.Point(639, 96);
            this.btnZoom20.Name = "btnZoom20";
            this.btnZoom20.Size = new System.Drawing.Size(75, 23);
            this.btnZoom20.TabIndex = 16;
            this.btnZoom20.Text = "x20";
            this.btnZoom20.UseVisualStyleBackColor = true;
            this.btnZoom20.Click += new System.EventHandler(this.btnZoom_Click);
            // 
            // btnZoom50
            // 
            this.btnZoom50.Location = new System.Drawing.Point(639, 125);
            this.btnZoom50.Name = "btnZoom50";
            this.btnZoom50.Size = new System.Drawing.Size(75, 23);
            this.btnZoom50.TabIndex = 17;
            this.btnZoom50.Text = "x50";
            this.btnZoom50.UseVisualStyleBackColor = true;
            this.btnZoom50.Click += new System.EventHandler(this.btnZoom_Click);
            // 
            // btnZoom100
            // 
            this.btnZoom100.Location = new System.Drawing.Point(639, 154);
            this.btnZoom100.Name = "btnZoom100";
            this.btnZoom100.Size = new System.Drawing.Size(75, 23);
            this.btnZoom100.TabIndex = 18;
            this.btnZoom100.Text = "x100";
            this.btnZoom100.UseVisualStyleBackColor = true;
            this.btnZoom100.Click += new System.EventHandler(this.btnZoom_Click);
            // 
            // btnZoom200
            // 
            this.btnZoom200.Location = new System.Drawing.Point(639, 183);
            this.btnZoom200.Name = "btnZoom200";
            this.btnZoom200.Size = new System.Drawing.Size(75, 23);
            this.btnZoom200.TabIndex = 19;
            this.btnZoom200.Text = "x200";
            this.btnZoom200.UseVisualStyleBackColor = true;
            this.btnZoom200.Click += new System.EventHandler(this.btnZoom_Click);
            // 
            // PageGeometry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnZoom200);
            this.Controls.Add(this.btnZoom100);
            this.Controls.Add(this.btnZoom50);
            this.Controls.Add(this.btnZoom20);
            this.Controls.Add(this.btnZoom10);
            this.Controls.Add(this.btnResetToOrigin);
            this.Controls.Add(this.lblMove);
            this.Controls.Add(this.btnZoom5);
            this.Controls.Add(this.btnZoom2);
            this.Controls.Add(this.btnZoom1);
            this.Controls.Add(this.sldSX);
            this.Controls.Add(this.lblZoom);
            this.Controls.Add(this.pnlMove);
            this.Controls.Add(this.chkActive);
            this.Controls.Add(this.lblDirectory);
            this.Controls.Add(this.txtDirectory);
            this.Controls.Add(this.btnDrawDocument);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.tv);
            this.DoubleBuffered = true;
            this.Name = "PageGeometry";
            this.Size = new System.Drawing.Size(851, 286);
            this.Load += new System.EventHandler(this.Page_Load);
            ((System.ComponentModel.ISupportInitialize)(this.sldSX)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TreeView tv;
        private System.Windows.Forms.Label lblDirectory;
        private System.Windows.Forms.TextBox txtDirectory;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.CheckBox chkActive;
        private System.Windows.Forms.Panel pnlMove;
        private System.Windows.Forms.Button btnZoom5;
        private System.Windows.Forms.Button btnZoom2;
        private System.Windows.Forms.Button btnZoom1;
        private System.Windows.Forms.TrackBar sldSX;
        private System.Windows.Forms.Label lblZoom;
        private System.Windows.Forms.Label lblMove;
        private System.Windows.Forms.Button btnResetToOrigin;
        private System.Windows.Forms.Button btnDrawDocument;
        private System.Windows.Forms.Button btnZoom10;
        private System.Windows.Forms.Button btnZoom20;
        private System.Windows.Forms.Button btnZoom50;
        private System.Windows.Forms.Button btnZoom100;
        private System.Windows.Forms.Button btnZoom200;
    }
}
