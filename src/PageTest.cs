/*
 * Lets an operator drive the shared Program.VirtualDevice by hand: free text, all pins on or off,
 * a once-per-second clock, a PWM value and the pin player's movie, interval, mode, play and beep
 * settings. Each change handler writes its control's new value into the device, and some also
 * store it in ConfigOLD. In the other direction, Timer_Tick pulls the device state back into the
 * controls and rebuilds the movie list; it runs only when its caller invokes it. Because both
 * directions work on the same device object, a value set by a handler is read back on the next
 * tick.
 */
using System;
using System.Drawing;

namespace Ralnetec.ZALBEVIO
{

    public partial class PageTest : System.Windows.Forms.UserControl
    {

        /// <summary>
        /// Created on the first click of the designer button and kept afterwards, so later clicks
        /// reuse the same configurator instance.
        /// </summary>
        protected PinMovieConfigurator _frmPinMovieConfigurator;
        /// <summary>
        /// Starts at DateTime.MinValue, so the first tick with the clock box checked draws at once.
        /// </summary>
        private DateTime _dtLastShowDateTime;

        public PageTest()
        {
            InitializeComponent();

            // Inside the Visual Studio designer, the constructor stops after layout and skips the
            // localisation, config reads and item lists below.
            if (Program.IsVisualStudio())
                return;

            Language.InitControl(this.btnAllOn, "Alle AN");
            Language.InitControl(this.btnAllOff, "Alle AUS");
            Language.InitControl(this.chkShowDateTime, "Uhrzeit anzeigen");

            Language.InitControl(this.gbPinPlayer, "Pin-Abspieler:");
            Language.InitControl(this.chkPinPlayerEnabled, "Abspielen");
            Language.InitControl(this.chkPinPlayerBeep, "Ton abspielen (Beep)");
            Language.InitControl(this.btnPinPlayerTrigger, "Nächster");
            Language.InitControl(this.lblPinPlayerInterval, "Zeit:");
            Language.InitControl(this.lblPWMValue, "PWM-Wert:");

            // Items are added in the order Up, Down, UpDown, Random so that an item's index equals
            // its PinPlayerMode value. Both Timer_Tick and cboPinPlayerMode_SelectedIndexChanged
            // rely on this mapping.
            this.cboPinPlayerMode.Items.Clear();
            this.cboPinPlayerMode.Items.Add("Up");
            this.cboPinPlayerMode.Items.Add("Down");
            this.cboPinPlayerMode.Items.Add("UpDown");
            this.cboPinPlayerMode.Items.Add("Random");
            Language.InitControl(this.cboPinPlayerMode.Items, 0, "Vorwärts", "Adelante");
            Language.InitControl(this.cboPinPlayerMode.Items, 1, "Rückwärts", "Atrás");
            Language.InitControl(this.cboPinPlayerMode.Items, 2, "Vor-Zurück", "De ida y vuelta");
            Language.InitControl(this.cboPinPlayerMode.Items, 3, "Zufall", "Casual");

            this.chkShowDateTime.Checked = ConfigOLD.ShowDateTime;

            this.cboPWMValue.Items.Clear();
            // PWM choices are the integers 0 to 7. The item index is the value itself, and that
            // index is what the handler writes to the device.
            for (int i = 0; i < 8; i++)
            {
                this.cboPWMValue.Items.Add(i);
            }
            // A stored value outside 1..7 falls back to index 0, as a stored 0 does anyway.
            // Setting SelectedIndex here already fires cboPWMValue_SelectedIndexChanged, which
            // returns early while Program.VirtualDevice is null.
            if (ConfigOLD.PWMValue > 0 && ConfigOLD.PWMValue < this.cboPWMValue.Items.Count)
            {
                this.cboPWMValue.SelectedIndex = ConfigOLD.PWMValue;
            }
            else
            { 
                this.cboPWMValue.SelectedIndex = 0;
            }

            this.cboPinPlayerInterval.Items.Clear();
            // Intervals 0 to 39 are added as strings, but only SelectedIndex is passed to
            // PinPlayer.Interval, so index and value coincide.
            for (int i = 0; i < 40; i++)
            {
                this.cboPinPlayerInterval.Items.Add(i.ToString());
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void PageTest_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Does nothing while the control is hidden. Each control is assigned only when it differs
        /// from the device. An assignment fires that control's change handler, which writes the
        /// same value back into the device.
        /// </summary>
        public void Timer_Tick()
        {
            if (!this.Visible)
                return;

            // The PWM label and box are visible only for the BD4_PWM device type.
            bool bPWM = (Program.VirtualDevice.DeviceType == DeviceType.BD4_PWM);
            if (this.lblPWMValue.Visible != bPWM)
                this.lblPWMValue.Visible = bPWM;
            if (this.cboPWMValue.Visible != bPWM)
                this.cboPWMValue.Visible = bPWM;

            DateTime dtNow = DateTime.Now;
            if (this.chkShowDateTime.Checked)
            {
                // Limits the clock to one redraw per second. For example, with ticks every 250 ms
                // the first tick at or past 1000 ms after the last draw redraws and restamps.
                if ((dtNow - _dtLastShowDateTime).TotalMilliseconds > 999)
                {
                    _dtLastShowDateTime = dtNow;
                    Program.VirtualDevice.PinArray.DrawDateTime();
                    Program.VirtualDevice.Flush();
                }
            }

            // PWM-Wert
            if (this.cboPWMValue.SelectedIndex != Program.VirtualDevice.PWMValue)
            {
                if (!this.cboPWMValue.DroppedDown)   // User might be working with it
                {
                    this.cboPWMValue.SelectedIndex = Program.VirtualDevice.PWMValue;
                }
            }

            // Welche Bildfolgen sind für Abspielen verfügbar? In ComboBox anzeigen.
            RefreshMovieList();   // macht auch Auto-Select

            // Geschwindigkeit des Pin-Abspielprogramms 
            if (this.cboPinPlayerInterval.SelectedIndex != Program.VirtualDevice.PinPlayer.Interval)
            {
                if (!this.cboPinPlayerInterval.DroppedDown)   // User might be working with it
                {
                    this.cboPinPlayerInterval.SelectedIndex = Program.VirtualDevice.PinPlayer.Interval;
                }
            }

            // Modus des Pin-Abspielprogramms
            if (this.cboPinPlayerMode.SelectedIndex != (int)Program.VirtualDevice.PinPlayer.Mode)
            {
                if (!this.cboPinPlayerMode.DroppedDown)   // User might be working with it
                {
                    this.cboPinPlayerMode.SelectedIndex = (int)Program.VirtualDevice.PinPlayer.Mode;
                }
            }

            // Checkbox für Pin-Abspielen
            if (this.chkPinPlayerEnabled.Checked != Program.VirtualDevice.PinPlayer.Enabled)
                this.chkPinPlayerEnabled.Checked = Program.VirtualDevice.PinPlayer.Enabled;
            // Checkbox für Ton
            if (this.chkPinPlayerBeep.Checked != Program.VirtualDevice.PinPlayer.Beep)
                this.chkPinPlayerBeep.Checked = Program.VirtualDevice.PinPlayer.Beep;
        }

        /// <summary>
        /// Mark and sweep. Every movie whose size matches the current grid gets this pass's
        /// timestamp and is added if absent, and items left with an older stamp are removed. When
        /// the working position is neither Front nor Rear, the axes are swapped, so a 16 x 8 array
        /// is matched against 8 x 16 sizes. The list is repainted through ComboBox's non-public
        /// RefreshItems.
        /// </summary>
        private void RefreshMovieList()
        {
            DateTime dtTag = DateTime.Now;

            // Anzahl in X und Y ermitteln
            int width;
            int height;

            if (Program.VirtualDevice.PinArray.WorkingPosition == Position.Front || Program.VirtualDevice.PinArray.WorkingPosition == Position.Rear)
            {
                width = Program.VirtualDevice.PinArray.CountX;
                height = Program.VirtualDevice.PinArray.CountY;
            }
            else
            {
                width = Program.VirtualDevice.PinArray.CountY;
                height = Program.VirtualDevice.PinArray.CountX;
            }

            // Liste zusammenstellen
            foreach (PinSize ps in Program.VirtualDevice.PinPlayer.Sizes)
            {
                if (ps.Width == width && ps.Height == height)
                {
                    // Hinzufügen/Timestamp setzen
                    foreach (PinMovie pm in ps.Movies)
                    {
                        // Reuses the existing item for the same movie, so one movie listed in
                        // several matching sizes still appears once.
                        PinMovieComboBoxItem item = FindItem(this.cboPinPlayerMovie, pm);
                        if (item == null)
                        {
                            item = new PinMovieComboBoxItem(pm);
                            this.cboPinPlayerMovie.Items.Add(item);
                        }
                        item.Timestamp = dtTag;
                    }
                }
            }

            // Obsolete löschen
            for (int i = this.cboPinPlayerMovie.Items.Count - 1; i >= 0; i--)
            {
                PinMovieComboBoxItem item = (PinMovieComboBoxItem)this.cboPinPlayerMovie.Items[i];
                // Every item kept in this pass carries exactly dtTag, so only items from earlier
                // passes compare older. Walking backwards keeps RemoveAt from shifting indices not
                // yet visited.
                if (item.Timestamp < dtTag)
                {
                    this.cboPinPlayerMovie.Items.RemoveAt(i);
                }
            }

            // SelectedIndex setzen, falls er -1 ist und es ist brauchbar (mindestens 1 Eintrag)
            if (this.cboPinPlayerMovie.Items.Count > 0)
            {
                // When nothing is selected, for example after the selected movie was removed
                // above, the first entry is chosen. That fires
                // cboPinPlayerMovie_SelectedIndexChanged and sets the player's movie.
                if (this.cboPinPlayerMovie.SelectedIndex == -1)
                {
                    this.cboPinPlayerMovie.SelectedItem = this.cboPinPlayerMovie.Items[0];
                }
            }

            // force repaint
            typeof(System.Windows.Forms.ComboBox).InvokeMember("RefreshItems", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.InvokeMethod, null, this.cboPinPlayerMovie, new object[] { });
        }

        /// <summary>
        /// Linear search comparing each item's Movie to the given movie with ==; returns null when
        /// none matches. The cast in the foreach expects the list to hold only PinMovieComboBoxItem
        /// entries.
        /// </summary>
        private PinMovieComboBoxItem FindItem(System.Windows.Forms.ComboBox cbo, PinMovie movie)
        {
            foreach (PinMovieComboBoxItem item in cbo.Items)
            {
                if (item.Movie == movie)
                    return item;
            }

            return null;
        }

        private void txtText_TextChanged(object sender, EventArgs e)
        {
            // Every edit sends the whole text, not just the change, and flushes right away.
            Program.VirtualDevice.Text = this.txtText.Text;
            Program.VirtualDevice.Flush();
        }

        private void btnAllOn_Click(object sender, EventArgs e)
        {
            // The pin change only updates PinArray; it is followed by Flush, as the other
            // display-changing handlers here are.
            Program.VirtualDevice.PinArray.SetAllPins(true);
            Program.VirtualDevice.Flush();
        }

        private void btnAllOff_Click(object sender, EventArgs e)
        {
            Program.VirtualDevice.PinArray.SetAllPins(false);
            Program.VirtualDevice.Flush();
        }

        private void cboPWMValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Program.VirtualDevice == null)
                return;

            Program.VirtualDevice.PWMValue = this.cboPWMValue.SelectedIndex;
            Program.VirtualDevice.Flush();
            // Persisting the index lets the constructor restore it, within the 1..7 check, next
            // time.
            ConfigOLD.PWMValue = this.cboPWMValue.SelectedIndex;
        }

