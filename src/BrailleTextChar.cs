using Ralnetec.ZALBEVIO.UIA;

namespace Ralnetec.ZALBEVIO
{
    /// <summary>
    /// One character cell of a <see cref="BrailleText"/>: its text, its screen rectangle and its
    /// state.
    /// </summary>
    public class BrailleTextChar
    {
        public readonly int X;
        public readonly int Y;
        public char Text;
        public RECT Rect;
        public bool IsCaret;
        public bool IsSelected;
        public bool IsMouseOver;

        public BrailleTextChar(int x, int y)
        {
            X = x;
            Y = y;
        }
    }
}
