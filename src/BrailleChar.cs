/*
 * A WinForms control that draws eight square pins from a byte. Pin i is red when bit i of Value is
 * set and black otherwise, and it carries the white label i+1. OnResize computes every pin
 * rectangle and label position, either as a two-column grid of four rows or as a single row.
 * OnPaint only draws those cached rectangles, so any change to the layout has to go through
 * OnResize first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Ralnetec.ZALBEVIO
{
    [ToolboxBitmap(typeof(Label))]
    [Description("Braille character with pins")]
    public class BrailleChar: UserControl
    {
        /// <summary>
        /// Bit 0 drives pin 1 and bit 7 drives pin 8.
        /// </summary>
        protected byte _value;
        protected RectangleF[] _rect;
        protected PointF[] _ptText;
        /// <summary>
        /// _brush0 paints cleared pins and _brush1 paints set pins.
        /// </summary>
        protected Brush _brush0;
        protected Brush _brush1;
        protected bool _showHorizontal;
        /// <summary>
        /// Distance between pin centres; with _pinWidth at 16 this leaves a 4-pixel gap.
        /// </summary>
        protected float _pinStep;
        protected float _pinWidth;

        public BrailleChar()
        {
            _rect = new RectangleF[8];
            _ptText = new PointF[8];
            _brush0= Brushes.Black;
            _brush1 = Brushes.Red;
            _pinStep = 20f;
            _pinWidth = 16f;
            // Sized to fit the vertical layout; see the worked numbers in OnResize.
            Size = new Size(44, 86);
            Font = new Font(FontFamily.GenericMonospace, 8f);
        }
        [Description("Value of the pins")]
        [Category("Appearance")]
        public byte Value 
        {
            get { return _value; }
            set 
            { 
                _value = value;
                Invalidate();
            }
        }
        [Description("Shows the pins horizontal")]
        [Category("Appearance")]
        public bool ShowHorizontal
        {
            get { return _showHorizontal; }
            set
            {
                _showHorizontal = value;
                // Pin rectangles change only in OnResize, so it is called directly to re-lay them
                // out.
                OnResize(EventArgs.Empty);
                Invalidate();
            }
        }
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            float cx = ClientRectangle.Width / 2f;
            float cy = ClientRectangle.Height / 2f;
            // Subtracting half a pin turns each computed centre into the rectangle's top-left
            // corner.
            float offsetv = _pinWidth / 2f + 0f;
            if (_showHorizontal)
            {
                // Left of centre sit indices 6, 2, 1 and 0, and to the right 3, 4, 5 and 7; the
                // nearest centres are one step out on each side, so the middle gap is two steps.
                float x3 = cx - 1f * _pinStep - offsetv;
                float x2 = cx - 2f * _pinStep - offsetv;
                float x1 = cx - 3f * _pinStep - offsetv;
                float x0 = cx - 4f * _pinStep - offsetv;
                float x4 = cx + 1f * _pinStep - offsetv;
                float x5 = cx + 2f * _pinStep - offsetv;
                float x6 = cx + 3f * _pinStep - offsetv;
                float x7 = cx + 4f * _pinStep - offsetv;
                float y0 = cy - 0f * _pinStep - offsetv;
                _rect[0] = new RectangleF(x3, y0, _pinWidth, _pinWidth);
                _rect[3] = new RectangleF(x4, y0, _pinWidth, _pinWidth);
                _rect[1] = new RectangleF(x2, y0, _pinWidth, _pinWidth);
                _rect[4] = new RectangleF(x5, y0, _pinWidth, _pinWidth);
                _rect[2] = new RectangleF(x1, y0, _pinWidth, _pinWidth);
                _rect[5] = new RectangleF(x6, y0, _pinWidth, _pinWidth);
                _rect[6] = new RectangleF(x0, y0, _pinWidth, _pinWidth);
                _rect[7] = new RectangleF(x7, y0, _pinWidth, _pinWidth);
            }
            else
            {
                // Worked example at the default 44x86: cx 22 and cy 43 give x0 = 4, x1 = 24, y0 =
                // 5 and y3 = 65, so the 16-pixel pins fit inside the control.
                float x0 = cx - 0.5f * _pinStep - offsetv;
                float x1 = cx + 0.5f * _pinStep - offsetv;
                float y0 = cy - 1.5f * _pinStep - offsetv;
                float y1 = cy - 0.5f * _pinStep - offsetv;
                float y2 = cy + 0.5f * _pinStep - offsetv;
                float y3 = cy + 1.5f * _pinStep - offsetv;
                // The left column holds indices 0, 1, 2 and 6 and the right column 3, 4, 5 and 7,
                // top to bottom.
                _rect[0] = new RectangleF(x0, y0, _pinWidth, _pinWidth);
                _rect[3] = new RectangleF(x1, y0, _pinWidth, _pinWidth);
                _rect[1] = new RectangleF(x0, y1, _pinWidth, _pinWidth);
                _rect[4] = new RectangleF(x1, y1, _pinWidth, _pinWidth);
                _rect[2] = new RectangleF(x0, y2, _pinWidth, _pinWidth);
                _rect[5] = new RectangleF(x1, y2, _pinWidth, _pinWidth);
                _rect[6] = new RectangleF(x0, y3, _pinWidth, _pinWidth);
                _rect[7] = new RectangleF(x1, y3, _pinWidth, _pinWidth);
            }
            // Labels start 3 pixels right of and 1 pixel below each pin's top-left corner.
            SizeF sizeoffset = new SizeF(3f, 1f);
            for (int i = 0; i < 8; i++)
            {
                _ptText[i] = PointF.Add(_rect[i].Location, sizeoffset);
            }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // Each line tests one bit and fills the matching pin with the set or cleared brush.
            if ((_value & 0x01) == 0) g.FillRectangle(_brush0, _rect[0]); else g.FillRectangle(_brush1, _rect[0]);
            if ((_value & 0x02) == 0) g.FillRectangle(_brush0, _rect[1]); else g.FillRectangle(_brush1, _rect[1]);
            if ((_value & 0x04) == 0) g.FillRectangle(_brush0, _rect[2]); else g.FillRectangle(_brush1, _rect[2]);
            if ((_value & 0x08) == 0) g.FillRectangle(_brush0, _rect[3]); else g.FillRectangle(_brush1, _rect[3]);
            if ((_value & 0x10) == 0) g.FillRectangle(_brush0, _rect[4]); else g.FillRectangle(_brush1, _rect[4]);
            if ((_value & 0x20) == 0) g.FillRectangle(_brush0, _rect[5]); else g.FillRectangle(_brush1, _rect[5]);
            if ((_value & 0x40) == 0) g.FillRectangle(_brush0, _rect[6]); else g.FillRectangle(_brush1, _rect[6]);
            if ((_value & 0x80) == 0) g.FillRectangle(_brush0, _rect[7]); else g.FillRectangle(_brush1, _rect[7]);

            // Labels are drawn after every pin, so they stay on top of the fills.
            for(int i=0; i<8; i++)
            {
                g.DrawString((i+1).ToString(), Font, Brushes.White, _ptText[i]);
            }
        }
    }
}
