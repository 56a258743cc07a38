/*
 * Provides a user control for editing a PinOscillators object: each oscillator's active flag,
 * on/off times and pin set, plus the global enabled flag. The constructor fills pnlPins with a
 * grid of pin checkboxes and INV buttons. Their names encode grid coordinates, which the handlers
 * parse back into indices. Choosing a radio button sets _index and loads that oscillator into the
 * shared editors. The lock flags stop the change handlers from writing back while values are
 * loaded. Later edits go straight to the object set through the PinOscillator property, and most
 * handlers return early while it is null.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Ralnetec.ZALBEVIO
{
    public partial class PagePinOscillators : UserControl
    {
        /// <summary>
        /// Object being edited; null until the PinOscillator property is assigned.
        /// </summary>
        protected PinOscillator.PinOscillators _osc;
        /// <summary>
        /// Oscillator shown in the editors, parsed from the checked radio button's name; it indexes
        /// Active, Milliseconds0, Milliseconds1 and Use2ndTime.
        /// </summary>
        protected int _index;
        /// <summary>
        /// True while opt_CheckedChanged syncs the pin grid, so chk_CheckedChanged does not call
        /// ConnectPin for each box it sets.
        /// </summary>
        protected bool _chkLocked;
        /// <summary>
        /// Each of these flags covers one editor in the same way while opt_CheckedChanged loads
        /// values into it.
        /// </summary>
        protected bool _cbo0Locked;
        protected bool _cbo1Locked;
        protected bool _chkUse2ndTimeLocked;
        protected bool _chkActiveLocked;
        /// <summary>
        /// The grid is measured in cells (one label, 2×4 checkboxes and one INV button each) and in
        /// pins (single checkboxes).
        /// </summary>
        protected int _cellCountX;
        protected int _cellCountY;
        protected int _pinCountX;
        protected int _pinCountY;

        public PagePinOscillators()
        {
            InitializeComponent();

            _cellCountX = 40;
            _cellCountY = 1;
            // 40 cells by 1 row give 80 pin columns by 4 pin rows, which are 320 checkboxes;
            // opt_CheckedChanged loops over exactly this range.
            _pinCountX = _cellCountX * 2;
            _pinCountY = _cellCountY * 4;

            // Presets offered in both combo boxes; other values can still be typed, up to their
            // MaxLength of 4 characters.
            int[] datas = { 5, 10, 20, 25, 30, 40, 50, 60, 70, 80, 90, 100, 150, 200, 250, 300, 400, 500, 600, 700, 750, 800, 900, 1000, 2000, 3000, 4000, 5000, 6000, 7000, 8000, 9000 };

            cboMilliseconds0.Items.Clear();
            cboMilliseconds1.Items.Clear();
            foreach (int data in datas)
            {
                string str = data.ToString();
                cboMilliseconds0.Items.Add(str);
                cboMilliseconds1.Items.Add(str);
            }


            // Localisation runs only outside the designer; the Changed subscription lets the Hz
            // label be rebuilt with the new format string.
            if (!Program.IsVisualStudio())
            {
                Language.InitControl(chkEnabled, "Alle aktiv", "Todos activos");
                Language.InitControl(chkActive, "Aktiv", "Activo");
                Language.InitControl(chkUse2ndTime, "2 Zeiten benutzen (An/Aus)", "Usar 2 veces (activar / desactivar)");
                Language.InitControl(lnkVisitWebsite, "Weitere Informationen...", "Más información ...");
                Language.InitControl(btnReset, "Synchronisieren", "Sincronizar");
                Language.InitControl(lblMilliseconds, "An / Aus (ms):", "Encendido / Apagado (ms):");
                Language.InitControl(btnAllOn, "Alle an", "Todo en");
                Language.InitControl(btnAllOff, "Alle aus", "Todo fuera");
                Language.InitControl(btnAllInvert, "Alle invertieren", "Invertir todo");
                Language.Changed += new EventHandler(Language_Changed);
            }

            // erzeugung der controls:
            Control.ControlCollection cc = pnlPins.Controls;
            cc.Clear();

            Point ptLoc = new Point(0, 0);

            for (int x = 0; x < _cellCountX; x++)
            {
                System.Windows.Forms.Label lbl = new System.Windows.Forms.Label();
                // Two-digit index, matching the btn_XX and chk_XX_YY naming.
                lbl.Name = string.Format("lbl_{0:00}", x);
                lbl.Text = string.Format("{0}", x + 1);
                lbl.Location = Point.Add(ptLoc, new Size(0, 0));
                lbl.Size = new Size(31, 15);
                lbl.TextAlign = ContentAlignment.BottomCenter;
                cc.Add(lbl);

                for (int i = 0; i < 2; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        System.Windows.Forms.CheckBox ck = new System.Windows.Forms.CheckBox();
                        // The name is chk_<pin column>_<row>, where pin column = x*2+i runs 0..79.
                        // For example, cell 3, i=1, j=2 gives "chk_07_02". chk_CheckedChanged
                        // relies on both parts having exactly two digits.
                        ck.Name = string.Format("chk_{0:00}_{1:00}", x * 2 + i, j);
                        // Checkboxes sit 20 px below the label on an 18 px pitch.
                        ck.Location = Point.Add(ptLoc, new Size(i * 18, 20 + j * 18));
                        ck.Size = new Size(17, 17);
                        ck.TabStop = false;
                        ck.CheckedChanged += new System.EventHandler(chk_CheckedChanged);
                        cc.Add(ck);
                    }
                }

                // Kippschalter:

                System.Windows.Forms.Button btn = new System.Windows.Forms.Button();
                btn.Name = string.Format("btn_{0:00}", x);
                btn.Text = "INV";
                // y = 20 + 4*18 + 1 = 93, just under the fourth row.
                btn.Location = Point.Add(ptLoc, new Size(-1, 20 + 4 * 18 + 1));
                btn.Size = new Size(33, 20);
                btn.Click += new System.EventHandler(btnInv_Click);
                cc.Add(btn);

                // Bildelement verschieben:
                ptLoc.Offset(42, 0);
            }
        }

        private void Language_Changed(object sender, EventArgs e)
        {
            RefreshHertzText();
        }

        private void PagePinOscillators_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Runs only while visible; it pulls _osc.Enabled into the "All active" checkbox so changes
        /// made elsewhere appear here.
        /// </summary>
        public void Timer_Tick()
        {
            if (!Visible) return;
            Program.RefreshControl(chkEnabled, _osc.Enabled);
        }
        /// <summary>
        /// Updates each opt_XX label to "Osc n (pin count)" and greys out inactive oscillators. It
        /// looks each button up by name, so it expects one opt_XX control per oscillator.
        /// </summary>
        private void RefreshRadioButtons()
        {
            if (_osc == null) return;
            for (int i = 0; i < _osc.Count; i++)
            {
                string optName = string.Format("opt_{0:00}", i);
                RadioButton opt = (RadioButton)Controls[optName];
                Color c;
                if (_osc.Active[i])
                {
                    c = SystemColors.ControlText;
                } else
                {
                    c = SystemColors.GrayText;
                }
                string s = string.Format("Osc {0} ({1})", i + 1, _osc.PinList[i].Count);
                // Writes only values that differ from the current ones.
                if (opt.ForeColor != c) opt.ForeColor = c;
                if (opt.Text != s) opt.Text = s;
            }
        }

        public PinOscillator.PinOscillators PinOscillator
        {
            get
            {
                return _osc;
            }
            set
            {
                _osc = value;
                if (_osc != null)
                {
                    chkEnabled.Checked = _osc.Enabled;
                    // An already checked first button raises no CheckedChanged, so its oscillator is
                    // loaded directly (the setter runs again once the settings are loaded).
                    if (opt_00.Checked) opt_CheckedChanged(opt_00, EventArgs.Empty); else opt_00.Checked = true;
                    // Called directly so cboMilliseconds1.Enabled follows the loaded Use2ndTime
                    // value. Because the lock is off, it also writes that value back and resets
                    // the oscillators.
                    chkUse2ndTime_CheckedChanged(null, null);
                    // Setting Checked to its current value raises no event, so the handler is
                    // called by hand to push the flag to _osc.
                    if (chkEnabled.Checked == _osc.Enabled)
                    {
                        chkEnabled_CheckedChanged(null, null);
                    } else
                    {
                        chkEnabled.Checked = _osc.Enabled;
                    }
                    RefreshRadioButtons();
                }
            }
        }

        private void chkEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (_osc == null)
                return;
            _osc.Enabled = chkEnabled.Checked;
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            if (_osc == null)
                return;
            _osc.Reset();
        }
        /// <summary>
        /// Fires twice per selection, once for the button losing the check and once for the one
        /// gaining it.
        /// </summary>
        private void opt_CheckedChanged(object sender, EventArgs e)
        {
            if (_osc == null)
                return;

            RadioButton opt = (RadioButton)sender;
            if (!opt.Checked) return; // sonst dopplung!

            // "opt_03" gives Substring(4, 2) = "03", so _index is 3.
            _index = int.Parse(opt.Name.Substring(4, 2));
            _chkActiveLocked = true;
            chkActive.Checked = _osc.Active[_index];
            _chkActiveLocked = false;

            _cbo0Locked = true;
            cboMilliseconds0.Text = _osc.Milliseconds0[_index].ToString();
            _cbo0Locked = false;
            _cbo1Locked = true;
            cboMilliseconds1.Text = _osc.Milliseconds1[_index].ToString();
            _cbo1Locked = false;

            _chkUse2ndTimeLocked = true;
            chkUse2ndTime.Checked = _osc.Use2ndTime[_index];
            _chkUse2ndTimeLocked = false;

            RefreshHertzText();

            // Each box is written only if it differs, and the lock stops those writes from going
            // back through ConnectPin.
            _chkLocked = true;
            for (int j = 0; j < _pinCountY; j++)
            {
                for (int ii = 0; ii < _pinCountX; ii++)
                {
                    string name = string.Format("chk_{0:00}_{1:00}", ii, j);
                    CheckBox chk = (CheckBox)pnlPins.Controls[name];
                    bool c = _osc.IsInPinList(_index, ii, j);
                    if (chk.Checked != c) chk.Checked = c;
                }
            }
            _chkLocked = false;
        }
        private void chkActive_CheckedChanged(object sender, EventArgs e)
        {
            if (_chkActiveLocked)
                return;
            if (_osc == null)
                return;
            // After the flag changes, the oscillators are reset and the radio button colours are
            // refreshed.
            _osc.Active[_index] = chkActive.Checked;
            _osc.Reset();
            RefreshRadioButtons();
        }

        private void chkUse2ndTime_CheckedChanged(object sender, EventArgs e)
        {
            // Set before the lock and null checks, so the second time box follows this checkbox
            // even during loading or with no object assigned.
            cboMilliseconds1.Enabled = chkUse2ndTime.Checked;
            if (_chkUse2ndTimeLocked)
                return;
            if (_osc == null)
                return;
            _osc.Use2ndTime[_index] = chkUse2ndTime.Checked;
            _osc.Reset();
        }

        private void cboMilliseconds0_TextChanged(object sender, EventArgs e)
        {
            if (_cbo0Locked)
                return;
            if (_osc == null)
                return;
            int data;
            // Empty or non-numeric text is ignored and the stored time keeps its old value.
            if (int.TryParse(cboMilliseconds0.Text, out data))
            {
                _osc.Milliseconds0[_index] = data;
                RefreshHertzText();
            }
        }
        private void cboMilliseconds1_TextChanged(object sender, EventArgs e)
        {
            if (_cbo1Locked)
                return;
            if (_osc == null)
                return;
            int data;
            if (int.TryParse(cboMilliseconds1.Text, out data))
            {
                _osc.Milliseconds1[_index] = data;
                RefreshHertzText();
            }
        }
        /// <summary>
        /// Period = on + off time, or twice the on time when only one time is used. For example,
        /// 250 + 750 = 1000 ms gives 1 Hz, and a single 100 ms gives 200 ms and 5 Hz. A period of 0
        /// yields double infinity, not an exception.
        /// </summary>
        private void RefreshHertzText()
        {
            if (_osc == null)
                return;
            double mls;
            if (_osc.Use2ndTime[_index])
            {
                mls = _osc.Milliseconds0[_index] + _osc.Milliseconds1[_index];
            } else
            {
                mls = _osc.Milliseconds0[_index] + _osc.Milliseconds0[_index];
            }
            double Hz = 1000.0 / mls;
            // The language-dependent format receives the period in ms as {0} and the frequency as
            // {1}.
            lblHz.Text = string.Format(Language.TextPinOscillarorHertzText, mls, Hz);
        }
        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            if (_chkLocked)
                return;
            if (_osc == null)
                return;
            CheckBox chk = (CheckBox)sender;
            string sN = chk.Name;
            // "chk_07_02" gives x = 7 and y = 2; ConnectPin then adds this pin to the selected
            // oscillator or removes it from the oscillator.
            int x = int.Parse(sN.Substring(4, 2));
            int y = int.Parse(sN.Substring(7, 2));
            _osc.ConnectPin(_index, x, y, chk.Checked);
            RefreshRadioButtons();
        }
        private void btnInv_Click(object sender, EventArgs e)
        {
            if (_osc == null)
                return;
            Button btn = (Button)sender;
            string name = btn.Name;
            // "btn_03" gives cell 3, whose pins are columns 6 and 7, rows 0 to 3. Each toggle
            // raises chk_CheckedChanged, so all 8 changes reach _osc one by one.
            int x = int.Parse(name.Substring(4, 2));
            for (int i = 0; i < 2; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    name = string.Format("chk_{0:00}_{1:00}", x * 2 + i, j);
                    CheckBox chk = (CheckBox)pnlPins.Controls[name];
                    chk.Checked = !chk.Checked;
                }
            }
        }

        private void lnkVisitWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Hands a fixed help page address to Program.OpenLink.
            Program.OpenLink("https://download.example/ZALBEVIO/PinOscillator/index.html");
        }

        /// <summary>
        /// Picks the action from the clicked button, then applies it to every checkbox in pnlPins,
        /// skipping labels and INV buttons. Each change goes through chk_CheckedChanged; boxes
        /// already in the target state raise no event.
        /// </summary>
        private void btnAll_Click(object sender, EventArgs e)
        {
            CheckedDelegate cda;
            if (sender == btnAllOn) cda = new CheckedDelegate(CheckBoxOn);
            else if (sender == btnAllOff) cda = new CheckedDelegate(CheckBoxOff);
            else if (sender == btnAllInvert) cda = new CheckedDelegate(CheckBoxInvert);
            else return;
            foreach (Control c in pnlPins.Controls)
            {
                CheckBox chk = c as CheckBox;
                if (chk != null)
                {
                    cda(chk);
                }
            }
        }

        private void CheckBoxOn(CheckBox chk)
        {
            chk.Checked = true;
        }
        private void CheckBoxOff(CheckBox chk)
        {
            chk.Checked = false;
        }
        private void CheckBoxInvert(CheckBox chk)
        {
            chk.Checked = !chk.Checked;
        }

        /// <summary>
        /// Action applied to a single pin checkbox by btnAll_Click.
        /// </summary>
        private delegate void CheckedDelegate(CheckBox chk);
    }
}
