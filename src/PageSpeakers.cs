/*
 * Shows and edits the settings of three speakers held by Program.Speakers: SpeakerUIA,
 * SpeakerDevice and SpeakerOther. Each speaker has a row with a voice list and sliders for rate,
 * volume and pitch. Data moves both ways: Timer_Tick, called from outside, copies the current
 * language's settings into the controls, and the change handlers write user edits back and have
 * the speaker announce the new value. _isLocked is held during Timer_Tick so its own control
 * updates do not loop back into the handlers. Slider positions map to settings through the fRate,
 * fVolume and fPitch divisors.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using Windows.Media.SpeechSynthesis;

namespace Ralnetec.ZALBEVIO
{
    /// <summary>
    /// Controls ending in 0, 1 and 2 belong to SpeakerUIA, SpeakerDevice and SpeakerOther; the
    /// shared handlers tell the rows apart by comparing the sender with these fields.
    /// </summary>
    public class PageSpeakers : UserControl
    {
        #region Windows Form Designer generated code
        //Required designer variable.
        private System.ComponentModel.IContainer components = null;

        //Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when something has assigned it, which
            // InitializeComponent does not do.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Required method for Designer support - do not modify
        //the contents of this method with the code editor.
        private void InitializeComponent()
        {
            this.chkShowAllVoices = new System.Windows.Forms.CheckBox();
            this.cboVoice0 = new System.Windows.Forms.ComboBox();
            this.lblSpeaker0 = new System.Windows.Forms.Label();
            this.sldRate0 = new System.Windows.Forms.TrackBar();
            this.sldRate1 = new System.Windows.Forms.TrackBar();
            this.cboVoice1 = new System.Windows.Forms.ComboBox();
            this.lblSpeaker1 = new System.Windows.Forms.Label();
            this.chkActive = new System.Windows.Forms.CheckBox();
            this.sldRate2 = new System.Windows.Forms.TrackBar();
            this.cboVoice2 = new System.Windows.Forms.ComboBox();
            this.lblSpeaker2 = new System.Windows.Forms.Label();
            this.sldVolume0 = new System.Windows.Forms.TrackBar();
            this.sldPitch0 = new System.Windows.Forms.TrackBar();
            this.sldVolume1 = new System.Windows.Forms.TrackBar();
            this.sldVolume2 = new System.Windows.Forms.TrackBar();
            this.sldPitch1 = new System.Windows.Forms.TrackBar();
            this.sldPitch2 = new System.Windows.Forms.TrackBar();
            this.lblVoice = new System.Windows.Forms.Label();
            this.lblRate = new System.Windows.Forms.Label();
            this.lblVolume = new System.Windows.Forms.Label();
            this.lblPitch = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.sldRate0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldRate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldRate2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldVolume0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldPitch0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldVolume1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldVolume2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldPitch1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldPitch2)).BeginInit();
            this.SuspendLayout();
            // 
            // chkShowAllVoices
            // 
            this.chkShowAllVoices.AutoEllipsis = true;
            this.chkShowAllVoices.Location = new System.Drawing.Point(106, 0);
            this.chkShowAllVoices.Name = "chkShowAllVoices";
            this.chkShowAllVoices.Size = new System.Drawing.Size(200, 21);
            this.chkShowAllVoices.TabIndex = 1;
            this.chkShowAllVoices.Text = "Show all voices";
            this.chkShowAllVoices.UseVisualStyleBackColor = true;
            this.chkShowAllVoices.CheckedChanged += new System.EventHandler(this.chkShowAllVoices_CheckedChanged);
            // 
            // cboVoice0
            // 
            this.cboVoice0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVoice0.FormattingEnabled = true;
            this.cboVoice0.Location = new System.Drawing.Point(106, 51);
            this.cboVoice0.Name = "cboVoice0";
            this.cboVoice0.Size = new System.Drawing.Size(216, 21);
            this.cboVoice0.TabIndex = 11;
            this.cboVoice0.SelectedIndexChanged += new System.EventHandler(this.cboVoice_SelectedIndexChanged);
            // 
            // lblSpeaker0
            // 
            this.lblSpeaker0.AutoEllipsis = true;
            this.lblSpeaker0.Location = new System.Drawing.Point(0, 51);
            this.lblSpeaker0.Margin = new System.Windows.Forms.Padding(0, 3, 3, 0);
            this.lblSpeaker0.Name = "lblSpeaker0";
            this.lblSpeaker0.Size = new System.Drawing.Size(100, 21);
            this.lblSpeaker0.TabIndex = 10;
            this.lblSpeaker0.Text = "Speaker UIA";
            this.lblSpeaker0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sldRate0
            // 
            this.sldRate0.AutoSize = false;
            this.sldRate0.LargeChange = 1;
            this.sldRate0.Location = new System.Drawing.Point(328, 51);
            this.sldRate0.Maximum = 12;
            this.sldRate0.Minimum = 1;
            this.sldRate0.Name = "sldRate0";
            this.sldRate0.Size = new System.Drawing.Size(238, 21);
            this.sldRate0.TabIndex = 12;
            this.sldRate0.TickStyle = System.Windows.Forms.TickStyle.None;
            this.sldRate0.Value = 1;
            this.sldRate0.ValueChanged += new System.EventHandler(this.sldRate_ValueChanged);
            // 
            // sldRate1
            // 
            this.sldRate1.AutoSize = false;
            this.sldRate1.LargeChange = 1;
            this.sldRate1.Location = new System.Drawing.Point(328, 78);
            this.sldRate1.Maximum = 12;
            this.sldRate1.Minimum = 1;
            this.sldRate1.Name = "sldRate1";
            this.sldRate1.Size = new System.Drawing.Size(238, 21);
            this.sldRate1.TabIndex = 22;
            this.sldRate1.TickStyle = System.Windows.Forms.TickStyle.None;
            this.sldRate1.Value = 1;
            this.sldRate1.ValueChanged += new System.EventHandler(this.sldRate_ValueChanged);
            // 
            // cboVoice1
            // 
            this.cboVoice1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVoice1.FormattingEnabled = true;
            this.cboVoice1.Location = new System.Drawing.Point(106, 78);
            this.cboVoice1.Name = "cboVoice1";
            this.cboVoice1.Size = new System.Drawing.Size(216, 21);
            this.cboVoice1.TabIndex = 21;
            this.cboVoice1.SelectedIndexChanged += new System.EventHandler(this.cboVoice_SelectedIndexChanged);
            // 
            // lblSpeaker1
            // 
            this.lblSpeaker1.AutoEllipsis = true;
            this.lblSpeaker1.Location = new System.Drawing.Point(0, 78);
            this.lblSpeaker1.Margin = new System.Windows.Forms.Padding(0, 3, 3, 0);
            this.lblSpeaker1.Name = "lblSpeaker1";
            this.lblSpeaker1.Size = new System.Drawing.Size(100, 21);
            this.lblSpeaker1.TabIndex = 20;
            this.lblSpeaker1.Text = "Speaker device";
            this.lblSpeaker1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkActive
            // 
            this.chkActive.AutoEllipsis = true;
            this.chkActive.Checked = true;
            this.chkActive.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkActive.Location = new System.Drawing.Point(0, 0);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(75, 21);
            this.chkActive.TabIndex = 0;
            this.chkActive.Text = "Active";
            this.chkActive.UseVisualStyleBackColor = true;
            this.chkActive.CheckedChanged += new System.EventHandler(this.chkActive_CheckedChanged);
            // 
            // sldRate2
            // 
            this.sldRate2.AutoSize = false;
            this.sldRate2.LargeChange = 1;
            this.sldRate2.Location = new System.Drawing.Point(328, 105);
            this.sldRate2.Maximum = 12;
            this.sldRate2.Minimum = 1;
            this.sldRate2.Name = "sldRate2";
            this.sldRate2.Size = new System.Drawing.Size(238, 21);
            this.sldRate2.TabIndex = 32;
            this.sldRate2.TickStyle = System.Windows.Forms.TickStyle.None;
            this.sldRate2.Value = 1;
            this.sldRate2.ValueChanged += new System.EventHandler(this.sldRate_ValueChanged);
            // 
            // cboVoice2
            // 
            this.cboVoice2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVoice2.FormattingEnabled = true;
            this.cboVoice2.Location = new System.Drawing.Point(106, 105);
            this.cboVoice2.Name = "cboVoice2";
            this.cboVoice2.Size = new System.Drawing.Size(216, 21);
            this.cboVoice2.TabIndex = 31;
            this.cboVoice2.SelectedIndexChanged += new System.EventHandler(this.cboVoice_SelectedIndexChanged);
            // 
            // lblSpeaker2
            // 
            this.lblSpeaker2.AutoEllipsis = true;
            this.lblSpeaker2.Location = new System.Drawing.Point(0, 105);
            this.lblSpeaker2.Margin = new System.Windows.Forms.Padding(0, 3, 3, 0);
            this.lblSpeaker2.Name = "lblSpeaker2";
            this.lblSpeaker2.Size = new System.Drawing.Size(100, 21);
            this.lblSpeaker2.TabIndex = 30;
            this.lblSpeaker2.Text = "Speaker other";
            this.lblSpeaker2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sldVolume0
            // 
            this.sldVolume0.AutoSize = false;
            this.sldVolume0.LargeChange = 1;
            this.sldVolume0.Location = new System.Drawing.Point(572, 51);
            this.sldVolume0.Maximum = 12;
            this.sldVolume0.Minimum = 1;
            this.sldVolume0.Name = "sldVolume0";
            this.sldVolume0.Size = new System.Drawing.Size(238, 21);
            this.sldVolume0.TabIndex = 13;
            this.sldVolume0.TickStyle = System.Windows.Forms.TickStyle.None;
            this.sldVolume0.Value = 1;
            this.sldVolume0.ValueChanged += new System.EventHandler(this.sldVolume_ValueChanged);
            // 
            // sldPitch0
            // 
            this.sldPitch0.AutoSize = false;
            this.sldPitch0.LargeChange = 1;
            this.sldPitch0.Location = new System.Drawing.Point(816, 51);
            this.sldPitch0.Maximum = 12;
            this.sldPitch0.Minimum = 1;
            this.sldPitch0.Name = "sldPitch0";
            this.sldPitch0.Size = new System.Drawing.Size(238, 21);
            this.sldPitch0.TabIndex = 14;
            this.sldPitch0.TickStyle = System.Windows.Forms.TickStyle.None;
            this.sldPitch0.Value = 1;
            this.sldPitch0.ValueChanged += new System.EventHandler(this.sldPitch_ValueChanged);
            // 
            // sldVolume1
            // 
            this.sldVolume1.AutoSize = false;
            this.sldVolume1.LargeChange = 1;
            this.sldVolume1.Location = new System.Drawing.Point(572, 78);
            this.sldVolume1.Maximum = 12;
            this.sldVolume1.Minimum = 1;
            this.sldVolume1.Name = "sldVolume1";
            this.sldVolume1.Size = new System.Drawing.Size(238, 21);
            this.sldVolume1.TabIndex = 23;
            this.sldVolume1.TickStyle = System.Windows.Forms.TickStyle.None;
            this.sldVolume1.Value = 1;
            this.sldVolume1.ValueChanged += new System.EventHandler(this.sldVolume_ValueChanged);
            // 
            // sldVolume2
            // 
            this.sldVolume2.AutoSize = false;
            this.sldVolume2.LargeChange = 1;
            this.sldVolume2.Location = new System.Drawing.Point(572, 105);
            this.sldVolume2.Maximum = 12;
            this.sldVolume2.Minimum = 1;
            this.sldVolume2.Name = "sldVolume2";
            this.sldVolume2.Size = new System.Drawing.Size(238, 21);
            this.sldVolume2.TabIndex = 33;
            this.sldVolume2.TickStyle = System.Windows.Forms.TickStyle.None;
            this.sldVolume2.Value = 1;
            this.sldVolume2.ValueChanged += new System.EventHandler(this.sldVolume_ValueChanged);
            // 
            // sldPitch1
            // 
            this.sldPitch1.AutoSize = false;
            this.sldPitch1.LargeChange = 1;
            this.sldPitch1.Location = new System.Drawing.Point(816, 78);
            this.sldPitch1.Maximum = 12;
            this.sldPitch1.Minimum = 1;
            this.sldPitch1.Name = "sldPitch1";
            this.sldPitch1.Size = new System.Drawing.Size(238, 21);
            this.sldPitch1.TabIndex = 24;
            this.sldPitch1.TickStyle = System.Windows.Forms.TickStyle.None;
            this.sldPitch1.Value = 1;
            this.sldPitch1.ValueChanged += new System.EventHandler(this.sldPitch_ValueChanged);
            // 
            // sldPitch2
            // 
            this.sldPitch2.AutoSize = false;
            this.sldPitch2.LargeChange = 1;
            this.sldPitch2.Location = new System.Drawing.Point(816, 105);
            this.sldPitch2.Maximum = 12;
            this.sldPitch2.Minimum = 1;
            this.sldPitch2.Name = "sldPitch2";
            this.sldPitch2.Size = new System.Drawing.Size(238, 21);
            this.sldPitch2.TabIndex = 34;
            this.sldPitch2.TickStyle = System.Windows.Forms.TickStyle.None;
            this.sldPitch2.Value = 1;
            this.sldPitch2.ValueChanged += new System.EventHandler(this.sldPitch_ValueChanged);
            // 
            // lblVoice
            // 
            this.lblVoice.AutoEllipsis = true;
            this.lblVoice.Location = new System.Drawing.Point(106, 27);
            this.lblVoice.Margin = new System.Windows.Forms.Padding(0, 3, 3, 0);
            this.lblVoice.Name = "lblVoice";
            this.lblVoice.Size = new System.Drawing.Size(216, 21);
            this.lblVoice.TabIndex = 2;
            this.lblVoice.Text = "Voice";
            this.lblVoice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRate
            // 
            this.lblRate.AutoEllipsis = true;
            this.lblRate.Location = new System.Drawing.Point(328, 27);
            this.lblRate.Margin = new System.Windows.Forms.Padding(0, 3, 3, 0);
            this.lblRate.Name = "lblRate";
            this.lblRate.Size = new System.Drawing.Size(238, 21);
            this.lblRate.TabIndex = 3;
            this.lblRate.Text = "Rate";
            this.lblRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVolume
            // 
            this.lblVolume.AutoEllipsis = true;
            this.lblVolume.Location = new System.Drawing.Point(572, 27);
            this.lblVolume.Margin = new System.Windows.Forms.Padding(0, 3, 3, 0);
            this.lblVolume.Name = "lblVolume";
            this.lblVolume.Size = new System.Drawing.Size(238, 21);
            this.lblVolume.TabIndex = 4;
            this.lblVolume.Text = "Volume";
            this.lblVolume.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPitch
            // 
            this.lblPitch.AutoEllipsis = true;
            this.lblPitch.Location = new System.Drawing.Point(816, 27);
            this.lblPitch.Margin = new System.Windows.Forms.Padding(0, 3, 3, 0);
            this.lblPitch.Name = "lblPitch";
            this.lblPitch.Size = new System.Drawing.Size(238, 21);
            this.lblPitch.TabIndex = 5;
            this.lblPitch.Text = "Pitch";
            this.lblPitch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PageSpeakers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblPitch);
            this.Controls.Add(this.lblVolume);
            this.Controls.Add(this.lblRate);
            this.Controls.Add(this.lblVoice);
            this.Controls.Add(this.sldPitch2);
            this.Controls.Add(this.sldPitch1);
            this.Controls.Add(this.sldPitch0);
            this.Controls.Add(this.sldVolume2);
            this.Controls.Add(this.sldVolume1);
            this.Controls.Add(this.sldVolume0);
            this.Controls.Add(this.sldRate2);
            this.Controls.Add(this.cboVoice2);
            this.Controls.Add(this.lblSpeaker2);
            this.Controls.Add(this.chkActive);
            this.Controls.Add(this.sldRate1);
            this.Controls.Add(this.cboVoice1);
            this.Controls.Add(this.lblSpeaker1);
            this.Controls.Add(this.sldRate0);
            this.Controls.Add(this.chkShowAllVoices);
            this.Controls.Add(this.cboVoice0);
            this.Controls.Add(this.lblSpeaker0);
            this.Name = "PageSpeakers";
            this.Size = new System.Drawing.Size(1105, 249);
            this.Load += new System.EventHandler(this.Page_Load);
            ((System.ComponentModel.ISupportInitialize)(this.sldRate0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldRate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldRate2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldVolume0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldPitch0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldVolume1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldVolume2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldPitch1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldPitch2)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The designer gives every slider a range of 1 to 12; the constructor replaces these
        /// ranges at runtime.
        /// </summary>
        private System.Windows.Forms.CheckBox chkShowAllVoices;
        private System.Windows.Forms.ComboBox cboVoice0;
        private System.Windows.Forms.Label lblSpeaker0;
		private System.Windows.Forms.TrackBar sldRate0;
        private System.Windows.Forms.TrackBar sldRate1;
        private System.Windows.Forms.ComboBox cboVoice1;
        private System.Windows.Forms.Label lblSpeaker1;
		private System.Windows.Forms.CheckBox chkActive;
		private System.Windows.Forms.TrackBar sldRate2;
        private System.Windows.Forms.ComboBox cboVoice2;
        private System.Windows.Forms.Label lblSpeaker2;
		private System.Windows.Forms.TrackBar sldVolume0;
        private System.Windows.Forms.TrackBar sldPitch0;
        private System.Windows.Forms.TrackBar sldVolume1;
        private System.Windows.Forms.TrackBar sldVolume2;
        private System.Windows.Forms.TrackBar sldPitch1;
        private System.Windows.Forms.TrackBar sldPitch2;
		private System.Windows.Forms.Label lblVoice;
        private System.Windows.Forms.Label lblRate;
        private System.Windows.Forms.Label lblVolume;
        private System.Windows.Forms.Label lblPitch;
        #endregion

        #region Constructor
        //Initializes a new instance of the <see cref="PageSpeakers"/> class.
        public PageSpeakers()
        {
            InitializeComponent();

            // When Program.IsVisualStudio() returns true, the constructor stops after building the
            // controls, so slider ranges, captions and the language subscription are skipped.
            if (Program.IsVisualStudio()) return;
			
			// Runtime ranges: rate 1..12 divided by fRate gives 0.5 to 6, volume 0..100 divided by
			// fVolume gives 0 to 1, and pitch 0..4 divided by fPitch gives 0 to 2. Each slider's
			// Value of 1 lies inside its new range, so the change does not move it or raise
			// ValueChanged while unlocked.
			sldRate0.Minimum = 1;
			sldRate0.Maximum = 12;
			sldRate1.Minimum = 1;
			sldRate1.Maximum = 12;
			sldRate2.Minimum = 1;
			sldRate2.Maximum = 12;
			sldVolume0.Minimum = 0;
			sldVolume0.Maximum = 100;
			sldVolume1.Minimum = 0;
			sldVolume1.Maximum = 100;
			sldVolume2.Minimum = 0;
			sldVolume2.Maximum = 100;
			sldPitch0.Minimum = 0;
			sldPitch0.Maximum = 4;
			sldPitch1.Minimum = 0;
			sldPitch1.Maximum = 4;
			sldPitch2.Minimum = 0;
			sldPitch2.Maximum = 4;

			// Each control gets a German and a Spanish caption through Language.InitControl.
			Language.InitControl(chkActive, "Aktiv", "Activo");
            Language.InitControl(chkShowAllVoices, "Alle Stimmen anzeigen", "Mostrar todas voces");
            Language.InitControl(lblVoice, "Stimme", "Voz");
            Language.InitControl(lblRate, "Geschwindigkeit", "Velocidad");
            Language.InitControl(lblVolume, "Lautstärke", "Volumen");
            Language.InitControl(lblPitch, "Stimmlage", "Tesitura");
            Language.InitControl(lblSpeaker0, "Sprecher UIA", "Orator de UIA");
            Language.InitControl(lblSpeaker1, "Sprecher Gerät", "Orator de dispositivos");
            Language.InitControl(lblSpeaker2, "Sprecher Anderes", "Orator para otro");

			// The voice lists are refilled on every language change because the voices offered
			// depend on the current language.
			Language.Changed += Language_Changed;
		}
        #endregion
		#region variables
		/// <summary>
		/// Set for the whole of Timer_Tick; every change handler returns at once while it is true,
		/// so programmatic updates are neither saved nor spoken.
		/// </summary>
		protected bool _isLocked = false;		// avoid event handling while focusing controls

        /// <summary>
        /// Setting = slider value / factor, and Timer_Tick multiplies back; for example, rate
        /// slider 3 gives 3 / 2 = 1.5.
        /// </summary>
        protected const double fRate = 2;
		protected const double fVolume = 100;
		protected const double fPitch = 2;
		#endregion

        /// <summary>
        /// On page Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Page_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Refresh the controls from the speaker settings
        /// </summary>
        public void Timer_Tick()
        {
            // Sometimes on loading main form wants to open Configuration form which is in progress.
            if (!this.Visible) return;

			// Avoid any event handling due to focus.
			_isLocked = true;

            // The first list is empty only before any fill, so voices load on the first visible
            // tick; later refills come from Language_Changed and the show-all box.
            if (cboVoice0.Items.Count == 0)
            {
                FillVoices();
            }

            // Checkboxes and sliders go through Program.RefreshControl, while the voice lists use
            // the local RefreshControl, which matches voices by Id.
            Program.RefreshControl(chkActive, Program.Speakers.Active);
            Program.RefreshControl(chkShowAllVoices, Program.Speakers.ShowAllVoices);

            Speaker speaker;

			// Each row reads the EN, DE or ES fields of the current language; any other language
			// leaves the controls unchanged. Rate and pitch are truncated, so 1.25 * 2 = 2.5 gives
			// slider 2. Volume is rounded, because 0.29 * 100 evaluates to 28.999999999999996 in
			// double and truncation would give 28.
			if (Language.Current == Languages.en)
			{
				speaker = Program.Speakers.SpeakerUIA;
				RefreshControl(cboVoice0, speaker.VoiceEN);
				Program.RefreshControl(sldRate0, (int)(speaker.RateEN * fRate));
				Program.RefreshControl(sldVolume0, (int)Math.Round(speaker.VolumeEN * fVolume));
				Program.RefreshControl(sldPitch0, (int)(speaker.PitchEN * fPitch));

				speaker = Program.Speakers.SpeakerDevice;
				RefreshControl(cboVoice1, speaker.VoiceEN);
				Program.RefreshControl(sldRate1, (int)(speaker.RateEN * fRate));
				Program.RefreshControl(sldVolume1, (int)Math.Round(speaker.VolumeEN * fVolume));
				Program.RefreshControl(sldPitch1, (int)(speaker.PitchEN * fPitch));

				speaker = Program.Speakers.SpeakerOther;
				RefreshControl(cboVoice2, speaker.VoiceEN);
				Program.RefreshControl(sldRate2, (int)(speaker.RateEN * fRate));
				Program.RefreshControl(sldVolume2, (int)Math.Round(speaker.VolumeEN * fVolume));
				Program.RefreshControl(sldPitch2, (int)(speaker.PitchEN * fPitch));
			}
			else if (Language.Current == Languages.de)
			{
				speaker = Program.Speakers.SpeakerUIA;
				RefreshControl(cboVoice0, speaker.VoiceDE);
				Program.RefreshControl(sldRate0, (int)(speaker.RateDE * fRate));
				Program.RefreshControl(sldVolume0, (int)Math.Round(speaker.VolumeDE * fVolume));
				Program.RefreshControl(sldPitch0, (int)(speaker.PitchDE * fPitch));

				speaker = Program.Speakers.SpeakerDevice;
				RefreshControl(cboVoice1, speaker.VoiceDE);
				Program.RefreshControl(sldRate1, (int)(speaker.RateDE * fRate));
				Program.RefreshControl(sldVolume1, (int)Math.Round(speaker.VolumeDE * fVolume));
				Program.RefreshControl(sldPitch1, (int)(speaker.PitchDE * fPitch));

				speaker = Program.Speakers.SpeakerOther;
				RefreshControl(cboVoice2, speaker.VoiceDE);
				Program.RefreshControl(sldRate2, (int)(speaker.RateDE * fRate));
				Program.RefreshControl(sldVolume2, (int)Math.Round(speaker.VolumeDE * fVolume));
				Program.RefreshControl(sldPitch2, (int)(speaker.PitchDE * fPitch));
			}
			else if (Language.Current == Languages.es)
			{
				speaker = Program.Speakers.SpeakerUIA;
				RefreshControl(cboVoice0, speaker.VoiceES);
				Program.RefreshControl(sldRate0, (int)(speaker.RateES * fRate));
				Program.RefreshControl(sldVolume0, (int)Math.Round(speaker.VolumeES * fVolume));
				Program.RefreshControl(sldPitch0, (int)(speaker.PitchES * fPitch));

				speaker = Program.Speakers.SpeakerDevice;
				RefreshControl(cboVoice1, speaker.VoiceES);
				Program.RefreshControl(sldRate1, (int)(speaker.RateES * fRate));
				Program.RefreshControl(sldVolume1, (int)Math.Round(speaker.VolumeES * fVolume));
				Program.RefreshControl(sldPitch1, (int)(speaker.PitchES * fPitch));

				speaker = Program.Speakers.SpeakerOther;
				RefreshControl(cboVoice2, speaker.VoiceES);
				Program.RefreshControl(sldRate2, (int)(speaker.RateES * fRate));
				Program.RefreshControl(sldVolume2, (int)Math.Round(speaker.VolumeES * fVolume));
				Program.RefreshControl(sldPitch2, (int)(speaker.PitchES * fPitch));
			}

            // Unlocks so user edits after this tick reach the handlers again.
            _isLocked = false;
        }

        /// <summary>
        /// Refresh control cbo.
        /// </summary>
        /// <param name="cbo">ComboBox cbo</param>
        /// <param name="value">Check value</param>
        public static void RefreshControl(ComboBox cbo, object value)     // avoids setting SelectedIndex if value doesnt change (no unneeded events)
        {
            // An open drop-down is left alone so a list the user is browsing does not jump.
            if (!cbo.DroppedDown)
            {
                // A null value, or one that is not a VoiceInformation, clears the selection to -1.
                VoiceInformation info = value as VoiceInformation;
                if (info == null)
                {
                    cbo.SelectedIndex = -1;
                }
                else
                {
                    // Items are matched by voice Id rather than by reference, so a refilled list
                    // still finds the stored voice; if no item matches, the current selection
                    // stays.
                    for (int i = 0; i < cbo.Items.Count; i++)
                    {
                        ComboBoxItem item = (ComboBoxItem)cbo.Items[i];
                        VoiceInformation voice = (VoiceInformation)item.Tag;
                        if (voice.Id == info.Id)
                        {
                            // Assigning only when the index differs avoids a needless
                            // SelectedIndexChanged.
                            if (i != cbo.SelectedIndex)
                            {
                                cbo.SelectedIndex = i;
                            }
                            break;
                        }
                    }
                }
            }
        }

		private void Language_Changed(object sender, EventArgs e)
		{
            FillVoices();
		}

		/// <summary>
		/// Fill voices
		/// </summary>
		private void FillVoices()
        {
			// All three rows are filled from the same voice list; they differ only in the combo
			// box filled.
			FillVoices(Program.Speakers.SpeakerUIA, cboVoice0);
			FillVoices(Program.Speakers.SpeakerDevice, cboVoice1);
			FillVoices(Program.Speakers.SpeakerOther, cboVoice2);
        }

        private void FillVoices(Speaker speaker, ComboBox cbo)
        {
            ArrayList voices;
            // With show-all set, every voice is offered; otherwise only the current language's
            // list, with English used for any language other than German or Spanish.
            if (Program.Speakers.ShowAllVoices)
            {
                voices = Program.Speakers.VoicesAll;
            }
            else
            {
				if (Language.Current == Languages.de) voices = Program.Speakers.VoicesDE;
				else if (Language.Current == Languages.es) voices = Program.Speakers.VoicesES;
				else voices = Program.Speakers.VoicesEN;
            }

            // Clearing drops the selection; the next Timer_Tick reselects the stored voice by Id.
            cbo.Items.Clear();

			VoiceInformation info;
			if (Language.Current == Languages.de) info = speaker.VoiceDE;
				else if (Language.Current == Languages.es) info = speaker.VoiceES;
					else info = speaker.VoiceEN;

			foreach (VoiceInformation voice in voices)
            {
                // Items read as display name followed by language, and the VoiceInformation is
                // kept in the item's tag for RefreshControl and the selection handler.
                string description = string.Format("{0} {1}", voice.DisplayName, voice.Language);
    
                ComboBoxItem item = new ComboBoxItem(description, voice);
                cbo.Items.Add(item);
            }
        }

        // GUI
        private void chkActive_CheckedChanged(object sender, EventArgs e)
        {
            // Writes straight to Program.Speakers.Active unless a refresh is running.
            if (this._isLocked) return;
            Program.Speakers.Active = chkActive.Checked;
        }
        private void chkShowAllVoices_CheckedChanged(object sender, EventArgs e)
        {
            if (_isLocked) return;
            // The setting is saved before refilling because FillVoices reads ShowAllVoices to
            // choose the list.
            Program.Speakers.ShowAllVoices = chkShowAllVoices.Checked;
            FillVoices();
        }

        private void cboVoice_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isLocked) return;

            // The sender identifies the row, and the chosen voice is assigned to that speaker's
            // Voice.
            ComboBox cbo = (ComboBox)sender;
            ComboBoxItem item = (ComboBoxItem)cbo.SelectedItem;
            VoiceInformation voice = (VoiceInformation)item.Tag;
            if (cbo == cboVoice0) Program.Speakers.SpeakerUIA.Voice = voice;
            else if (cbo == cboVoice1) Program.Speakers.SpeakerDevice.Voice = voice;
            else if (cbo == cboVoice2) Program.Speakers.SpeakerOther.Voice = voice;
        }

        private void sldRate_ValueChanged(object sender, EventArgs e)
        {
            if (_isLocked) return;

            TrackBar sld = (TrackBar)sender;
            Speaker speaker = null;
            // A sender that is not one of the three rate sliders is ignored.
            if (sld == sldRate0) speaker = Program.Speakers.SpeakerUIA;
            else if (sld == sldRate1) speaker = Program.Speakers.SpeakerDevice;
            else if (sld == sldRate2) speaker = Program.Speakers.SpeakerOther;
            else return;
            // Slider 1..12 becomes 0.5..6 (for example 5 / 2 = 2.5), and the speaker then
            // announces the new rate using the English, German or Spanish template.
            speaker.Rate = sld.Value / fRate;
			string description = Language.Format31("Rate {0}", "Geschwindigkeit {0}", "Velocidad {0}", speaker.Rate);
			speaker.Speak(description);
		}

        private void sldVolume_ValueChanged(object sender, EventArgs e)
        {
            if (_isLocked) return;

            TrackBar sld = (TrackBar)sender;
            Speaker speaker = null;
            if (sld == sldVolume0) speaker = Program.Speakers.SpeakerUIA;
            else if (sld == sldVolume1) speaker = Program.Speakers.SpeakerDevice;
            else if (sld == sldVolume2) speaker = Program.Speakers.SpeakerOther;
            else return;
            // Slider 0..100 becomes 0..1 (for example 35 / 100 = 0.35) and is announced the same
            // way as the rate.
            speaker.Volume = (double)sld.Value / fVolume;
			string description = Language.Format31("Volume {0}", "Lautstärke {0}", "Volumen {0}", speaker.Volume);
			speaker.Speak(description);
		}

        private void sldPitch_ValueChanged(object sender, EventArgs e)
        {
            if (_isLocked) return;

            TrackBar sld = (TrackBar)sender;
            Speaker speaker = null;
            if (sld == sldPitch0) speaker = Program.Speakers.SpeakerUIA;
            else if (sld == sldPitch1) speaker = Program.Speakers.SpeakerDevice;
            else if (sld == sldPitch2) speaker = Program.Speakers.SpeakerOther;
            else return;
            // Slider 0..4 becomes 0..2 in steps of 0.5 (for example 3 / 2 = 1.5) before being
            // announced.
            speaker.Pitch = sld.Value / fPitch;
			string description = Language.Format31("Pitch {0}", "Stimmlage {0}", "Tesitura {0}", speaker.Pitch);
			speaker.Speak(description);
		}
    }
}