        private void cboPinPlayerMovie_SelectedIndexChanged(object sender, EventArgs e)
        {
            PinMovieComboBoxItem item = (PinMovieComboBoxItem)this.cboPinPlayerMovie.SelectedItem;
            if (item != null)
            {
                // A null selection, such as when the list is empty, leaves the player's movie
                // unchanged.
                Program.VirtualDevice.PinPlayer.Movie = item.Movie;
            }
        }

        private void cboPinPlayerInterval_SelectedIndexChanged(object sender, EventArgs e)
        {
            Program.VirtualDevice.PinPlayer.Interval = this.cboPinPlayerInterval.SelectedIndex;
        }

        private void cboPinPlayerMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the index back through the enum values. Any other index, including -1, throws
            // NotImplementedException.
            if (this.cboPinPlayerMode.SelectedIndex == (int)PinPlayerMode.Up)
                Program.VirtualDevice.PinPlayer.Mode = PinPlayerMode.Up;
            else if (this.cboPinPlayerMode.SelectedIndex == (int)PinPlayerMode.Down)
                Program.VirtualDevice.PinPlayer.Mode = PinPlayerMode.Down;
            else if (this.cboPinPlayerMode.SelectedIndex == (int)PinPlayerMode.UpDown)
                Program.VirtualDevice.PinPlayer.Mode = PinPlayerMode.UpDown;
            else if (this.cboPinPlayerMode.SelectedIndex == (int)PinPlayerMode.Random)
                Program.VirtualDevice.PinPlayer.Mode = PinPlayerMode.Random;
            else
                throw new NotImplementedException();
        }

