/*
 * Draws a WinForms grid of small toggle boxes, 80 columns by 4 rows, grouped into 40 two-column
 * cells, each with a 1-based number above and a gray strip below. The constructor sizes every
 * array and computes all geometry once, so painting and hit-testing only read the stored
 * rectangles. Hovering with no button held outlines the box under the pointer, and leaving the
 * control clears it. Releasing the left button over a box flips its state, repaints and raises
 * CheckedChanged with the box's column, row and new value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Ralnetec.ZALBEVIO.PinOscillator
{
    [ToolboxBitmap(typeof(CheckBox)),
    Description("Editor for Pins"),
    DefaultEvent("CheckedChanged")]
    public class CheckBoxArray : UserControl
    {
        /// <summary>
        /// Sentinel returned by Find when the pointer is over no box; compared by value in the
        /// mouse handlers.
        /// </summary>
        private readonly Point INVALID_POINT = new Point(-1, -1);

        /// <summary>
        /// Indexed [column, row]; true means the box is drawn filled.
        /// </summary>
        protected bool[,] _pins;
        protected Int32 _cellCountX;
        protected Int32 _cellCountY;
        protected Int32 _pinCountX;
        protected Int32 _pinCountY;
        protected Rectangle[,] _rBlack;
        protected Rectangle[,] _rWhite;
        protected Rectangle[,] _rRed;
        protected PointF[] _ptLabel;
        protected PointF[] _ptButtonText;
        protected Rectangle[] _rButton;
        /// <summary>
        /// Per-box border brush, swapped by the hover logic, so each box can be outlined
        /// independently.
        /// </summary>
        protected Brush[,] _brBlack;

        public CheckBoxArray()
        {
            _cellCountX = 40;
            _cellCountY = 1;
            // Each cell holds two columns and each cell row holds four box rows, giving an 80 by 4
            // grid with the defaults.
            _pinCountX= _cellCountX * 2;
            _pinCountY= _cellCountY * 4;
            _pins = new bool[_pinCountX, _pinCountY];
            _rBlack= new Rectangle[_pinCountX, _pinCountY];
            _rWhite= new Rectangle[_pinCountX, _pinCountY];
            _rRed= new Rectangle[_pinCountX, _pinCountY];
            _brBlack= new Brush[_pinCountX, _pinCountY];
            _ptLabel = new PointF[_cellCountX];
            _rButton = new Rectangle[_cellCountX];
            _ptButtonText = new PointF[_cellCountX];

            DoubleBuffered = true;
            // Geometry depends only on the counts and the Font at construction, so later size or
            // font changes do not move the boxes.
            CalculateRectangles();
        }

        /// <summary>
        /// Calculates the 2D array that stores each checkbox's position
        /// </summary>
        private void CalculateRectangles()
        {
            var x = 0;
            var y = 0;
            var size = 12; // checkbox box size
            var width = size + 6; // spacing between the checkboxes
            // With size 12, a column step is 18 px and a cell spans 30 px, so cell i runs from x =
            // i*36 to i*36+30.
            var cellWidth = width + size;
            var labelHeight = 0;
            SizeF sz;
            String txt;

            Graphics g = Graphics.FromHwnd(Handle);

            for (var i = 0; i < _cellCountX; ++i)
            {
                txt = $"{i + 1}";
                sz = g.MeasureString(txt, Font);
                // Centres the number over its cell, e.g. text 7 px wide gives x = i*36 + 11.
                x = i * 2 * width + (int) ((cellWidth - sz.Width) / 2.0f);
                _ptLabel[i] = new PointF(x, labelHeight);
            }
            labelHeight += 20;

            for (var i = 0; i < _pinCountX; ++i)
            {
                x = i * width;
                for (var k = 0; k < _pinCountY; ++k)
                {
                    // Rows land at y = 20, 38, 56 and 74, leaving a 6 px gap that Find treats as
                    // empty.
                    y = labelHeight + k * width;               
                    _rBlack[i, k] = new Rectangle(x, y, size, size);
                    // The inner rectangle is inset 1 px, so filling it over the border rectangle
                    // leaves a 1 px outline in the border brush.
                    _rWhite[i, k] = new Rectangle(x + 1, y + 1, size - 2, size - 2);
                    _rRed[i, k] = new Rectangle(x + 3, y + 3, size - 6, size - 6);
                    _brBlack[i, k] = Brushes.Black;
                }
            }
            // The strip row starts below the four box rows, at y = 92.
            labelHeight += 4 * width;

            txt = "INV";
            sz = g.MeasureString(txt, Font);
            for (var i = 0; i < _cellCountX; ++i)
            {
                x = i * 2 * width + (int)((cellWidth - sz.Width) / 2.0f);
                _ptButtonText[i] = new PointF(x, labelHeight);
                x = i * 2 * width;
                _rButton[i]= new Rectangle(x, labelHeight, cellWidth, 23);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;

            for (var i = 0; i < _cellCountX; ++i)
            {
                String txt = $"{i + 1}";
                g.DrawString(txt, Font, new SolidBrush(ForeColor), _ptLabel[i]);
            }

            var brush_white = new SolidBrush(Color.White);
            var brush_red = new SolidBrush(Color.Black);

            for (var i = 0; i < _pinCountX; ++i)
            {
                for (var k = 0; k < _pinCountY; ++k)
                {                    
                    // Border, then inner fill, then the mark; the later fill covers the earlier
                    // one, so this order is what makes the outline and the mark visible.
                    g.FillRectangle(_brBlack[i, k], _rBlack[i, k]);
                    g.FillRectangle(brush_white, _rWhite[i, k]);
                    if (_pins[i, k])
                    {
                        g.FillRectangle(brush_red, _rRed[i, k]);
                    }
                }
            }

            for (var i = 0; i < _cellCountX; ++i)
            {
                g.FillRectangle(Brushes.LightGray, _rButton[i]);
            }

        }

        /// <summary>
        /// 2D Array that stores the checkbox status
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool[,] Pins
        {
            get => _pins;
            set => _pins = value;
        }

        /// <summary>
        /// Indexes [column, row]; out-of-range indices throw, and setting repaints but does not
        /// raise CheckedChanged.
        /// </summary>
        public Boolean this[int x, int y]
        {
            get => _pins[x, y];
            set
            {
                _pins[x, y] = value;
                Invalidate();
            }
        }
        public Boolean this[Point pt]
        {
            get => _pins[pt.X, pt.Y];
            set
            {
                _pins[pt.X, pt.Y] = value;
                Invalidate();
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            // Toggling happens on release, not on press, and only for the left button.
            if (e.Button != MouseButtons.Left) return;

            Point pt = Find(e.Location);
            if (pt == INVALID_POINT) return;

            Boolean check = !_pins[pt.X, pt.Y];

            _pins[pt.X, pt.Y] = check;
            Invalidate();
            // Raised after the state is stored, so handlers reading the indexer see the new value.
            OnCheckedChanged(new PointEventArgs(pt, check));
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            for (var i = 0; i < _pinCountX; ++i)
            {
                for (var k = 0; k < _pinCountY; ++k)
                {
                    _brBlack[i, k] = Brushes.Black;
                }
            }
            Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            Point pt;

            // Hover outlining runs only while no button is held, and every move clears all borders
            // first so at most one box is outlined.
            if (e.Button == MouseButtons.None)
            {
                pt = Find(e.Location);

                for (var i = 0; i < _pinCountX; ++i)
                {
                    for (var k = 0; k < _pinCountY; ++k)
                    {
                        _brBlack[i, k] = Brushes.Black;
                    }
                }


                if (pt == INVALID_POINT)
                {
                }
                else
                {
                    _brBlack[pt.X, pt.Y] = Brushes.BlueViolet;
                }

                Invalidate();
            };
        }

        /// <summary>
        /// Tests the outer rectangles column by column and returns the first hit; gaps and the
        /// label and strip areas give INVALID_POINT.
        /// </summary>
        private Point Find(Point pt)
        {
            for (var i = 0; i < _pinCountX; ++i)
            {
                for (var k = 0; k < _pinCountY; ++k)
                {
                    if (_rBlack[i, k].Contains(pt))
                    {
                        return new Point(i, k);
                    }
                }
            }

            return INVALID_POINT;
        }


        public event PointEventHandler CheckedChanged = null;
        /// <summary>
        /// Raised only by a mouse toggle; the null check makes it a no-op when nothing is
        /// subscribed.
        /// </summary>
        protected virtual void OnCheckedChanged(PointEventArgs e)
        {
            if (CheckedChanged != null)
            {
                CheckedChanged(this, e);
            }
        }
    }
}
