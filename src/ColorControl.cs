/*
 * Draws a horizontal color ramp strip, 256 by 6 pixels by default, that fades from black to full
 * gray, red, green or blue according to ColorType. It paints double buffered and is skipped by Tab
 * navigation.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Ralnetec.ZALBEVIO
{
    public class ColorControl : Control
    {
        protected ColorType _colorType;

        public ColorControl()
        {
            _colorType = ColorType.Gray;
            DoubleBuffered = true;
            TabStop = false;
            Width = 256;
            Height = 6;
        }

        public ColorType ColorType
        {
            get { return _colorType; }
            set { _colorType = value; }
        }

        

        /// <summary>
        /// Draws one vertical line per column x from 0 to 254, with channel intensity x and the
        /// full control height. Example: column 128 in Red mode is drawn with RGB(128, 0, 0). Any
        /// other ColorType value leaves only the base painting.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;
            int h = Height;

            if (_colorType == ColorType.Gray)
            {
                for (int i = 0; i < 255; i++)
                {
                    Pen p = new Pen(Color.FromArgb(i, i, i),1);
                    g.DrawLine(p, i, 0, i, h);
                }
            }
            else if (_colorType == ColorType.Red)
            {
                for (int i = 0; i < 255; i++)
                {
                    Pen p = new Pen(Color.FromArgb(i, 0, 0), 1);
                    g.DrawLine(p, i, 0, i, h);
                }
            }
            else if (_colorType == ColorType.Green)
            {
                for (int i = 0; i < 255; i++)
                {
                    Pen p = new Pen(Color.FromArgb(0, i, 0), 1);
                    g.DrawLine(p, i, 0, i, h);
                }
            }
            else if (_colorType == ColorType.Blue)
            {
                for (int i = 0; i < 255; i++)
                {
                    Pen p = new Pen(Color.FromArgb(0, 0, i), 1);
                    g.DrawLine(p, i, 0, i, h);
                }
            }
        }
    }
}
