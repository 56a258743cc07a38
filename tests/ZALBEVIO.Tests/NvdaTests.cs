using System;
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
                NVDAApllication.CreateAddOn(addOn, "2022.1.0", 12);
                NVDAApllication.CreateAddOn(addOn, "2022.1.0", 40);
                using (ZipArchive zip = ZipFile.OpenRead(addOn))
                {
                    Assert.Equal(2, zip.Entries.Count);
                    string manifest = ReadEntry(zip, "manifest.ini");
                    Assert.Contains(string.Format("version = {0}.40\r", Program.Version), manifest);
                    Assert.EndsWith("lastTestedNVDAVersion = 2022.1.0", manifest);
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
            MethodInfo method = typeof(PageNVDA).GetMethod(rule, BindingFlags.Instance | BindingFlags.NonPublic);
            Assert.Equal(valid, (bool)method.Invoke(page, new object[] { text }));
        }
    }
}