        private void btnPinMovieDesigner_Click(object sender, EventArgs e)
        {
            if (_frmPinMovieConfigurator == null)
            {
                _frmPinMovieConfigurator = new PinMovieConfigurator(Program.VirtualDevice.PinPlayer.Sizes);
            }

            // PinCount is refreshed on every click with the same axis swap as RefreshMovieList, so
            // the configurator edits the size the movie list matches.
            if (Program.VirtualDevice.PinArray.WorkingPosition == Position.Front || Program.VirtualDevice.PinArray.WorkingPosition == Position.Rear)
            {
                _frmPinMovieConfigurator.PinCount = new Size(Program.VirtualDevice.PinArray.CountX, Program.VirtualDevice.PinArray.CountY);
            }
            else
            {
                _frmPinMovieConfigurator.PinCount = new Size(Program.VirtualDevice.PinArray.CountY, Program.VirtualDevice.PinArray.CountX);
            }

            // BringToFront is used only when the form is already visible; otherwise ShowDialog
            // opens it modally, owned by this control.
            if (_frmPinMovieConfigurator.Visible)
            {
                _frmPinMovieConfigurator.BringToFront();
            }
            else
            {
                _frmPinMovieConfigurator.ShowDialog(this);
            }
        }

        private void btnPinPlayerTrigger_Click(object sender, EventArgs e)
        {
            Program.VirtualDevice.PinPlayer.Trigger();
        }

        private void chkPinPlayerEnabled_CheckedChanged(object sender, EventArgs e)
        {
            Program.VirtualDevice.PinPlayer.Enabled = this.chkPinPlayerEnabled.Checked;
        }

        private void chkPinPlayerBeep_CheckedChanged(object sender, EventArgs e)
        {
            Program.VirtualDevice.PinPlayer.Beep = this.chkPinPlayerBeep.Checked;
        }

        private void chkShowDateTime_CheckedChanged(object sender, EventArgs e)
        {
            // Only persists the setting. Timer_Tick reads the checkbox itself on each tick to
            // decide whether to draw the clock.
            ConfigOLD.ShowDateTime = this.chkShowDateTime.Checked;
        }
    }
}
