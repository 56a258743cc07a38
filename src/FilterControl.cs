using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ralnetec.ZALBEVIO
{
    /// <summary>
    /// Edits one live colour filter of the screen capture: Active, Anchor and the band V1..V2,
    /// shown as a bar under the colour strip. Refresh takes over changes made elsewhere (config
    /// menu, shortcut keys, settings file); the captions follow Language.ChangeControls.
    /// </summary>
    public class FilterControl : UserControl
    {
        protected static readonly string[,] _names = { { "Gray", "Grau", "Gris" }, { "Red", "Rot", "Rojo" }, { "Green", "Grün", "Verde" }, { "Blue", "Blau", "Azul" } };

        protected Filter _filter;
        protected CheckBox chkActive;
        protected CheckBox chkAnchor;
        protected NumericUpDown numV1;
        protected NumericUpDown numV2;
        protected ColorControl colorControl;

        public FilterControl()
        {
            DoubleBuffered = true;
            chkActive = new CheckBox() { Location = new Point(0, 0), Size = new Size(110, 22) };
            chkAnchor = new CheckBox() { Location = new Point(110, 0), Size = new Size(110, 22), Text = "Anchor" };
            Language.InitControl(chkAnchor, "Anker", "Ancla");
            numV1 = new NumericUpDown() { Location = new Point(230, 0), Size = new Size(55, 22), Maximum = 255 };
            numV2 = new NumericUpDown() { Location = new Point(290, 0), Size = new Size(55, 22), Maximum = 255 };
            colorControl = new ColorControl() { Location = new Point(0, 26) };
            chkActive.CheckedChanged += delegate { if (_filter != null) _filter.Active = chkActive.Checked; };
            chkAnchor.CheckedChanged += delegate { if (_filter != null) _filter.Anchor = chkAnchor.Checked; };
            numV1.ValueChanged += delegate { if (_filter != null) _filter.V1 = (int)numV1.Value; };
            numV2.ValueChanged += delegate { if (_filter != null) _filter.V2 = (int)numV2.Value; };
            Controls.AddRange(new Control[] { chkActive, chkAnchor, numV1, numV2, colorControl });
            Size = new Size(400, 45);
        }

        public ColorType ColorType
        {
            get { return colorControl.ColorType; }
            set
            {
                colorControl.ColorType = value;
                colorControl.Invalidate();
                chkActive.Text = _names[(int)value, 0];
                Language.InitControl(chkActive, _names[(int)value, 1], _names[(int)value, 2]);
            }
        }

        public Filter Filter
        {
            get { return _filter; }
            set
            {
                _filter = value;
                Refresh();
            }
        }

        public override void Refresh()
        {
            if (_filter != null)
            {
                Program.RefreshControl(chkActive, _filter.Active);
                Program.RefreshControl(chkAnchor, _filter.Anchor);
                // A box the user is typing in is left alone: reading its Value commits the half-typed text.
                if (!numV1.ContainsFocus && numV1.Value != _filter.V1) numV1.Value = _filter.V1;
                if (!numV2.ContainsFocus && numV2.Value != _filter.V2) numV2.Value = _filter.V2;
                AccessibleName = string.Format("Filter {0} {1}-{2}", ColorType, _filter.V1, _filter.V2);
            }
            Invalidate();
        }

        /// <summary>
        /// The band V1..V2 as a bar under the colour strip; one pixel per value.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_filter != null)
            {
                Brush brush = _filter.Active ? Brushes.Black : Brushes.Gray;
                e.Graphics.FillRectangle(brush, colorControl.Left + _filter.V1, colorControl.Bottom + 2, _filter.V2 - _filter.V1 + 1, 6);
            }
        }
    }
}
