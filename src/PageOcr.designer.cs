namespace Ralnetec.ZALBEVIO {
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class PageOcr {
        private System.Windows.Forms.Button btnAddDocument;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.CheckBox chkShowRectangles;
        private System.Windows.Forms.TreeView tvDocuments;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.CheckBox chkShowFullFileName;
        private System.ComponentModel.IContainer components = null;

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent() {
            this.btnAddDocument = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.chkShowRectangles = new System.Windows.Forms.CheckBox();
            this.tvDocuments = new System.Windows.Forms.TreeView();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.chkShowFullFileName = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAddDocument
            // 
            this.btnAddDocument.Location = new System.Drawing.Point(0, 0);
            this.btnAddDocument.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.btnAddDocument.Name = "btnAddDocument";
            this.btnAddDocument.Size = new System.Drawing.Size(100, 23);
            this.btnAddDocument.TabIndex = 1;
            this.btnAddDocument.Text = "Add document...";
            this.btnAddDocument.UseVisualStyleBackColor = true;
            this.btnAddDocument.Click += new System.EventHandler(this.btnAddDocument_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(406, 29);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(310, 338);
            this.pictureBox1.TabIndex = 18;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new PaintEventHandler(this.pictureBox1_Paint);
            // 
            // chkShowRectangles
            // 
            this.chkShowRectangles.Location = new System.Drawing.Point(484, 8);
            this.chkShowRectangles.Name = "chkShowRectangles";
            this.chkShowRectangles.Size = new System.Drawing.Size(131, 17);
            this.chkShowRectangles.TabIndex = 5;
            this.chkShowRectangles.Text = "Show rectangles";
            this.chkShowRectangles.UseVisualStyleBackColor = true;
            this.chkShowRectangles.CheckedChanged +=new EventHandler(this.chkShowRectangles_CheckedChanged);
            // 
            // tvDocuments
            // 
            this.tvDocuments.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.tvDocuments.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tvDocuments.FullRowSelect = true;
            this.tvDocuments.HideSelection = false;
            this.tvDocuments.Location = new System.Drawing.Point(0, 29);
            this.tvDocuments.Name = "tvDocuments";
            this.tvDocuments.ShowNodeToolTips = true;
            this.tvDocuments.Size = new System.Drawing.Size(400, 338);
            this.tvDocuments.TabIndex = 0;
            this.tvDocuments.AfterSelect += new TreeViewEventHandler(this.tvDocument_AfterSelect);
            this.tvDocuments.MouseUp += new MouseEventHandler(this.tvDocuments_MouseUp);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(406, 2);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 4;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // chkShowFullFileName
            // 
            this.chkShowFullFileName.Location = new System.Drawing.Point(200, 8);
            this.chkShowFullFileName.Name = "chkShowFullFileName";
            this.chkShowFullFileName.Size = new System.Drawing.Size(200, 17);
            this.chkShowFullFileName.TabIndex = 3;
            this.chkShowFullFileName.Text = "Show full filename";
            this.chkShowFullFileName.UseVisualStyleBackColor = true;
            this.chkShowFullFileName.CheckedChanged += new System.EventHandler(this.chkShowFullFileName_CheckedChanged);
            // 
            // PageOcr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.tvDocuments);
            this.Controls.Add(this.chkShowFullFileName);
            this.Controls.Add(this.chkShowRectangles);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnAddDocument);
            this.DoubleBuffered = true;
            this.Name = "PageOcr";
            this.Size = new System.Drawing.Size(716, 367);
            this.Load += new EventHandler(this.Page_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
