/*
 * Tracks whether NVDA is installed and whether a copy is running, and builds the driver add-on
 * package. The constructor loads settings and then starts a background action thread that calls
 * Refresh once a second. Refresh fills the installed paths from Program Files (x86) and roaming
 * application data. It fills the portable paths from whichever nvda.exe is running outside the
 * installed path, or from a fixed default. The fields it sets are plain public fields shared with
 * callers. CreateAddOn is static and separate from the polling: it zips a generated manifest
 * together with the embedded driver script, with the cell count written into it.
 */
using Ralnetec.ZALBEVIO.NVDA;
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
namespace Ralnetec.ZALBEVIO.NVDA
{
    public class NVDAApllication
    {
        public DateTime LastRefresh;
        public bool IsRunning;

        public bool IsInstalled;
        public FileInfo InstalledExe;
        public FileInfo InstalledDriver;
        public FileInfo InstalledIni;
        public string InstalledVersion;
        public FileInfo PortableExe;
        public FileInfo PortableDriver;
        public FileInfo PortableIni;
        public string PortableVersion;
        protected ActionThread _thread;
        public NVDAApllication()
        {
            // Runs before the polling thread starts, so the first Refresh sees whatever these
            // fields hold by then; Refresh builds a FileInfo only for a field that is still null.
            Program.Settings.LoadNVDA(this);
            _thread = new ActionThread(Thread_Event, "NVDA");
            _thread.Start();
        }
        /// <summary>
        /// Loops forever; an exception from one Refresh is only printed, and the next pass runs a
        /// second later.
        /// </summary>
        protected void Thread_Event()
        {
            while (true)
            {
                try
                {
                    Refresh();
                }
                catch (Exception ex)
                {
                    Debug.Print(ex.Message);
                }
                Thread.Sleep(1000);
            }
        }
        /// <summary>
        /// Order matters: InstalledExe must be set before the running check compares against its
        /// FullName, and PortableExe must be settled before the driver and ini paths are derived
        /// from its folder.
        /// </summary>
        public void Refresh()
        {
            if (InstalledExe == null)
                InstalledExe = new FileInfo(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + @"\NVDA\nvda.exe");
            else
                InstalledExe.Refresh();
            if (InstalledDriver == null)
                InstalledDriver = new FileInfo(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\nvda\brailleDisplayDrivers\ZALBEVIO.py");
            else
                InstalledDriver.Refresh();
            if (InstalledIni == null)
                InstalledIni = new FileInfo(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\nvda\nvda.ini");
            else
                InstalledIni.Refresh();
            // Only major, minor and build are kept, so a file version 2019.2.1.5 gives "2019.2.1";
            // InstalledVersion keeps its old value if the exe disappears.
            if (InstalledExe.Exists)
            {
                IsInstalled = true;
                FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(InstalledExe.FullName);
                InstalledVersion = string.Format("{0}.{1}.{2}", fvi.FileMajorPart, fvi.FileMinorPart, fvi.FileBuildPart);
            }
            else
            {
                IsInstalled = false;
            }
            string runningExe = ProcessInfo.GetFullFileName("nvda.exe");
            if (runningExe == null)
            {
                IsRunning = false;
            }
            else
            {
                IsRunning = true;
                // Any running nvda.exe at another path counts as the portable copy; the comparison
                // is exact, so a path differing only in letter case counts as a different copy.
                if (runningExe != InstalledExe.FullName)
                {
                    if (PortableExe == null || PortableExe.FullName != runningExe)
                    {
                        PortableDriver = null;
                        PortableIni = null;
                    }
                    PortableExe = new FileInfo(runningExe);
                }
            }
            // Driver and ini paths follow PortableExe. They are rebuilt when a running copy
            // changes PortableExe.
            if (PortableExe == null)
                PortableExe = new FileInfo(@"S:\NVDA\Portable Version 2018.3.2\nvda.exe");
            else
                PortableExe.Refresh();
            if (PortableDriver == null)
                PortableDriver = new FileInfo(PortableExe.DirectoryName + @"\userConfig\brailleDisplayDrivers\ZALBEVIO.py");
            else
                PortableDriver.Refresh();
            if (PortableIni == null)
                PortableIni = new FileInfo(PortableExe.DirectoryName + @"\userConfig\nvda.ini");
            else
                PortableIni.Refresh();
            if (PortableExe.Exists)
            {
                // Unlike InstalledVersion, this keeps the product version string exactly as the
                // file reports it.
                PortableVersion = FileVersionInfo.GetVersionInfo(PortableExe.FullName).ProductVersion;
            }
        }
        /// <summary>
        /// Relies on InstalledExe having been set by the settings or a Refresh; Exists reflects the
        /// last Refresh, not the file system now.
        /// </summary>
        public void StartInstalled()
        {
            if (InstalledExe.Exists)
            {
                Process.Start(InstalledExe.FullName);
            }
        }
        public void StartPortable()
        {
            if (PortableExe.Exists)
            {
                Process.Start(PortableExe.FullName);
            }
        }
        /// <summary>
        /// Presses Insert, presses and releases Q, then releases Insert, so Insert acts as a held
        /// modifier for NVDA's Insert+Q quit gesture.
        /// </summary>
        public void Close()
        {
            InputInjector.KeyDown(Keys.Insert);
            InputInjector.KeyDown(Keys.Q);
            InputInjector.KeyUp(Keys.Q);
            InputInjector.KeyUp(Keys.Insert);
        }
        /// <summary>
        /// An existing package is deleted first, so Update mode creates a new archive and the
        /// entries are not added a second time.
        /// </summary>
        public static void CreateAddOn(string fileName, string lastTestedNVDAVersion, int numCells)
        {
            byte[] manifest = CreateManifestIni(numCells, lastTestedNVDAVersion);
            byte[] zalbevio = CreateScript(numCells);
            File.Delete(fileName);
            using (ZipArchive arch = ZipFile.Open(fileName, ZipArchiveMode.Update))
            {
                // manifest.ini
                {
                    ZipArchiveEntry entry = arch.CreateEntry(@"manifest.ini");
                    Stream zip = entry.Open();
                    zip.Write(manifest, 0, manifest.Length);
                    zip.Close();
                }
                // brailleDisplayDrivers\ZALBEVIO.py
                {
                    // The entry name keeps the backslash exactly as written.
                    ZipArchiveEntry entry = arch.CreateEntry(@"brailleDisplayDrivers\ZALBEVIO.py");
                    Stream zip = entry.Open();
                    zip.Write(zalbevio, 0, zalbevio.Length);
                    zip.Close();
                }
            }
        }
        /// <summary>
        /// Lines are separated by a lone carriage return, and the last line has none; the version
        /// joins Program.Version and the cell count, e.g. "1.2" and 40 cells give "version =
        /// 1.2.40".
        /// </summary>
        private static byte[] CreateManifestIni(int numCells, string lastTestedNVDAVersion)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("name = ZALBEVIO\r");
            sb.AppendFormat("summary = \"ZALBEVIO Braille device\"\r");
            sb.AppendFormat("version = {0}.{1}\r", Program.Version, numCells);
            sb.AppendFormat("author = \"Sample Developer <developer@vendor.example>, Vendor\"\r");
            sb.AppendFormat("description = \"Tcp-IP connection with ZALBEVIO\"\r");
            sb.AppendFormat("url = https://download.vendor.example/ZALBEVIO/NVDA/\r");
            sb.AppendFormat("docFileName = readme.html\r");
            sb.AppendFormat("minimumNVDAVersion = 2017.3.0\r");
            sb.AppendFormat("lastTestedNVDAVersion = {0}", lastTestedNVDAVersion);

            // Encoding.GetBytes emits no byte order mark, so the manifest starts directly with
            // "name".
            return Encoding.UTF8.GetBytes(sb.ToString());
        }
        private static byte[] CreateScript(int numCells)
        {
            Assembly ass = typeof(NVDAApllication).Assembly;
            Stream stream = null;
            string[] names = ass.GetManifestResourceNames();
            foreach (string name in names)
            {
                // Takes the first embedded resource ending in ZALBEVIO.py. If none exists, stream
                // stays null and reading it throws.
                if (name.EndsWith("ZALBEVIO.py"))
                {
                    stream = ass.GetManifestResourceStream(name);
                    break;
                }
            }
            byte[] s = new byte[stream.Length];
            stream.Read(s, 0, s.Length);
            stream.Close();
            // The same system default encoding is used for decoding and encoding; the replacement
            // is literal, e.g. 40 cells turn "self._numCells = XX" into "self._numCells = 40", and
            // a script without that text passes through unchanged.
            Encoding encoding = Encoding.Default;
            string zalbevio = encoding.GetString(s);
            return encoding.GetBytes(zalbevio.Replace("self._numCells = XX", string.Format("self._numCells = {0}", numCells)));
        }
    }
}
