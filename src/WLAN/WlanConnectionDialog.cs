using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ralnetec.ZALBEVIO.WLAN
{
    /// <summary>
    /// Asks for the password and the automatic-connect choice of the network in wlan, stores
    /// them in it and connects to it through Program.WLANs.
    /// </summary>
    public class WlanConnectionDialog : Form
    {
        /// <summary>
        /// The network to connect to; set before ShowDialog.
        /// </summary>
        public Wlan wlan;

        protected Label lblPassword;
        protected TextBox txtPassword;
        protected CheckBox chkAutomaticConnect;
        protected Button btnConnect;
        protected Button btnCancel;

        public WlanConnectionDialog()
        {
            lblPassword = new Label { Text = "Password:", Location = new Point(12, 15), Size = new Size(90, 20) };
            txtPassword = new TextBox { Location = new Point(105, 12), Size = new Size(200, 20), UseSystemPasswordChar = true };
            chkAutomaticConnect = new CheckBox { Text = "Connect automatically", Location = new Point(105, 40), Size = new Size(200, 20) };
            btnConnect = new Button { Text = "Connect", Location = new Point(149, 72), Size = new Size(75, 23), DialogResult = DialogResult.OK };
            btnCancel = new Button { Text = "Cancel", Location = new Point(230, 72), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            btnConnect.Click += new EventHandler(btnConnect_Click);
            Controls.AddRange(new Control[] { lblPassword, txtPassword, chkAutomaticConnect, btnConnect, btnCancel });
            AcceptButton = btnConnect;
            CancelButton = btnCancel;
            ClientSize = new Size(317, 107);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;

            Language.InitControl(lblPassword, "Kennwort:", "Contraseña:");
            Language.InitControl(chkAutomaticConnect, "Automatisch verbinden", "Conectar automáticamente");
            Language.InitControl(btnConnect, "Verbinden", "Conectar");
            Language.InitControl(btnCancel, "Abbrechen", "Cancelar");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Text = wlan.Name;
            txtPassword.Text = wlan.Password;
            chkAutomaticConnect.Checked = wlan.AutomaticConnect;
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            wlan.Password = txtPassword.Text;
            wlan.AutomaticConnect = chkAutomaticConnect.Checked;
            Program.WLANs.Connect(wlan);
        }
    }
}
