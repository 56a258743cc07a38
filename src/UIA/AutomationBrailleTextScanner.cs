/*
 * Mirrors UI Automation text onto a virtual braille device. A background action thread polls while
 * screen capture is active in braille-text mode. Each pass takes the scanner's current element and
 * its text pattern, and records the selection's bounding rectangles. It then finds the visible
 * text range whose rectangle contains the capture position and walks characters from that range's
 * start to fill the braille text grid, drawing each cell into the main pin area. When no such
 * range is found, the pins and text are cleared; the static helpers convert bounding-rectangle
 * safe arrays into RECT values.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Threading;
using System.Runtime.InteropServices;
using System.Drawing;
using Ralnetec.ZALBEVIO.Automation.ScreenCapture;

namespace Ralnetec.ZALBEVIO.UIA
{
    /// <summary>
    /// Polling starts in the constructor and the thread loop has no exit, so one instance keeps
    /// scanning for the life of the process.
    /// </summary>
    public class AutomationBrailleTextScanner
    {
        /// <summary>
        /// Supplies both the element to read (ele) and the screen-capture state: active flag, mode,
        /// capture position and mouse position.
        /// </summary>
        protected AutomationElementScanner _scanner;
        protected ActionThread _thread;

        public bool ShowCursor;
        public bool ShowCursorVisible;
        public int ShowCursorVisibleTogglePrescaler;

        public AutomationBrailleTextScanner(AutomationElementScanner scanner)
        {
            _scanner = scanner;
            // The thread is started at once, so Thread_Event can run before the caller has
            // finished setting anything else up.
            _thread = new ActionThread(Thread_Event, "UIA Automation BrailleText Scanner");
            _thread.Start();
        }

        protected void Thread_Event()
        {
            // Each iteration has its own try block, so an exception from a COM call is printed and
            // the next pass retries instead of ending the thread.
            while (true)
            {
                try
                {   
                    if (_scanner.ScreenCapture.Active && _scanner.ScreenCapture.Mode == ScreenCaptureMode.BrailleText)
                    {
                        // A false result covers no element, no text pattern, or a capture point
                        // outside every visible range; blanking the pins and text then keeps stale
                        // content from staying on the device.
                        if (!ScanBrailleText())
                        {
                            Program.VirtualDevice.PinAreaMain.SetAllPins(false);
                            Program.VirtualDevice.BrailleText.Clear();
                        }
                        // Flushed on every active pass, whether the grid was filled or cleared.
                        Program.VirtualDevice.Flush();

                        // Polls every 5 ms in braille-text mode and every 200 ms otherwise.
                        Thread.Sleep(5);
                    }
                    else
                        Thread.Sleep(200);
                }
                catch (Exception ex)
                {
                    Debug.Print(ex.Message);
                }
            }
        }

        /// <summary>
        /// Returns true only after every grid cell has been written from a visible range that
        /// contains the capture position.
        /// </summary>
        protected bool ScanBrailleText()
        {
            IUIAutomationElement e = _scanner.ele;
            if (e == null)
                return false;

            IntPtr pointer;
            // A nonzero HRESULT means the element did not supply a text pattern.
            if (e.GetCurrentPattern(PATTERNID.UIA_TextPatternId, out pointer) != 0)
                return false;
            if (pointer == IntPtr.Zero)
                return false;

            IUIAutomationTextPattern textPattern = (IUIAutomationTextPattern)Marshal.GetObjectForIUnknown(pointer);
            // The managed wrapper holds its own reference, so the reference returned through the
            // pointer is released here.
            Marshal.Release(pointer);

            Point capturePosition = _scanner.ScreenCapture.CapturePosition;
            Point mousePosition = _scanner.ScreenCapture.MousePosition;

            BrailleText bt = Program.VirtualDevice.BrailleText;

            IUIAutomationTextRangeArray selRanges;
            int selRangeCount;
            IUIAutomationTextRange selRange;
            // Starts empty so that, when there is no selection, the single-rectangle test below
            // fails and no cell is marked selected.
            RECT[] selRects = new RECT[0];
            textPattern.GetSelection(out selRanges);
            selRanges.get_Length(out selRangeCount);
            // Each selection range overwrites selRects and bt.SelectedRectangles, so only the last
            // range that succeeds is kept.
            for (int i = 0; i < selRangeCount; i++)
            {
                if (selRanges.GetElement(i, out selRange) == 0)
                {
                    selRects = GetBoundingRectangles(selRange);
                    // An empty selection, such as a bare insertion point, has no rectangles;
                    // expanding it to one character gives an area that can be marked.
                    if (selRects.Length == 0)
                    {
                        selRange.ExpandToEnclosingUnit(TextUnit.TextUnit_Character);
                        selRects = GetBoundingRectangles(selRange);
                    }
                    bt.SelectedRectangles = selRects;
                }
            }

            IUIAutomationTextRangeArray rangeArray;
            int rangeCount;
            IUIAutomationTextRange range;
            textPattern.GetVisibleRanges(out rangeArray);
            rangeArray.get_Length(out rangeCount);
            for (int i = 0; i < rangeCount; i++)
            {
                if (rangeArray.GetElement(i, out range) == 0)
                {
                    IntPtr ptr;
                    if (range.GetBoundingRectangles(out ptr) == 0)
                    {
                        RECT[] rects = AutomationElementScanner.GetBoundingRectangles(ptr);
                        foreach (RECT rect in rects)
                        {
                            // Both edges are inclusive, so a capture point lying exactly on a
                            // rectangle's border still selects that range.
                            if (capturePosition.X >= rect.left && capturePosition.X <= rect.right &&
                            capturePosition.Y >= rect.top && capturePosition.Y <= rect.bottom)
                            {
                                IUIAutomationTextRange range2;
                                range.Clone(out range2);
                                // Works on a clone so the visible range is not moved, and expands
                                // it to the first character of that range. The grid therefore
                                // starts at the beginning of the range, not at the capture point.
                                range2.ExpandToEnclosingUnit(TextUnit.TextUnit_Character);

                                // Filled row by row, CountX cells per row, and every cell is
                                // rewritten, so cells past the end of the text are reset instead
                                // of keeping old characters.
                                for (int y = 0; y < bt.CountY; y++)
                                {
                                    for (int x = 0; x < bt.CountX; x++)
                                    {
                                        BrailleTextChar btc = bt[x, y];
                                        // May advance range2 past control characters before
                                        // returning, so range2 then sits on the character placed
                                        // in this cell.
                                        char ch = GetNextCharacter(range2);
                                        if (ch == '\0')
                                        {
                                            btc.Text = '\0';
                                            btc.Rect = new RECT();
                                            btc.IsMouseOver = false;
                                            btc.IsSelected = false;
                                            btc.IsCaret = false;
                                        }
                                        else
                                        {
                                            RECT rect2 = GetFirstRect(range2);
                                            btc.Text = ch;
                                            btc.Rect = rect2;
                                            btc.IsMouseOver = IsPointInside(mousePosition, rect2);
                                            btc.IsSelected = false;
                                            // Selection is only shown when there is exactly one
                                            // selection rectangle. A cell counts as selected when
                                            // its top-left corner falls half-open inside it: a
                                            // character at left 100, top 20 against a selection
                                            // spanning 90–200 and 10–40 is marked.
                                            if (selRects.Length == 1)
                                            {
                                                RECT rect3 = selRects[0];
                                                if (rect2.left >= rect3.left &&
                                                    rect2.left < rect3.right &&
                                                    rect2.top >= rect3.top &&
                                                    rect2.top < rect3.bottom)
                                                {
                                                    btc.IsSelected = true;
                                                }
                                            }
                                            btc.IsCaret = false;
                                        }

                                        // Cell position times the device step gives the pin
                                        // offset; for example, cell X 3 with step 3 draws at pin
                                        // column 9.
                                        int x1 = btc.X * Program.VirtualDevice.BrailleTextStepX;
                                        int y1 = btc.Y * Program.VirtualDevice.BrailleTextStepY;
                                        Program.VirtualDevice.PinAreaMain.DrawBrailleChar(x1, y1, btc.Text);

                                        int count = 1;
                                        // The moved count is not checked. At the end of the text
                                        // the move fails, and GetNextCharacter then returns '\0'
                                        // for the remaining cells.
                                        range2.Move(TextUnit.TextUnit_Character, 1, out count);
                                    }
                                }
                                // Stops at the first rectangle that contains the point; later
                                // ranges are not examined.
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the first character at or after the range's position that is not below a space,
        /// moving one character per rejected one. Returns '\0' when the range cannot advance
        /// further.
        /// </summary>
        protected char GetNextCharacter(IUIAutomationTextRange range)
        {
            while (true)
            {
                char ch;
                IntPtr ptr;
                range.GetText(1, out ptr);

                if (ptr != IntPtr.Zero)
                {
                    ch = '\0';
                    // Copies exactly two bytes, one UTF-16 code unit; surrogate halves are
                    // returned as they are.
                    WinApi.RtlMoveMemory(ref ch, ptr, 2);
                    Marshal.FreeBSTR(ptr);
                    if (ch >= ' ')
                        return ch;
                }

                int count;
                range.Move(TextUnit.TextUnit_Character, 1, out count);
                if (count != 1)
                    return '\0';
            }
        }
        

        /// <summary>
        /// False for an empty array; true as soon as r1 fits inside any rectangle in ra.
        /// </summary>
        protected static bool IsRectInsideRectArray(RECT r1, RECT[] ra)
        {
            foreach (RECT r2 in ra)
            {
                if (IsRectInsideRect(r1, r2))
                    return true;
            }

            return false;            
        }

        /// <summary>
        /// Edges are inclusive, so identical rectangles count as inside each other.
        /// </summary>
        protected static bool IsRectInsideRect(RECT r1, RECT r2)
        {
            if (r1.left < r2.left)
                return false;
            if (r1.right > r2.right)
                return false;

            if (r1.top < r2.top)
                return false;
            if (r1.bottom > r2.bottom)
                return false;

            return true;
        }

        protected static string GetText(IUIAutomationTextRange range)
        {
            IntPtr p;
            // A length of -1 asks for the whole range's text.
            range.GetText(-1, out p);
            return Marshal.PtrToStringUni(p);
        }

        /// <summary>
        /// Gives a rectangle only when the range has exactly one; a character split over several
        /// rectangles, or any failure, yields an all-zero RECT.
        /// </summary>
        protected static RECT GetFirstRect(IUIAutomationTextRange range)
        {
            IntPtr p;
            if (range.GetBoundingRectangles(out p) == 0)
            {
                IntPtr b;
                int rectCount;
                if (ScreenCapture.UIA.SafeArrayToRectNativeArray(p, out b, out rectCount) == 0)
                {
                    if (rectCount == 1)
                    {
                        RECT rect = new RECT();
                        rect.left = Marshal.ReadInt32(b, 0);
                        rect.top = Marshal.ReadInt32(b, 4);
                        // Subtracting 1 makes right and bottom inclusive, matching IsPointInside:
                        // left 10, right 18 becomes the columns 10 to 17.
                        rect.right = Marshal.ReadInt32(b, 8) - 1;
                        rect.bottom = Marshal.ReadInt32(b, 12) - 1;
                        return rect;
                    }
                }
                else if (Debugger.IsAttached)
                    Debugger.Break();
            }
            return new RECT();
        }

        protected static bool IsPointInside(Point pt, RECT r)
        {
            int x = pt.X;
            int y = pt.Y;

            if (x < r.left)
                return false;
            if (x > r.right)
                return false;

            if (y < r.top)
                return false;
            if (y > r.bottom)
                return false;

            return true;
        }

        /// <summary>
        /// Each rectangle is four consecutive 32-bit values (left, top, right, bottom), 16 bytes
        /// apart, so rectangle 2 starts at offset 32. Unlike GetFirstRect, right and bottom are not
        /// adjusted. Returns an empty array on any failure.
        /// </summary>
        public static RECT[] GetBoundingRectangles(IUIAutomationTextRange range)
        {
            IntPtr p;
            if (range.GetBoundingRectangles(out p) == 0)
            {
                IntPtr b;
                int rectCount;
                if (ScreenCapture.UIA.SafeArrayToRectNativeArray(p, out b, out rectCount) == 0)
                {
                    if (rectCount > 0)
                    {
                        RECT[] rects = new RECT[rectCount];
                        int offset = 0;

                        for (int i = 0; i < rectCount; ++i)
                        {
                            rects[i].left = Marshal.ReadInt32(b, offset);
                            offset += 4;
                            rects[i].top = Marshal.ReadInt32(b, offset);
                            offset += 4;
                            rects[i].right = Marshal.ReadInt32(b, offset);
                            offset += 4;
                            rects[i].bottom = Marshal.ReadInt32(b, offset);
                            offset += 4;
                        }
                        return rects;
                    }
                }
            }
            return new RECT[0];
        }

        /// <summary>
        /// Builds a debug line such as "i=0 10,20 8x16    Text=ab", with width and height taken as
        /// right minus left and bottom minus top.
        /// </summary>
        public static string GetInfo(IUIAutomationTextRange range)
        {
            StringBuilder sb = new StringBuilder();

            IntPtr p;
            if (range.GetBoundingRectangles(out p) == 0)
            {
                IntPtr b;
                int rectCount;
                if (ScreenCapture.UIA.SafeArrayToRectNativeArray(p, out b, out rectCount) == 0)
                {
                    if (rectCount > 0)
                    {
                        int offset = 0;
                        for (int i = 0; i < rectCount; ++i)
                        {
                            int left = Marshal.ReadInt32(b, offset);
                            offset += 4;
                            int top = Marshal.ReadInt32(b, offset);
                            offset += 4;
                            int right = Marshal.ReadInt32(b, offset);
                            offset += 4;
                            int bottom = Marshal.ReadInt32(b, offset);
                            offset += 4;

                            int width = right - left;
                            int height = bottom - top;

                            sb.AppendFormat("i={0} {1},{2} {3}x{4}    ", i, left, top, width, height);
                        }
                    }
                }
            }

            // The text is appended even when the rectangles could not be read.
            string text = GetText(range);
            sb.AppendFormat("Text={0}", text);

            return sb.ToString();
        }
    }
}
