/*
 * Shows a modal list of every model in DeviceType.DeviceTypes and applies the chosen one to a
 * virtual device. The static Show builds the dialog, preselects the device's current model, runs
 * it, and assigns the selection back only when it closes with OK and an item is selected. The list
 * holds the DeviceType objects themselves and only their displayed text is swapped for the
 * description.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ralnetec.ZALBEVIO
{
    /// <summary>
    /// Lists every <see cref="DeviceType"/> with its description. OK shows the chosen model on
    /// the virtual device.
    /// </summary>
    public class DeviceTypeCollectionDialog : Form
    {
        protected ListBox lst;
        protected Button btnOK;
        protected Button btnCancel;

        public DeviceTypeCollectionDialog()
        {
            lst = new ListBox();
            lst.Dock = DockStyle.Fill;
            lst.IntegralHeight = false;
            lst.Font = new Font(FontFamily.GenericMonospace, 9f);
            // The items are the DeviceType objects, so SelectedItem can be set from and cast back
            // to device.DeviceType.
            foreach (DeviceType deviceType in DeviceType.DeviceTypes)
            {
                lst.Items.Add(deviceType);
            }
            // Format changes only the shown text; the item itself stays the DeviceType.
            lst.Format += delegate (object sender, ListControlConvertEventArgs e) { e.Value = ((DeviceType)e.ListItem).Description; };
            // A double-click closes the modal dialog with OK, just like the OK button.
            lst.DoubleClick += delegate { DialogResult = DialogResult.OK; };

            btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Dock = DockStyle.Right;
            btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Dock = DockStyle.Right;
            Panel pnl = new Panel();
            pnl.Dock = DockStyle.Bottom;
            pnl.Height = 28;
            pnl.Controls.Add(btnOK);
            pnl.Controls.Add(btnCancel);

            Controls.Add(lst);
            // The list is added before the panel, so the panel docks first at the bottom and the
            // list fills what is left.
            Controls.Add(pnl);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Text = "Device types";
            ClientSize = new Size(640, 480);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            Language.InitControl(this, "Gerätetypen", "Tipos de dispositivos");
            Language.InitControl(btnCancel, "Abbrechen", "Cancelar");
        }

        /// <summary>
        /// Shows the list with the device's model selected and sets the chosen one.
        /// </summary>
        public static void Show(VirtualDeviceControl device)
        {
            using (DeviceTypeCollectionDialog dlg = new DeviceTypeCollectionDialog())
            {
                dlg.lst.SelectedItem = device.DeviceType;
                // OK with nothing selected leaves the device's model unchanged.
                if (dlg.ShowDialog() == DialogResult.OK && dlg.lst.SelectedItem != null)
                {
                    device.DeviceType = (DeviceType)dlg.lst.SelectedItem;
                }
            }
        }
    }
}
