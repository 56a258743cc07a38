using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ralnetec.ZALBEVIO
{
    /// <summary>
    /// Shows the 8-dot table of <see cref="BrailleCharacter.All"/> for the braille encoding in
    /// use (<see cref="Program.BrailleEncoding"/>: 0 = German, 1 = US).
    /// </summary>
    public class BrailleEncodingDialog : Form
    {
        protected ListView lv;
        protected int _encoding = -1;

        public BrailleEncodingDialog()
        {
            lv = new ListView();
            lv.Dock = DockStyle.Fill;
            lv.View = View.Details;
            lv.FullRowSelect = true;
            lv.Font = new Font(FontFamily.GenericMonospace, 10f);
            lv.Columns.Add("Code", 60);
            lv.Columns.Add("Char", 50);
            lv.Columns.Add("Dots", 90);
            lv.Columns.Add("Braille", 60);
            lv.Columns.Add("Name", 200);
            Language.InitControl(lv.Columns[1], "Zeichen", "Carácter");
            Language.InitControl(lv.Columns[2], "Punkte", "Puntos");
            Language.InitControl(lv.Columns[4], "Name", "Nombre");
            Controls.Add(lv);
            Text = "Braille table";
            ClientSize = new Size(500, 600);
            ShowInTaskbar = false;
            Language.InitControl(this, "Braille-Tabelle", "Tabla braille");
        }

        /// <summary>
        /// The table is filled again whenever the window is shown or activated after the encoding
        /// changed.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            FillTable();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible) FillTable();
        }

        /// <summary>
        /// PageView keeps one instance and shows it again, so the user's close only hides it.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        protected void FillTable()
        {
            int encoding = Program.BrailleEncoding;
            if (encoding == _encoding) return;
            _encoding = encoding;

            lv.BeginUpdate();
            lv.Items.Clear();
            foreach (BrailleCharacter bc in BrailleCharacter.All)
            {
                byte pinValue = encoding == 1 ? bc.PinValueUS : bc.PinValueDE;
                ListViewItem item = new ListViewItem(string.Format("{0,3} {0:X2}", bc.Ascii));
                item.SubItems.Add(bc.Ascii < 32 ? "" : bc.CharValue.ToString());
                item.SubItems.Add(encoding == 1 ? bc.KeysValueUS : bc.KeysValueDE);
                item.SubItems.Add(((char)(0x2800 + pinValue)).ToString());
                item.SubItems.Add(encoding == 1 ? bc.NameUS : bc.NameDE);
                lv.Items.Add(item);
            }
            lv.EndUpdate();
        }
    }
}
