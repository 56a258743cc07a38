namespace Ralnetec.ZALBEVIO
{
	partial class PageSystem
	{
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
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
			this.lblWindows = new System.Windows.Forms.Label();
			this.picComputerKeys = new System.Windows.Forms.PictureBox();
			this.btnDrawComputerKeys = new System.Windows.Forms.Button();
			this.dgvWindows = new Ralnetec.ZALBEVIO.DataGridView();
			((System.ComponentModel.ISupportInitialize)(this.picComputerKeys)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvWindows)).BeginInit();
			this.SuspendLayout();
			// 
			// lblWindows
			// 
			this.lblWindows.Location = new System.Drawing.Point(0, 0);
			this.lblWindows.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
			this.lblWindows.Name = "lblWindows";
			this.lblWindows.Size = new System.Drawing.Size(150, 21);
			this.lblWindows.TabIndex = 0;
			this.lblWindows.Text = "Windows:";
			this.lblWindows.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// picComputerKeys
			// 
			this.picComputerKeys.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.picComputerKeys.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picComputerKeys.Location = new System.Drawing.Point(0, 237);
			this.picComputerKeys.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
			this.picComputerKeys.Name = "picComputerKeys";
			this.picComputerKeys.Size = new System.Drawing.Size(784, 158);
			this.picComputerKeys.TabIndex = 6;
			this.picComputerKeys.TabStop = false;
			this.picComputerKeys.Paint += new System.Windows.Forms.PaintEventHandler(this.picComputerKeys_Paint);
			// 
			// btnDrawComputerKeys
			// 
			this.btnDrawComputerKeys.Location = new System.Drawing.Point(0, 208);
			this.btnDrawComputerKeys.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.btnDrawComputerKeys.Name = "btnDrawComputerKeys";
			this.btnDrawComputerKeys.Size = new System.Drawing.Size(75, 23);
			this.btnDrawComputerKeys.TabIndex = 7;
			this.btnDrawComputerKeys.Text = "Draw";
			this.btnDrawComputerKeys.UseVisualStyleBackColor = true;
			this.btnDrawComputerKeys.Click += new System.EventHandler(this.btnDrawComputerKeys_Click);
			// 
			// dgvWindows
			// 
			this.dgvWindows.AllowUserToAddRows = false;
			this.dgvWindows.AllowUserToDeleteRows = false;
			this.dgvWindows.AllowUserToOrderColumns = true;
			this.dgvWindows.AllowUserToResizeRows = false;
			this.dgvWindows.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dgvWindows.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dgvWindows.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvWindows.EnableHeadersVisualStyles = false;
			this.dgvWindows.Location = new System.Drawing.Point(0, 33);
			this.dgvWindows.MultiSelect = false;
			this.dgvWindows.Name = "dgvWindows";
			this.dgvWindows.RowHeadersVisible = false;
			this.dgvWindows.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvWindows.ShowContextMenu = true;
			this.dgvWindows.ShowContextMenuColumnsDialog = true;
			this.dgvWindows.ShowContextMenuColumnsVisible = true;
			this.dgvWindows.ShowContextMenuTextCopy = true;
			this.dgvWindows.Size = new System.Drawing.Size(784, 172);
			this.dgvWindows.Sortable = true;
			this.dgvWindows.TabIndex = 5;
			// 
			// PageSystem
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnDrawComputerKeys);
			this.Controls.Add(this.picComputerKeys);
			this.Controls.Add(this.lblWindows);
			this.Controls.Add(this.dgvWindows);
			this.DoubleBuffered = true;
			this.Name = "PageSystem";
			this.Size = new System.Drawing.Size(784, 395);
			this.Load += new System.EventHandler(this.Page_Load);
			((System.ComponentModel.ISupportInitialize)(this.picComputerKeys)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvWindows)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		public DataGridView dgvWindows;
		private System.Windows.Forms.Label lblWindows;
		private System.Windows.Forms.PictureBox picComputerKeys;
		private System.Windows.Forms.Button btnDrawComputerKeys;
	}
}
