/*
 * Links a settings page to the shared Program.VirtualDevice in both directions. Control events
 * write each change (braille encoding, colours, text alpha, key-name display, working and view
 * positions) into the device or Program, and Timer_Tick, called from outside, copies the current
 * values back into the controls while the page is visible. The constructor fills in translated
 * texts, the two-entry encoding list and the starting positions. The view position only moves
 * freely while the "separately" box is checked; otherwise it follows the working position.
 */
namespace Ralnetec.ZALBEVIO
{
    using System.Windows.Forms;

    public partial class PageView : UserControl
    {

        /// <summary>
        /// Created on the first link click and kept, so later clicks reuse the same dialog.
        /// </summary>
        protected BrailleEncodingDialog frmBrailleEncodingDialog;

        public PageView()
        {
            InitializeComponent();

            // When this returns true, the constructor stops after building the controls: no
            // translations, encoding entries or device positions are loaded.
            if (Program.IsVisualStudio()) return;

            //Language
            Language.InitControl(lnkBrailleEncoding, "Braille-Übersetzung:", "Traducción de braille:");
            Language.InitControl(gbWorkingPosition, "Arbeitsposition:", "Posición de trabajo:");
            Language.InitControl(gbViewPosition, "Ansicht:", "Vista:");
            Language.InitControl(chkUseViewPositionSeparately, "Ansicht separat benutzen", "Usar vista por separado");
            Language.InitControl(lblColorDevice, "Gerät:", "Dispositivo");
            Language.InitControl(lblColorPin, "Stift (normal/gesetzt):", "Pin (normal / establecido)");
            Language.InitControl(lblColorKey, "Taste (normal/gedrückt):", "Botón (normal / deprimido)");
            Language.InitControl(lblColorText, "Brailletext:", "Texto en Braille");
            Language.InitControl(lblColorTouch, "Berührungen:", "Toques");
            Language.InitControl(chkShowMouseOverKeyText, "Name der Taste anzeigen, wenn die Maus darüber ist", "Muestra el nombre del botón cuando el mouse está sobre él");

            // Replaces the designer's three placeholder items with two entries whose indexes 0 and
            // 1 are the values stored in Program.BrailleEncoding, so their order matters.
            cboBrailleEncoding.Items.Clear();
            cboBrailleEncoding.Items.Add("German 8-Dot-Computerbraille");
            cboBrailleEncoding.Items.Add("American 8-Dot-Computerbraille");
            Language.InitControl(this.cboBrailleEncoding.Items, 0, "Deutsches 8-Punkt-Computerbraille", "Braille de computadora alemán de 8 puntos");
            Language.InitControl(this.cboBrailleEncoding.Items, 1, "Amerikanisches 8-Punkt-Computerbraille", "Braille de computadora estadounidense de 8 puntos");

            //Position
            gbWorkingPosition.Value = Program.VirtualDevice.WorkingPosition;
            gbViewPosition.Value = Program.VirtualDevice.ViewPosition;
            // Assigning Checked its current value raises no CheckedChanged, so the handler is
            // called directly to apply the enabled state and the view value. The handler ignores
            // sender and e, so null is accepted.
            if (chkUseViewPositionSeparately.Checked == Program.VirtualDevice.UseViewPositionSeparately)
            {
                // -> Event
                chkUseViewPositionSeparately_CheckedChanged(null, null);
            }
            else
            {
                chkUseViewPositionSeparately.Checked = Program.VirtualDevice.UseViewPositionSeparately;
            }

        }

        private void PageView_Load(object sender, System.EventArgs e)
        {
        }


        /// <summary>
        /// Each comparison assigns only on a real difference, so a change event fires only when the
        /// device value differs. Its handler then writes that same value back.
        /// </summary>
        public void Timer_Tick()
        {
            if (!Visible) return;

            //Braille Settings
            if (chkShowMouseOverKeyText.Checked != Program.VirtualDevice.ShowMouseOverKeyText) chkShowMouseOverKeyText.Checked = Program.VirtualDevice.ShowMouseOverKeyText;
            // Program.BrailleEncoding is used directly as the list index, matching the two entries
            // added in the constructor.
            if (cboBrailleEncoding.SelectedIndex != Program.BrailleEncoding) cboBrailleEncoding.SelectedIndex = Program.BrailleEncoding;

            Program.RefreshControl(cboColorDevice, Program.VirtualDevice.ColorDevice);
            Program.RefreshControl(cboColorPin0, Program.VirtualDevice.ColorPin0);
            Program.RefreshControl(cboColorPin1, Program.VirtualDevice.ColorPin1);
            Program.RefreshControl(cboColorKey0, Program.VirtualDevice.ColorKey0);
            Program.RefreshControl(cboColorKey1, Program.VirtualDevice.ColorKey1);
            Program.RefreshControl(cboColorText, Program.VirtualDevice.ColorText);
            Program.RefreshControl(cboColorTouch, Program.VirtualDevice.ColorTouch);
            if (sldTextAlpha.Value != Program.VirtualDevice.TextAlpha) sldTextAlpha.Value = Program.VirtualDevice.TextAlpha;
            // Positions, as restored from VirtualDeviceControl.dat after the page was made.
            if (chkUseViewPositionSeparately.Checked != Program.VirtualDevice.UseViewPositionSeparately) chkUseViewPositionSeparately.Checked = Program.VirtualDevice.UseViewPositionSeparately;
            gbWorkingPosition.Value = Program.VirtualDevice.WorkingPosition;
            gbViewPosition.Value = Program.VirtualDevice.ViewPosition;

        }

