using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using Ralnetec.ZALBEVIO.Geometry;
using Xunit;

namespace Ralnetec.ZALBEVIO.Tests
{
    public class GeometryTests
    {
        /// <summary>
        /// Writes a .ggb file (a zip holding geogebra.xml) with the given axes and construction.
        /// </summary>
        private static string MakeGgb(string axes, string construction)
        {
            // A fresh name per call, so tests running side by side never share or overwrite a
            // file.
            string fileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".ggb");
            using (ZipArchive zip = ZipFile.Open(fileName, ZipArchiveMode.Create))
            {
                using (StreamWriter w = new StreamWriter(zip.CreateEntry("geogebra.xml").Open(), Encoding.UTF8))
                {
                    w.Write("<?xml version=\"1.0\" encoding=\"utf-8\"?><geogebra format=\"5.0\"><euclidianView>"
                        + axes + "</euclidianView><construction title=\"\">" + construction + "</construction></geogebra>");
                }
            }
            return fileName;
        }

        [Fact]
        public void GgbFileIsReadAndDrawnOnThePins()
        {
            TestApp.Start();
            string fileName = MakeGgb(
                "<axis id=\"0\" show=\"true\" showNumbers=\"false\"/><axis id=\"1\" show=\"true\" showNumbers=\"false\"/>",
                "<expression label=\"f\" exp=\"f(x) = x²\"/>"
                + "<element type=\"function\" label=\"f\"><show object=\"true\" label=\"true\"/><objColor r=\"0\" g=\"0\" b=\"0\" alpha=\"0\"/></element>"
                + "<element type=\"point\" label=\"A\"><show object=\"true\" label=\"true\"/><coords x=\"-6\" y=\"2\" z=\"2\"/></element>");
            PinArea area = Program.VirtualDevice.PinAreaMain;
            // With dx = -10, x = 0 falls on column 10 and x = -3 on column 7. With dy = 5, y = 0
            // sits five rows up from the bottom.
            int dx = -10, dy = 5;

            GGBDocument document = new GGBDocument(fileName);
            area.SetAllPins(false);
            area.Draw(document, 1, dx, dy);

            Assert.Equal("f", document.Functions[0].Name);
            // The coords are homogeneous, so x / z = -6 / 2 = -3 and y / z = 2 / 2 = 1.
            Assert.Equal("A = (-3, 1)", document.Points[0].ToString());
            // PinArea counts rows from the bottom: the pin of (x, y) is column x - dx, row Height - 1 - (dy + y)
            Func<int, int, bool> pin = (x, y) => area[x - dx, area.Height - 1 - (dy + y)];
            Assert.True(pin(1, 1));
            Assert.True(pin(2, 4));
            Assert.True(pin(3, 9));
            Assert.True(pin(-3, 9));
            Assert.True(pin(-3, 1));   // the point
            // f(3) = 9, so (3, 5) lies off the curve and its pin must stay down.
            Assert.False(pin(3, 5));   // beside the curve
            File.Delete(fileName);
        }

        /// <summary>
        /// Worked values: 2x(x+1) at 2 is 2·2·3 = 12, because a number or bracket next to x
        /// multiplies. -x^2 at 3 is -9, because the power binds before the minus. sqrt(4) + ln(ℯ) +
        /// 0·1 = 3. 1.5E1x = 15·2 = 30. An unknown name (a) is an error. 1/x at 0 parses but fails
        /// to calculate and leaves 0.
        /// </summary>
        [Theory]
        [InlineData("x^3", 2, false, true, 8)]
        [InlineData("x² + x³", 2, false, true, 12)]
        [InlineData("2x(x+1)", 2, false, true, 12)]
        [InlineData("3 x", 2, false, true, 6)]
        [InlineData("2π", 0, false, true, 6.283185)]
        [InlineData("sqrt(x) + ln(ℯ) + sin(0)cos(0)", 4, false, true, 3)]
        [InlineData("-x^2", 3, false, true, -9)]
        [InlineData("1.5E1x", 2, false, true, 30)]
        [InlineData("x + a", 1, true, false, 0)]
        [InlineData("1/x", 0, false, false, 0)]
        public void CalculationReadsGeoGebraSyntax(string formula, double x, bool hasErrors, bool ok, double y)
        {
            Calculation calculation = new Calculation(formula);

            decimal result;
            bool isOk = calculation.TryCalculate((decimal)x, out result);

            Assert.Equal(hasErrors, calculation.HasErrors);
            Assert.Equal(ok, isOk);
            // Both sides are rounded to 6 decimals, so 2π matches 6.283185.
            Assert.Equal(y, (double)result, 6);
        }

        [Theory]
        [InlineData("show=\"false\" showNumbers=\"true\" positiveAxis=\"true\"", false, true, true)]
        [InlineData("", true, false, false)]
        public void AxisFlagsAreReadFromTheXml(string attributes, bool show, bool showNumbers, bool positiveAxis)
        {
            // With no attributes, show reads as true and the other two flags as false.
            string fileName = MakeGgb("<axis id=\"0\" " + attributes + "/><axis id=\"1\" " + attributes + "/>", "");

            GGBDocument document = new GGBDocument(fileName);

            foreach (GGBAxis axis in new GGBAxis[] { document.XAxis, document.YAxis })
            {
                Assert.Equal(show, axis.ShowObject);
                Assert.Equal(showNumbers, axis.ShowNumbers);
                Assert.Equal(positiveAxis, axis.PositiveAxis);
            }
            File.Delete(fileName);
        }
    }
}
