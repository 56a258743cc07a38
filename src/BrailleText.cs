/*
 * Holds a fixed 128 by 128 grid of BrailleTextChar cells plus the selection rectangles. Each cell
 * is created once with its own coordinates and then reused. CountX and CountY mark the region in
 * use; Clear resets only the cells inside it and empties SelectedRectangles.
 */
using Ralnetec.ZALBEVIO.UIA;

namespace Ralnetec.ZALBEVIO
{
    public class BrailleText
    {
        protected BrailleTextChar[,] _chars;

        public int CountX;
        public int CountY;

        public RECT[] SelectedRectangles;

        public BrailleText()
        {
            _chars = new BrailleTextChar[128, 128];
            for (int y = 0; y < 128; y++)
            {
                for (int x = 0; x < 128; x++)
                {
                    _chars[x, y] = new BrailleTextChar(x,y);
                }
            }
            SelectedRectangles = new RECT[0];
        }
        /// <summary>
        /// Indexed x first. Both coordinates must lie in 0..127, or the array access throws
        /// IndexOutOfRangeException.
        /// </summary>
        public BrailleTextChar this[int x, int y]
        {
            get { return _chars[x, y]; }
        }

        public void Clear()
        {
            SelectedRectangles = new RECT[0];
            for (int y = 0; y < CountY; y++)
            {
                for (int x = 0; x < CountX; x++)
                {
                    BrailleTextChar c = _chars[x, y];
                    c.Rect = new RECT();
                    c.Text = (char)0;
                    c.IsCaret = false;
                    c.IsSelected = false;
                    c.IsMouseOver = false;
                }
            }
        }
    }
}
