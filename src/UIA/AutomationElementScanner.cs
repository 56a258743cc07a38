using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using Ralnetec.ZALBEVIO.UIA;

namespace Ralnetec.ZALBEVIO.Automation.ScreenCapture
{
    /// <summary>
    /// Follows the UI Automation elements for the screen capture: ele is the focused element (the
    /// braille text scanner reads its text pattern), and the element under the mouse pointer is
    /// described in UIAInfo. Used only while ScreenCapture.UIA exists.
    /// </summary>
    public class AutomationElementScanner
    {
        public readonly Ralnetec.ZALBEVIO.ScreenCapture ScreenCapture;
        public IUIAutomationElement ele;
        protected IUIAutomationElement _mouseElement;
        protected string _spokenElement;

        public AutomationElementScanner(Ralnetec.ZALBEVIO.ScreenCapture screenCapture)
        {
            ScreenCapture = screenCapture;
        }

        /// <summary>
        /// Reads the focused element and the element under the mouse pointer. With FollowFocus
        /// the capture region moves to the focused element; a new element under the pointer is
        /// spoken and shown on the braille line when so set.
        /// </summary>
        public void Scan()
        {
            IUIAutomation2 uia = Ralnetec.ZALBEVIO.ScreenCapture.UIA;
            IUIAutomationElement e;
            int pid;
            RECT rect;

            if (uia.GetFocusedElement(out e) == 0 && e != null)
            {
                ele = e;
                string text = Describe(e, out pid, out rect);
                // The process name is looked up only for a new element (its text holds the pid).
                if (text != ScreenCapture.FocusElementText)
                {
                    ScreenCapture.FocusElementText = text;
                    try { ScreenCapture.FocusProcessName = Process.GetProcessById(pid).ProcessName; }
                    catch (ArgumentException) { ScreenCapture.FocusProcessName = ""; }
                }
                if (ScreenCapture.FollowFocus)
                    ScreenCapture.CapturePosition = new Point(rect.left, rect.top);
            }

            if (uia.ElementFromPoint(ScreenCapture.MousePosition, out e) == 0 && e != null)
            {
                _mouseElement = e;
                string text = Describe(e, out pid, out rect);
                if (text != ScreenCapture.UIAInfo.Text)
                {
                    ScreenCapture.UIAInfo.Text = text;
                    string name = GetName(e);
                    if (ScreenCapture.UIAInfo.SpeakElement)
                        Program.Speakers.Speak(SpeakerSource.UIA, name);
                    if (ScreenCapture.UIAInfo.ShowElementInBrailleline)
                        Program.VirtualDevice.PinAreaBrailleline.DrawBraillelineText(name);
                }
            }
        }

        /// <summary>
        /// Speaks the element at the point once, until another element is touched.
        /// </summary>
        public void SpeakElementAt(Point pt)
        {
            IUIAutomationElement e;
            if (Ralnetec.ZALBEVIO.ScreenCapture.UIA.ElementFromPoint(pt, out e) != 0 || e == null)
                return;
            string name = GetName(e);
            if (name != _spokenElement)
            {
                _spokenElement = name;
                Program.Speakers.Speak(SpeakerSource.UIA, name);
            }
        }

        /// <summary>
        /// The bounding rectangles of the focused element and of the element under the pointer,
        /// in screen pixels.
        /// </summary>
        public RECT[] GetOutlines()
        {
            RECT[] rects = new RECT[2];
            int n = 0;
            foreach (IUIAutomationElement e in new IUIAutomationElement[] { ele, _mouseElement })
            {
                if (e != null && e.get_CurrentBoundingRectangle(out rects[n]) == 0)
                    n++;
            }
            Array.Resize(ref rects, n);
            return rects;
        }

        /// <summary>
        /// E.g. "Name:   OK\r\nType:   Button\r\nRect:   10,20 80x24\r\nProcess: 1234".
        /// </summary>
        protected static string Describe(IUIAutomationElement e, out int pid, out RECT rect)
        {
            IntPtr p;
            string type = null;
            if (e.get_CurrentLocalizedControlType(out p) == 0)
                type = ReadBSTR(p);
            e.get_CurrentBoundingRectangle(out rect);
            e.get_CurrentProcessId(out pid);
            return string.Format("Name:    {0}\r\nType:    {1}\r\nRect:    {2}\r\nProcess: {3}", GetName(e), type, rect, pid);
        }

        protected static string GetName(IUIAutomationElement e)
        {
            IntPtr p;
            if (e.get_CurrentName(out p) != 0)
                return "";
            return ReadBSTR(p);
        }

        protected static string ReadBSTR(IntPtr p)
        {
            if (p == IntPtr.Zero)
                return "";
            string s = Marshal.PtrToStringBSTR(p);
            Marshal.FreeBSTR(p);
            return s;
        }

        /// <summary>
        /// Converts a SAFEARRAY of doubles (left, top, width, height per rectangle, as
        /// IUIAutomationTextRange.GetBoundingRectangles gives it) into rectangles in screen pixels.
        /// An empty array comes back on failure.
        /// </summary>
        public static RECT[] GetBoundingRectangles(IntPtr safeArray)
        {
            IntPtr b;
            int count;
            if (Ralnetec.ZALBEVIO.ScreenCapture.UIA.SafeArrayToRectNativeArray(safeArray, out b, out count) != 0)
                return new RECT[0];
            RECT[] rects = new RECT[count];
            for (int i = 0; i < count; i++)
            {
                rects[i].left = Marshal.ReadInt32(b, i * 16);
                rects[i].top = Marshal.ReadInt32(b, i * 16 + 4);
                rects[i].right = Marshal.ReadInt32(b, i * 16 + 8);
                rects[i].bottom = Marshal.ReadInt32(b, i * 16 + 12);
            }
            return rects;
        }
    }
}
