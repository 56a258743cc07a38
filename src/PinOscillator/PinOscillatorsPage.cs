using System;
using System.Windows.Forms;

namespace Ralnetec.ZALBEVIO.PinOscillator
{
    /// <summary>
    /// This class is the GUI part of the PinOscillator class. It will become shown
    /// on the pin oscillator options page. It contains controls for setting
    /// up all oscillators and pins.
    /// </summary>
    public partial class PinOscillatorsPage : UserControl
    {
        protected PinOscillators _osc;
        protected int _index;
        protected bool _chkLocked, _cbo0Locked, _cbo1Locked, _chkUse2ndTimeLocked, _chkActiveLocked;
        protected int _cellCountX;      // Anzahl der Pin-X-Zellen
        protected int _cellCountY;      // Anzahl der Pin-Y-Zellen
        protected int _pinCountX;       // Anzahl der Pins in horizontaler Richtung, pro Platine ATTENTION: ZALBEVIO2013 = 20 ZALBEVIO2010 = 12)
        protected int _pinCountY;       // Anzahl der Pins in vertikaler Richtung, pro Platine

        /// <summary>
        /// Constructor
        /// </summary>
        public PinOscillatorsPage()
        {
            InitializeComponent();

            // Ten cells of 2 x 4 pins give a grid of 20 columns and 4 rows. These counts must
            // agree with the chk_XX_YY controls in the designer.
            _cellCountX = 10;
            _cellCountY = 1;
            _pinCountX = _cellCountX * 2;
            _pinCountY = _cellCountY * 4;

            // Define default values for the combo boxes            
            int[] values = { 5, 10, 20, 25, 30, 40, 50, 60, 70, 80, 90, 100, 150, 200, 250, 300, 400, 500, 600, 700,
                             750, 800, 900, 1000, 2000, 3000, 4000, 5000, 6000, 7000, 8000, 9000 };
            cboMilliseconds0.Items.Clear();
            cboMilliseconds1.Items.Clear();
            foreach (int value in values)
            {
                string valueString = value.ToString();
                cboMilliseconds0.Items.Add(valueString);
                cboMilliseconds1.Items.Add(valueString);
            }

            // Translations and the language event are set up only at run time. In the designer the
            // designer texts stay.
            if (!Program.IsVisualStudio())
            {
                Language.InitControl(chkEnabled, "Alle aktiv");
                Language.InitControl(chkActive, "Aktiv");
                Language.InitControl(chkUse2ndTime, "2 Zeiten benutzen (An/Aus)");
                Language.InitControl(lnkVisitWebsite, "Weitere Informationen...");
                Language.InitControl(btnReset, "Synchronisieren");
                Language.InitControl(lblMilliseconds, "An / Aus (ms):");

                Language.Changed += Language_Changed;
            }
        }


        /// <summary>
        /// The language has changed, so re-draw the Hz texts
        /// </summary>
        void Language_Changed(object sender, EventArgs e)
        {
            RefreshHertzText();
        }

        private void PinOscillatorsPage_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Set this property to the pin oscillator object.
        /// </summary>
        public PinOscillators PinOscillator
        {
            get { return _osc; }
            set
            {
                _osc = value;

                if (_osc != null)
                {
                    // Show whether the pin oscillators are enabled and click the first radio button.
                    chkEnabled.Checked = _osc.Enabled;

                    opt_00.Checked = true;
                    // Puts cboMilliseconds1.Enabled in step with chkUse2ndTime. No lock is set
                    // here, so the call also writes the check box state back into _osc for the
                    // current index and calls Reset.
                    chkUse2ndTime_CheckedChanged(null, null);

                    // After the assignment above the two values always match. CheckedChanged does
                    // not fire when a value is set to what it already is, so the handler is called
                    // directly here.
                    if (chkEnabled.Checked == _osc.Enabled)
                    {
                        // no changes; must initialize here
                        chkEnabled_CheckedChanged(null, null);
                    }
                    else
                    {
                        // Manually update the flag. This will call chkEnabled_CheckedChanged internally
                        chkEnabled.Checked = _osc.Enabled;
                    }
                }
            }
        }

        /// <summary>
        /// (De)Activate all pin oscillators
        /// </summary>
        private void chkEnabled_CheckedChanged(object sender, System.EventArgs e)
        {
            if (_osc == null)
                return;

            _osc.Enabled = chkEnabled.Checked;
        }

        /// <summary>
        /// Call the Reset function of the PinOscillator class
        /// </summary>
        private void btnReset_Click(object sender, System.EventArgs e)
        {
            if (_osc == null)
                return;

            _osc.Reset();
        }

