/*
 * These tests cover the NVDA add-on support. They check that building an add-on archive gives a
 * manifest and a Python driver carrying the requested version and cell count. They run that driver
 * under python3 against the device listener and check the resulting pin layout. They also check
 * the page's version and cell-count rules, and that an ini file without a keyboard section still
 * reads. ReadEntry pulls text out of an archive, and Find reaches the page inside the started
 * application.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Ralnetec.ZALBEVIO.NVDA;
using Xunit;

namespace Ralnetec.ZALBEVIO.Tests
{
    public class NvdaTests
    {
        /// <summary>
        /// Single throws when no entry or more than one entry has the name, so a missing or
        /// duplicated entry fails the calling test.
        /// </summary>
        private static string ReadEntry(ZipArchive zip, string name)
        {
            using (StreamReader reader = new StreamReader(zip.Entries.Single(e => e.FullName == name).Open()))
                return reader.ReadToEnd();
        }

        [Fact]
        public void CreateAddOnWritesManifestAndDriverWithCellsAndVersion()
        {
            string addOn = Path.Combine(Path.GetTempPath(), "ZALBEVIO-test-" + Guid.NewGuid().ToString("N") + ".nvda-addon");
            try
            {
                // Two builds on one path, 12 cells then 40, show that the second build replaces
                // the archive: only two entries remain and both carry 40.
                NVDAApllication.CreateAddOn(addOn, "2022.1.0", 12);
                NVDAApllication.CreateAddOn(addOn, "2022.1.0", 40);
                using (ZipArchive zip = ZipFile.OpenRead(addOn))
                {
                    Assert.Equal(2, zip.Entries.Count);
                    string manifest = ReadEntry(zip, "manifest.ini");
                    // The add-on version is Program.Version with the cell count appended, and the
                    // trailing \r stops a value such as 400 from matching.
                    Assert.Contains(string.Format("version = {0}.40\r", Program.Version), manifest);
                    // EndsWith requires this line to be the manifest's last, with no newline after
                    // it.
                    Assert.EndsWith("lastTestedNVDAVersion = 2022.1.0", manifest);
                    Assert.Contains("\rdescription = \"Tcp-IP connection with ZALBEVIO\"\r", manifest);
                    string driver = ReadEntry(zip, @"brailleDisplayDrivers\ZALBEVIO.py");
                    Assert.Contains("self._numCells = 40\n", driver);
                    Assert.Contains("class BrailleDisplayDriver(braille.BrailleDisplayDriver):", driver);
                }
            }
            finally
            {
                File.Delete(addOn);
            }
        }

        /// <summary>
        /// The add-on's driver, run by python3 against the device's listener with the few NVDA modules it
        /// imports stood in: 76 cells of all eight dots on the 76-pin-wide device fill two bands of four
        /// pin rows, 38 cells each, with a free pin row between them.
        /// </summary>
        [Fact]
        public void DriverPlacesCellsThatDontFitAcrossOnTheNextBand()
        {
            // The script below assigns this port to ZALBEVIO.PORT, so the driver connects to this
            // listener.
            int port = TcpTests.Listen();
            VirtualDeviceControl device = Program.VirtualDevice;
            device.DeviceType = DeviceType.Hyperflat76x48;
            string dir = Path.Combine(Path.GetTempPath(), "ZALBEVIO-driver-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                // Copying the driver next to the stub modules lets python3, started in dir,
                // resolve all of its imports there.
                NVDAApllication.CreateAddOn(Path.Combine(dir, "a.nvda-addon"), "2022.1.0", 76);
                using (ZipArchive zip = ZipFile.OpenRead(Path.Combine(dir, "a.nvda-addon")))
                    File.WriteAllText(Path.Combine(dir, "ZALBEVIO.py"), ReadEntry(zip, @"brailleDisplayDrivers\ZALBEVIO.py"));
                // The stubs declare only the classes the driver uses; the terminate stub gives
                // d.terminate() a base method to reach.
                File.WriteAllText(Path.Combine(dir, "braille.py"), "class BrailleDisplayDriver(object):\n\tdef terminate(self): pass\nclass BrailleDisplayGesture(object): pass\n");
                File.WriteAllText(Path.Combine(dir, "brailleInput.py"), "class BrailleInputGesture(object): pass\n");
                File.WriteAllText(Path.Combine(dir, "inputCore.py"), "class GlobalGestureMap(dict): pass\nclass NoInputGestureAction(Exception): pass\n");
                File.WriteAllText(Path.Combine(dir, "logHandler.py"), "import logging\nlog = logging.getLogger()\n");
                File.WriteAllText(Path.Combine(dir, "run.py"), string.Join("\n",
                    "import time, ZALBEVIO",
                    "ZALBEVIO.PORT = " + port,
                    "d = ZALBEVIO.BrailleDisplayDriver()",
                    "while (d._countX, d._countY) != (76, 48): time.sleep(0.02)",
                    "d.display([255] * d._get_numCells())",
                    "time.sleep(0.5)",
                    "d.terminate()", ""));
                // With UseShellExecute off, python3 is started directly and must be found on the
                // path; a timeout or a nonzero exit fails the test.
                using (Process python = Process.Start(new ProcessStartInfo("python3", "run.py") { WorkingDirectory = dir, UseShellExecute = false }))
                    Assert.True(python.WaitForExit(10000) && python.ExitCode == 0);

                PinArray pins = device.PinArray;
                // 76 pins across hold 38 two-pin cells, so cells 0–37 use rows 0–3, row 4 stays
                // free, and cells 38–75 use rows 5–8; these four pins are the corners of both
                // bands.
                Assert.True(pins[0, 0] && pins[75, 3] && pins[0, 5] && pins[75, 8]);
                // Row 4 is the gap, and row 9 stays clear because 76 cells fill exactly two bands.
                Assert.False(pins[0, 4] || pins[75, 4] || pins[0, 9]);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// Searches depth-first, checking root before its children, and returns null when no
        /// control matches.
        /// </summary>
        private static T Find<T>(Control root) where T : Control
        {
            if (root is T found) return found;
            foreach (Control c in root.Controls)
            {
                T t = Find<T>(c);
                if (t != null) return t;
            }
            return null;
        }

        /// <summary>
        /// Together the cases check three dot-separated integers with none negative and the first
        /// at most 9999, and a cell count from 1 to 120.
        /// </summary>
        [Theory]
        [InlineData("IsValidVersion3", "9999.0.9999", true)]
        [InlineData("IsValidVersion3", "2022.1", false)]
        [InlineData("IsValidVersion3", "2022.-1.0", false)]
        [InlineData("IsValidVersion3", "10000.1.0", false)]
        [InlineData("IsValidVersion3", "2022.x.0", false)]
        [InlineData("IsValidNumCells", "1", true)]
        [InlineData("IsValidNumCells", "120", true)]
        [InlineData("IsValidNumCells", "0", false)]
        [InlineData("IsValidNumCells", "121", false)]
        [InlineData("IsValidNumCells", "", false)]
        public void AddOnVersionAndCellCountAreValidated(string rule, string text, bool valid)
        {
            PageNVDA page = Find<PageNVDA>(TestApp.Start());
            // The rules are private instance methods; if a rule name is wrong, method is null and
            // the call below throws.
            MethodInfo method = typeof(PageNVDA).GetMethod(rule, BindingFlags.Instance | BindingFlags.NonPublic);
            Assert.Equal(valid, (bool)method.Invoke(page, new object[] { text }));
        }

        [Fact]
        public void IniFileWithoutTheKeyboardSectionIsRead()
        {
            string fileName = Path.GetTempFileName();
            try
            {
                // Only schemaVersion and a braille section with one tab-indented entry are
                // present, with no keyboard section.
                File.WriteAllText(fileName, "schemaVersion = 2\r\n[braille]\r\n\tdisplay = noBraille\r\n");
                NVDAIniFile ini = new NVDAIniFile(fileName);
                Assert.True(ini.Read());
                Assert.Equal("noBraille", ini.Section.FindEntry("braille", "display").Value);
            }
            finally
            {
                File.Delete(fileName);
            }
        }
    }
}
