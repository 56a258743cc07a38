/*
 * Finds running processes by matching the end of their executable path, can terminate the first
 * match, and reads the image path of one process id to tell whether the current process runs as
 * devenv.exe or wdexpress.exe. GetFullFileName and Kill(string) walk processes the same way: they
 * fill an unmanaged buffer with process ids from EnumProcesses, open each process for query and
 * memory read, read its main module path, and stop at the first path that ends with the given
 * name. Kill then reopens that id with terminate rights. Each method frees the unmanaged buffers
 * it allocates.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralnetec.ZALBEVIO
{
    public static class ProcessInfo
    {
        /// <summary>
        /// Windows access-right bits passed to OpenProcess: query plus read for module lookup,
        /// limited query for the image name, and terminate only for killing.
        /// </summary>
        private const int PROCESS_TERMINATE = 0x0001;
        private const int PROCESS_QUERY_INFORMATION = 0x0400;
        private const int PROCESS_QUERY_LIMITED_INFORMATION = 0x1000;
        private const int PROCESS_VM_READ = 0x0010;

        [DllImport("Psapi.dll")]
        private static extern bool EnumProcesses(IntPtr pProcessIds, int cb, out int pBytesReturned);

        [DllImport("kernel32.dll")]
        private static extern IntPtr OpenProcess(int dwDesiredAccess, bool bInheritHandle, int dwProcessId);

        [DllImport("kernel32.dll")]
        private static extern int GetCurrentProcess();

        [DllImport("kernel32.dll")]
        private static extern int GetCurrentProcessId();

        [DllImport("kernel32.dll")]
        private static extern bool TerminateProcess(IntPtr hProcess, int uExitCode);

        [DllImport("kernel32.dll")]
        private static extern bool CloseHandle(IntPtr hObject);

        [DllImport("psapi.dll")]
        private static extern int GetModuleFileNameExW(IntPtr hProcess, IntPtr hModule, IntPtr lpFilename, int nSize);

        [DllImport("kernel32.dll")]
        private static extern bool QueryFullProcessImageNameW(IntPtr hProcess, int dwFlags, IntPtr lpExeName, ref int lpdwSize);

        [DllImport("user32")]
        private static extern int GetWindowTextW(IntPtr hWnd, IntPtr lpString, int nMaxCount);

        public static bool Exists(string name)
        {
            // True when an openable process has a path ending in name, found by the search below.
            return GetFullFileName(name) != null;
        }

        public static string GetFullFileName(string name)
        {
            string result = null;
            // Room for 1024 four-byte process ids.
            int cb = 1024 * 4;
            IntPtr ptrProcessIds = Marshal.AllocHGlobal(cb);
            int cbReturned;
            if (EnumProcesses(ptrProcessIds, cb, out cbReturned))
            {
                // A full buffer means the id list may be cut short, so nothing is searched and
                // null is returned; with 1024 or more processes cbReturned equals 4096 and the
                // loop never runs.
                if (cbReturned < cb)
                {
                    int processCount = cbReturned / 4;
                    int offset = 0;
                    int maxLen = 1024;
                    // The nSize argument below counts UTF-16 characters, so 1024 characters need
                    // 2048 bytes.
                    IntPtr ptrFileName = Marshal.AllocHGlobal(maxLen * 2);
                    for (int i = 0; i < processCount; i++)
                    {
                        int dwProcessId = Marshal.ReadInt32(ptrProcessIds, offset);
                        offset += 4;
                        // Processes that refuse query and memory-read access get a zero handle and
                        // are skipped.
                        IntPtr hProcess = OpenProcess(PROCESS_QUERY_INFORMATION | PROCESS_VM_READ, false, dwProcessId);
                        if (hProcess != IntPtr.Zero)
                        {
                            // Returns the number of characters copied, or zero on failure, which
                            // yields an empty string.
                            int actLen = GetModuleFileNameExW(hProcess, IntPtr.Zero, ptrFileName, maxLen);
                            CloseHandle(hProcess);
                            string text = Marshal.PtrToStringUni(ptrFileName, actLen);
                            // A case-insensitive suffix test, so "notepad.exe" matches
                            // "C:\Windows\notepad.exe"; an empty name matches the first process
                            // that opens.
                            if (text.EndsWith(name, StringComparison.CurrentCultureIgnoreCase))
                            {
                                result = text;
                                // Only the first match is returned.
                                break;
                            }
                        }
                    }
                    Marshal.FreeHGlobal(ptrFileName);
                }
            }
            Marshal.FreeHGlobal(ptrProcessIds);
            return result;
        }

        public static void Kill(string name)
        {
            int cb = 1024 * 4;
            IntPtr ptrProcessIds = Marshal.AllocHGlobal(cb);
            int cbReturned;
            if (EnumProcesses(ptrProcessIds, cb, out cbReturned))
            {
                if (cbReturned < cb)
                {
                    int processCount = cbReturned / 4;
                    int offset = 0;
                    int maxLen = 1024;
                    IntPtr ptrFileName = Marshal.AllocHGlobal(maxLen * 2);
                    for (int i = 0; i < processCount; i++)
                    {
                        int dwProcessId = Marshal.ReadInt32(ptrProcessIds, offset);
                        offset += 4;
                        // Same search as GetFullFileName, with the same buffer-size rules.
                        IntPtr hProcess = OpenProcess(PROCESS_QUERY_INFORMATION | PROCESS_VM_READ, false, dwProcessId);
                        if (hProcess != IntPtr.Zero)
                        {
                            int actLen = GetModuleFileNameExW(hProcess, IntPtr.Zero, ptrFileName, maxLen);
                            CloseHandle(hProcess);
                            string text = Marshal.PtrToStringUni(ptrFileName, actLen);
                            if (text.EndsWith(name, StringComparison.CurrentCultureIgnoreCase))
                            {
                                // The query handle lacks terminate rights and is already closed,
                                // so the overload opens a fresh handle by id.
                                Kill(dwProcessId);
                                break;
                            }
                        }
                    }
                    Marshal.FreeHGlobal(ptrFileName);
                }
            }
            Marshal.FreeHGlobal(ptrProcessIds);
        }

        private static void Kill(int dwProcessId)
        {
            IntPtr hProcess = OpenProcess(PROCESS_TERMINATE, false, dwProcessId);
            if (hProcess != IntPtr.Zero)
            {
                // The ended process gets exit code 0; a failed termination is not reported.
                TerminateProcess(hProcess, 0);
                CloseHandle(hProcess);
            }
        }

        public static bool IsVisualStudio()
        {
            int currentProcessId = GetCurrentProcessId();
            // Lower-casing lets either executable name match whatever its casing.
            string imageName = GetProcessImageName(currentProcessId).ToLower();
            if (imageName.EndsWith("devenv.exe"))
                return true;
            else if (imageName.EndsWith("wdexpress.exe"))
                return true;
            else
                return false;
        }

        public static string GetProcessImageName(int processId)
        {
            string result = null;
            // Limited-information access is enough for QueryFullProcessImageNameW.
            IntPtr hProcess = OpenProcess(PROCESS_QUERY_LIMITED_INFORMATION, false, processId);
            if (hProcess != IntPtr.Zero)
            {
                int maxLen = 1024;
                IntPtr ptrFileName = Marshal.AllocHGlobal(maxLen * 2);
                // maxLen goes in as the buffer capacity in characters and comes back as the length
                // written; the string is then read up to its terminating null.
                if (QueryFullProcessImageNameW(hProcess, 0, ptrFileName, ref maxLen))
                {
                    result = Marshal.PtrToStringUni(ptrFileName);
                }
                Marshal.FreeHGlobal(ptrFileName);
                CloseHandle(hProcess);
            }
            // Null when the process cannot be opened or the query fails.
            return result;
        }
    }
}
