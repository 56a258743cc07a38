/*
 * Mirrors the Win32 RECT layout for interop, with edges in the order left, top, right, bottom, and
 * converts implicitly to and from System.Drawing.Rectangle.
 */
using System.Drawing;
using System.Runtime.InteropServices;

namespace Ralnetec.ZALBEVIO.UIA
{
    [StructLayout(LayoutKind.Sequential)]
    public struct RECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
        public static implicit operator Rectangle(RECT rect)
        {
            return Rectangle.FromLTRB(rect.left, rect.top, rect.right, rect.bottom);
        }
        public static implicit operator RECT(Rectangle rectangle)
        {
            return new RECT() { left = rectangle.Left, top = rectangle.Top, right = rectangle.Right, bottom = rectangle.Bottom };
        }
        public override string ToString()
        {
            // Prints the position, then the size: left 10, top 20, right 110, bottom 70 gives
            // "10,20 100x50".
            return string.Format("{0},{1} {2}x{3}", left, top, right - left, bottom - top);
        }
    }
}
