using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Ralnetec.ZALBEVIO
{
    /// <summary>
    /// Sends keystrokes to the PC as if they were typed on its keyboard, through user32's
    /// keybd_event. The keys go to whichever window has the focus.
    /// </summary>
    public static class InputInjector
    {
        private const uint KEYEVENTF_KEYUP = 0x0002;

        [DllImport("user32.dll")]
        private static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, UIntPtr dwExtraInfo);

        /// <summary>
        /// Presses the keys in the given order and releases them in reverse order, so modifiers
        /// written first (e.g. { VK_Shift, VK_Left }) are held while the last key is pressed.
        /// </summary>
        public static void KeyPress(byte[] vks)
        {
            for (int i = 0; i < vks.Length; i++)
            {
                keybd_event(vks[i], 0, 0, UIntPtr.Zero);
            }
            for (int i = vks.Length - 1; i >= 0; i--)
            {
                keybd_event(vks[i], 0, KEYEVENTF_KEYUP, UIntPtr.Zero);
            }
        }

        /// <summary>
        /// Only the key code (low byte) of keys is sent; modifier flags are dropped.
        /// </summary>
        public static void KeyDown(Keys keys)
        {
            keybd_event((byte)keys, 0, 0, UIntPtr.Zero);
        }

        public static void KeyUp(Keys keys)
        {
            keybd_event((byte)keys, 0, KEYEVENTF_KEYUP, UIntPtr.Zero);
        }
    }
}
