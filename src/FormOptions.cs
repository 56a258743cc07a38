/*
 * Options dialog that shows the notify-icon and logon settings from ConfigOLD along with the
 * read-only data directory, sets its captions through Language on load, and on OK writes back and
 * saves only the two checkbox values. Its links and directory button pass their targets to Program
 * helpers, and each link picks a German or English page by Language.IsGerman.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ralnetec.ZALBEVIO
{
	public class FormOptions : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.CheckBox chkUseNotifyIcon;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.CheckBox chkRunOnLogon;
		private System.Windows.Forms.TextBox txtConfigDirectory;
		private System.Windows.Forms.Label lblConfigDirectory;
		private Button btnShowConfigDirectory;
		private LinkLabel lnkDriverDownload;
		private LinkLabel lnkVisitRalnetecWebsite;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FormOptions()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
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

		private void FormOptions_Load(object sender, System.EventArgs e)
		{
			// Edits to the checkboxes reach ConfigOLD only through btnOk_Click, so closing the
			// dialog any other way discards them.
			chkUseNotifyIcon.Checked = ConfigOLD.UseNotifyIcon;
			chkRunOnLogon.Checked = ConfigOLD.RunOnLogon;
			txtConfigDirectory.Text = ConfigOLD.Directory;

			// The control values are read from ConfigOLD first. Every caption is then registered, and
			// ChangeControls runs only after the last InitControl so it can switch them all at
			// once.
			Language.InitControl(this, "Einstellungen");
			Language.InitControl(chkUseNotifyIcon, "Als Symbol im Benachrichtigungsbereich anzeigen");
			Language.InitControl(chkRunOnLogon, "Beim Start von Windows ausführen");
			Language.InitControl(lblConfigDirectory, "Datenverzeichnis");
			Language.InitControl(btnShowConfigDirectory, "Im Explorer öffnen");

			Language.InitControl(lnkDriverDownload, "RalnetecBD - Treiber Installation");
			Language.InitControl(lnkVisitRalnetecWebsite, "ralnetec Internetseite besuchen");
			Language.InitControl(btnOk, "OK");
			Language.InitControl(btnCancel, "Abbrechen");

			Language.ChangeControls();
		}

		/// <summary>
		/// Runs before the dialog closes with DialogResult.OK; the directory box is read-only and
		/// is not written back.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			ConfigOLD.UseNotifyIcon = chkUseNotifyIcon.Checked;
			ConfigOLD.RunOnLogon = chkRunOnLogon.Checked;
			ConfigOLD.Save();
		}

		/// <summary>
		/// Nothing is done here: btnCancel's DialogResult.Cancel and the form's CancelButton close
		/// the dialog, so ConfigOLD keeps its values and nothing is saved.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			
		}

		private void InitializeComponent()
		{
			this.btnCancel = new System.Windows.Forms.Button();
			this.chkUseNotifyIcon = new System.Windows.Forms.CheckBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.chkRunOnLogon = new System.Windows.Forms.CheckBox();
			this.txtConfigDirectory = new System.Windows.Forms.TextBox();
			this.lblConfigDirectory = new System.Windows.Forms.Label();
			this.btnShowConfigDirectory = new System.Windows.Forms.Button();
			this.lnkDriverDownload = new System.Windows.Forms.LinkLabel();
			this.lnkVisitRalnetecWebsite = new System.Windows.Forms.LinkLabel();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(412, 186);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 30;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// chkUseNotifyIcon
			// 
			this.chkUseNotifyIcon.Location = new System.Drawing.Point(13, 13);
			this.chkUseNotifyIcon.Name = "chkUseNotifyIcon";
			this.chkUseNotifyIcon.Size = new System.Drawing.Size(348, 17);
			this.chkUseNotifyIcon.TabIndex = 0;
			this.chkUseNotifyIcon.Text = "Use NotifyIcon";
			this.chkUseNotifyIcon.UseVisualStyleBackColor = true;
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(331, 186);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 20;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// chkRunOnLogon
			// 
			this.chkRunOnLogon.Location = new System.Drawing.Point(13, 36);
			this.chkRunOnLogon.Name = "chkRunOnLogon";
			this.chkRunOnLogon.Size = new System.Drawing.Size(348, 17);
			this.chkRunOnLogon.TabIndex = 1;
			this.chkRunOnLogon.Text = "Run on Windows logon";
			this.chkRunOnLogon.UseVisualStyleBackColor = true;
			// 
			// txtConfigDirectory
			// 
			this.txtConfigDirectory.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
			this.txtConfigDirectory.Location = new System.Drawing.Point(12, 86);
			this.txtConfigDirectory.Name = "txtConfigDirectory";
			this.txtConfigDirectory.ReadOnly = true;
			this.txtConfigDirectory.Size = new System.Drawing.Size(349, 20);
			this.txtConfigDirectory.TabIndex = 3;
			this.txtConfigDirectory.WordWrap = false;
			// 
			// lblConfigDirectory
			// 
			this.lblConfigDirectory.Location = new System.Drawing.Point(12, 66);
			this.lblConfigDirectory.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
			this.lblConfigDirectory.Name = "lblConfigDirectory";
			this.lblConfigDirectory.Size = new System.Drawing.Size(349, 17);
			this.lblConfigDirectory.TabIndex = 2;
			this.lblConfigDirectory.Text = "Directory to store files:";
			// 
			// btnShowConfigDirectory
			// 
			this.btnShowConfigDirectory.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.btnShowConfigDirectory.Location = new System.Drawing.Point(367, 84);
			this.btnShowConfigDirectory.Name = "btnShowConfigDirectory";
			this.btnShowConfigDirectory.Size = new System.Drawing.Size(120, 23);
			this.btnShowConfigDirectory.TabIndex = 4;
			this.btnShowConfigDirectory.Text = "Show in Explorer...";
			this.btnShowConfigDirectory.UseVisualStyleBackColor = true;
			this.btnShowConfigDirectory.Click += new System.EventHandler(this.btnShowConfigDirectory_Click);
			// 
			// lnkDriverDownload
			// 
			this.lnkDriverDownload.AutoSize = true;
			this.lnkDriverDownload.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.lnkDriverDownload.Location = new System.Drawing.Point(12, 113);
			this.lnkDriverDownload.Margin = new System.Windows.Forms.Padding(3);
			this.lnkDriverDownload.Name = "lnkDriverDownload";
			this.lnkDriverDownload.Size = new System.Drawing.Size(145, 13);
			this.lnkDriverDownload.TabIndex = 5;
			this.lnkDriverDownload.TabStop = true;
			this.lnkDriverDownload.Text = "RalnetecBD - Driver Installation ";
			this.lnkDriverDownload.VisitedLinkColor = System.Drawing.Color.Blue;
			this.lnkDriverDownload.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDriverDownload_LinkClicked);
			// 
			// lnkVisitRalnetecWebsite
			// 
			this.lnkVisitRalnetecWebsite.AutoSize = true;
			this.lnkVisitRalnetecWebsite.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.lnkVisitRalnetecWebsite.Location = new System.Drawing.Point(12, 132);
			this.lnkVisitRalnetecWebsite.Margin = new System.Windows.Forms.Padding(3);
			this.lnkVisitRalnetecWebsite.Name = "lnkVisitRalnetecWebsite";
			this.lnkVisitRalnetecWebsite.Size = new System.Drawing.Size(97, 13);
			this.lnkVisitRalnetecWebsite.TabIndex = 6;
			this.lnkVisitRalnetecWebsite.TabStop = true;
			this.lnkVisitRalnetecWebsite.Text = "Visit ralnetec website";
			this.lnkVisitRalnetecWebsite.VisitedLinkColor = System.Drawing.Color.Blue;
			this.lnkVisitRalnetecWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkVisitRalnetecWebsite_LinkClicked);
			// 
			// FormOptions
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(499, 221);
			this.Controls.Add(this.lnkVisitRalnetecWebsite);
			this.Controls.Add(this.lnkDriverDownload);
			this.Controls.Add(this.txtConfigDirectory);
			this.Controls.Add(this.lblConfigDirectory);
			this.Controls.Add(this.btnShowConfigDirectory);
			this.Controls.Add(this.chkRunOnLogon);
			this.Controls.Add(this.chkUseNotifyIcon);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(500, 250);
			this.Name = "FormOptions";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Options";
			this.Load += new System.EventHandler(this.FormOptions_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private void btnShowConfigDirectory_Click(object sender, EventArgs e)
		{
			// Opens the directory shown in the box, which is the value ConfigOLD.Directory held when
			// the form loaded.
			Program.OpenDirectory(txtConfigDirectory.Text);
		}

		private void lnkDriverDownload_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The page opened depends only on Language.IsGerman at the moment of the click.
			if (Language.IsGerman)
			{
				Program.OpenLink("http://download.braille-devices.example/RalnetecBDTreiber.html");
			} else {
				Program.OpenLink("http://download.braille-devices.example/RalnetecBDDriver.html");
			}
		}

		/// <summary>
		/// Uses the same language switch as the driver link, with different target pages.
		/// </summary>
		private void lnkVisitRalnetecWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (Language.IsGerman)
			{
				Program.OpenLink("http://web.braille-devices.example/index.html");
			}
			else
			{
				Program.OpenLink("http://web.braille-devices.example/home%20english.html");
			}
		}
	}
}
