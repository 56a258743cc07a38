/*
 * Builds a list of the titles of top-level windows that belong to running processes. Create first
 * gets the current process ids through GetProcessIds. It then has EnumWindows call EnumWindowsProc
 * once per top-level window, and that callback collects a pid, handle and title for each window it
 * accepts. Create keeps only the titles whose pid is in the id list and stores them in _windows.
 * GetWindowTitle reads a single window's text in the same way the callback does.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;

namespace Ralnetec.ZALBEVIO
{
    public class ApplicationWindowCollection
    {
        #region Members
        /// <summary>
        /// Holds title strings once Create has run; it is an empty list after construction.
        /// </summary>
        protected ArrayList _windows;
        /// <summary>
        /// Passed to GetWindow so that it returns the window's owner, or zero when the window has
        /// none.
        /// </summary>
        private const int GW_OWNER = 4; 
        #endregion
        #region DLLImports
        [DllImport("Psapi.dll")]
        static extern bool EnumProcesses(IntPtr pProcessIds, int cb, out int pBytesReturned);

        [DllImport("user32.dll")]
        static extern bool EnumWindows(EnumWindowsDelegate lpEnumFunc, ArrayList lParam);

        [DllImport("user32.dll")]
        static extern int GetWindowThreadProcessId(IntPtr hWnd, out int lpdwProcessId);

        [DllImport("user32.dll")]
        static extern IntPtr GetWindow(IntPtr hWnd, int uCmd);

        [DllImport("user32.dll")]
        static extern bool IsWindowVisible(IntPtr hWnd);

        [DllImport("user32.dll")]
        static extern int GetWindowTextLengthW(IntPtr hWnd);

        [DllImport("user32.dll")]
        static extern int GetWindowTextW(IntPtr hWnd, IntPtr lpString, int nMaxCount);
        #endregion
        #region Methods
        public ApplicationWindowCollection()
        {
            _windows = new ArrayList();
        }

        public void Create()
        {
            int[] ia = GetProcessIds();

            ArrayList liResult = new ArrayList();
            // _windows is replaced before enumeration, so a second Create discards the earlier
            // titles; liResult is filled below through the same reference.
            _windows = liResult;
            ArrayList liList = new ArrayList();
            // Each entry the callback adds to liList is an object[] of {pid, hWnd, title},
            // unpacked in that order below; a failed enumeration breaks into an attached debugger
            // and then goes on with whatever was gathered.
            if (!EnumWindows(EnumWindowsProc, liList))
                System.Diagnostics.Debugger.Break();
            foreach (object[] oa in liList)
            {
                int nProcessId = (int)oa[0];
                IntPtr hWnd = (IntPtr)oa[1];
                string sTitle = (string)oa[2];

                // Windows whose pid is missing from the snapshot taken at the start of Create are
                // dropped.
                if (Exists(ia, nProcessId))
                {
                    liResult.Add(sTitle);
                }
            }

        }
        /// <summary>
        /// Linear scan; returns false for an empty array.
        /// </summary>
        private bool Exists(int[] ia, int find)
        {
            for (int i = 0; i < ia.Length; i++)
            {
                if (ia[i] == find)
                    return true;
            }
            return false;
        }

        public static int[] GetProcessIds()
        {
            // 4096 bytes holds up to 1024 process ids of 4 bytes each.
            const int ALLOC_SIZE = 4096;
            int[] ia = new int[0];
            IntPtr p = Marshal.AllocHGlobal(ALLOC_SIZE);
            int size;
            if (EnumProcesses(p, ALLOC_SIZE, out size))
            {
                // A returned size equal to the buffer size may mean the list was cut short, so the
                // array stays empty; for example size 400 yields 100 ids.
                if (size < ALLOC_SIZE)
                {
                    ia = new int[size / 4];
                    int n = 0;
                    for (int i = 0; i < ia.Length; i++)
                    {
                        ia[i] = Marshal.ReadInt32(p, n);
                        n += 4;
                    }
                }
                else
                {
                    System.Diagnostics.Debugger.Break();
                }
            }
            // The buffer is freed on every path; a failed EnumProcesses yields an empty array.
            Marshal.FreeHGlobal(p);
            return ia;
        }
        private delegate bool EnumWindowsDelegate(IntPtr hWnd, ArrayList lParam);
        private static bool EnumWindowsProc(IntPtr hWnd, System.Collections.ArrayList list)
        {
            int pid;
            int tid = GetWindowThreadProcessId(hWnd, out pid);
            // Windows reporting process id 0 are skipped.
            if (pid != 0)
            {
                IntPtr hWndOwner = GetWindow(hWnd, GW_OWNER);
                bool bVisible = IsWindowVisible(hWnd);
                // A window is kept if it has no owner or if it is visible.
                if ((hWndOwner == IntPtr.Zero) || bVisible)
                {
                    int len = GetWindowTextLengthW(hWnd);
                    // Windows with no title text are not added, so every collected entry has some
                    // text.
                    if (len != 0)
                    {
                        // Allocation in bytes: len UTF-16 characters plus a terminator at 2 bytes
                        // each, e.g. len 5 gives 12 bytes.
                        int bufLen = (len + 1) * 2;
                        IntPtr hwBuffer = Marshal.AllocHGlobal(bufLen);
                        int nSize = GetWindowTextW(hWnd, hwBuffer, bufLen);
                        String title = Marshal.PtrToStringUni(hwBuffer);
                        Marshal.FreeHGlobal(hwBuffer);
                        list.Add(new object[] { pid, hWnd, title });
                    }
                }
            }
            // Returning true tells EnumWindows to continue with the next window.
            return true;
        }
        /// <summary>
        /// Returns null rather than an empty string when the window has no text.
        /// </summary>
        public static string GetWindowTitle(IntPtr hWnd)
        {
            string title = null;
            int len = GetWindowTextLengthW(hWnd);
            if (len != 0)
            {
                int bufLen = (len + 1) * 2;
                IntPtr hwBuffer = Marshal.AllocHGlobal(bufLen);
                int nSize = GetWindowTextW(hWnd, hwBuffer, bufLen);
                title = Marshal.PtrToStringUni(hwBuffer);
                Marshal.FreeHGlobal(hwBuffer);
            }
            return title;
        }
        #endregion
    }
}