        private void lblBrailleEncoding_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The first click creates the dialog, and Show(this) makes this page's form its owner.
            // Later clicks only bring the visible dialog forward.
            if (frmBrailleEncodingDialog == null)
            {
                frmBrailleEncodingDialog = new BrailleEncodingDialog();
            }

            //Beim ersten mal
            if (!frmBrailleEncodingDialog.Visible)
            {
                frmBrailleEncodingDialog.Show(this);
            }
            //Bei jedem weiteren mal
            else
            {
                frmBrailleEncodingDialog.BringToFront();
            }

        }

        private void cboBrailleEncoding_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Only indexes 0 and 1 are copied. With no selection (-1), Program.BrailleEncoding
            // keeps its old value.
            if (cboBrailleEncoding.SelectedIndex == 0) Program.BrailleEncoding = 0;
            else if (cboBrailleEncoding.SelectedIndex == 1) Program.BrailleEncoding = 1;
        }

        /// <summary>
        /// When unchecked, the view box is disabled and set to the working position, so both
        /// positions agree until the box is checked again.
        /// </summary>
        private void chkUseViewPositionSeparately_CheckedChanged(object sender, System.EventArgs e)
        {
            Program.VirtualDevice.UseViewPositionSeparately = chkUseViewPositionSeparately.Checked;
            if (chkUseViewPositionSeparately.Checked == true)
            {
                gbViewPosition.Enabled = true;
            }
            else
            {
                gbViewPosition.Enabled = false;
                gbViewPosition.Value = gbWorkingPosition.Value;
            }
        }

        private void gbWorkingPosition_ValueChanged(object sender, System.EventArgs e)
        {
            // The view box is updated before SetWorkingPosition, so while the positions are linked
            // the view follows every working-position change.
            if (chkUseViewPositionSeparately.Checked == false) gbViewPosition.Value = gbWorkingPosition.Value;
            Program.VirtualDevice.SetWorkingPosition(gbWorkingPosition.Value);
        }

        private void gbViewPosition_ValueChanged(object sender, System.EventArgs e)
        {
            Program.VirtualDevice.ViewPosition = gbViewPosition.Value;
        }

        /// <summary>
        /// All seven colour boxes share this handler. The sender picks the VirtualDevice property
        /// to write, an unknown sender breaks into an attached debugger, and Invalidate runs after
        /// each change.
        /// </summary>
        private void cboColor_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (Program.VirtualDevice == null) return;

            if (sender == cboColorDevice) Program.VirtualDevice.ColorDevice = cboColorDevice.SelectedItem;
            else if (sender == cboColorPin0) Program.VirtualDevice.ColorPin0 = cboColorPin0.SelectedItem;
            else if (sender == cboColorPin1) Program.VirtualDevice.ColorPin1 = cboColorPin1.SelectedItem;
            else if (sender == cboColorKey0) Program.VirtualDevice.ColorKey0 = cboColorKey0.SelectedItem;
            else if (sender == cboColorKey1) Program.VirtualDevice.ColorKey1 = cboColorKey1.SelectedItem;
            else if (sender == cboColorText) Program.VirtualDevice.ColorText = cboColorText.SelectedItem;
            else if (sender == cboColorTouch) Program.VirtualDevice.ColorTouch = cboColorTouch.SelectedItem;
            else System.Diagnostics.Debugger.Break();
            Program.VirtualDevice.Invalidate();
        }

        /// <summary>
        /// The designer range is 0 to 255, starting at 100. Unlike the colour handler, there is no
        /// null check on VirtualDevice here.
        /// </summary>
        private void sldTextAlpha_ValueChanged(object sender, System.EventArgs e)
        {
            Program.VirtualDevice.TextAlpha = sldTextAlpha.Value;
            Program.VirtualDevice.Invalidate();
        }

        private void chkShowMouseOverKeyText_CheckedChanged(object sender, System.EventArgs e)
        {
            Program.VirtualDevice.ShowMouseOverKeyText = chkShowMouseOverKeyText.Checked;
        }

    }
}