        /// <summary>
        /// Select the current pin oscillator.
        /// </summary>
        private void opt_CheckedChanged(object sender, System.EventArgs e)
        {
            if (_osc == null)
                return;

            RadioButton opt = (RadioButton)sender;
            if (!opt.Checked) return;

            // Determine the current oscillator number
            _index = int.Parse(opt.Name.Substring(4, 2));   // from "opt_00" to "opt_05"

            // And refresh all controls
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

            // While this is set, chk_CheckedChanged ignores the changes below, so loading the grid
            // never calls ConnectPin.
            _chkLocked = true;
            for (int y = 0; y < _pinCountY; y++)
            {
                for (int x = 0; x < _pinCountX; x++)
                {
                    string name = string.Format("chk_{0:00}_{1:00}", x, y);
                    // Looks up a designer control by its name, from chk_00_00 to chk_19_03.
                    // _pinCountX and _pinCountY must match the designer grid of 20 x 4. A missing
                    // name leaves chk null.
                    CheckBox chk = (CheckBox)this.Controls[name];
                    Boolean inPinList = _osc.IsInPinList(_index, x, y);
                    // Only set the check box if its state differs from the pin list
                    if (chk.Checked != inPinList)
                    {
                        chk.Checked = inPinList;
                    }
                }
            }
            _chkLocked = false;
        }

        /// <summary>
        /// (De)Activate the current pin oscillator
        /// </summary>
        private void chkActive_CheckedChanged(object sender, EventArgs e)
        {
            if (_chkActiveLocked)
                return;

            if (_osc == null)
                return;

            // Set active flag
            _osc.Active[_index] = chkActive.Checked;
            // Restarts the oscillators so the changed flag takes effect.
            _osc.Reset();
        }

        /// <summary>
        /// handle the use of the second time offset on or off
        /// </summary>
        private void chkUse2ndTime_CheckedChanged(object sender, System.EventArgs e)
        {
            // This runs before the lock check, so the second combo box is enabled or disabled even
            // while an oscillator is being loaded.
            cboMilliseconds1.Enabled = chkUse2ndTime.Checked;

            if (_chkUse2ndTimeLocked)
                return;

            if (_osc == null)
                return;

            _osc.Use2ndTime[_index] = chkUse2ndTime.Checked;
            _osc.Reset();
        }

        /// <summary>
        /// Set first time of the pin oscillator
        /// </summary>
        private void cboMilliseconds0_TextChanged(object sender, EventArgs e)
        {
            if (_cbo0Locked)
                return;

            if (_osc == null)
                return;

            int value;
            // Text that does not parse, such as an empty or partly typed entry, is ignored and the
            // stored value stays. MaxLength 4 limits input to 9999.
            if (int.TryParse(cboMilliseconds0.Text, out value))
            {
                _osc.Milliseconds0[_index] = value;

                RefreshHertzText();
            }
        }

        /// <summary>
        /// Set 2nd time of the pin oscillator
        /// </summary>
        private void cboMilliseconds1_TextChanged(object sender, EventArgs e)
        {
            if (_cbo1Locked)
                return;

            if (_osc == null)
                return;

            int value;
            if (int.TryParse(cboMilliseconds1.Text, out value))
            {
                _osc.Milliseconds1[_index] = value;

                RefreshHertzText();
            }
        }

        /// <summary>
        /// Refresh the hertz text
        /// </summary>
        private void RefreshHertzText()
        {
            if (_osc == null)
                return;

            double ms;
            // Use the second time as off time if enabled, otherwise the first time for on and off
            if (_osc.Use2ndTime[_index])
            {
                ms = _osc.Milliseconds0[_index] + _osc.Milliseconds1[_index];
            }
            else
            {
                ms = _osc.Milliseconds0[_index] + _osc.Milliseconds0[_index];
            }
            double hertz = 1000.0 / ms;

            lblHz.Text = string.Format(Language.TextPinOscillarorHertzText,
                ms, hertz);
        }

        /// <summary>
        /// Connect or disconnect the pins. All pin checkboxes share one common event.
        /// </summary>
        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            if (_chkLocked)
                return;

            if (_osc == null)
                return;

            CheckBox chk = (CheckBox)sender;
            string chkName = chk.Name;

            // Get the numbers out of them, e.g. "chk_03_05"            
            int x = int.Parse(chkName.Substring(4, 2));   // from "chk_00_00" to "chk_19_03"
            int y = int.Parse(chkName.Substring(7, 2));    // from "chk_00_00" to "chk_19_03"

            _osc.ConnectPin(_index, x, y, chk.Checked);
        }

        /// <summary>
        /// INV button: invert the pins of one cell (two pin columns)
        /// </summary>
        private void btnInv_Click(object sender, EventArgs e)
        {
            if (_osc == null)
                return;

            Button btn = (Button)sender;
            string btnName = btn.Name;
            // The button name must be "btn_" followed by two digits, from 00 to 09.
            int j = int.Parse(btnName.Substring(4, 2));     // from "btn_00" to "btn_09"

            // Button j covers pin columns 2j and 2j+1 in all 4 rows, so btn_03 covers columns 6
            // and 7. _chkLocked is not set here, so each of the 8 toggles fires chk_CheckedChanged
            // and calls ConnectPin.
            for (int x = 0; x < 2; x++)
            {
                for (int y = 0; y < 4; y++)
                {
                    btnName = string.Format("chk_{0:00}_{1:00}", j * 2 + x, y);
                    CheckBox chk = (CheckBox)this.Controls[btnName];

                    chk.Checked = !chk.Checked;
                }
            }
        }

        /// <summary>
        /// Visit the website to read documentation about the Pin Oscillator tool
        /// </summary>
        private void lnkVisitWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Program.OpenLink("http://download.example/ZALBEVIO/PinOscillator/index.html");
        }


    }
}
