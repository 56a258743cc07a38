using System;
using System.Windows.Forms;

namespace Ralnetec.ZALBEVIO
{
    /// <summary>
    /// Group box with one radio button per <see cref="Position"/>, laid out like the sides of the
    /// device (rear on top, front at the bottom).
    /// </summary>
    public class PositionControl : GroupBox
    {
        protected RadioButton[] _options = new RadioButton[4];
        protected Position _value = Position.Front;

        public event EventHandler ValueChanged;

        public PositionControl()
        {
            // Index = value of the Position: Front, Right, Rear, Left.
            int[,] xy = { { 35, 66 }, { 65, 42 }, { 35, 18 }, { 5, 42 } };
            for (int i = 0; i < 4; i++)
            {
                RadioButton opt = new RadioButton();
                opt.Text = ((Position)i).ToString();
                opt.Tag = (Position)i;
                opt.AutoSize = true;
                opt.Location = new System.Drawing.Point(xy[i, 0], xy[i, 1]);
                opt.Checked = i == 0;
                opt.CheckedChanged += new EventHandler(opt_CheckedChanged);
                _options[i] = opt;
                Controls.Add(opt);
            }
        }

        /// <summary>
        /// Gets/sets the chosen <see cref="Position"/>. A new value raises <see cref="ValueChanged"/>.
        /// </summary>
        public Position Value
        {
            get { return _value; }
            set
            {
                if (value == _value) return;
                _value = value;
                _options[(int)value].Checked = true;
                OnValueChanged(EventArgs.Empty);
            }
        }

        private void opt_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton opt = (RadioButton)sender;
            if (opt.Checked) Value = (Position)opt.Tag;
        }

        protected virtual void OnValueChanged(EventArgs e)
        {
            if (ValueChanged != null) ValueChanged(this, e);
        }
    }
}
