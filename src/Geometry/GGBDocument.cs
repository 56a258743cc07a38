/*
 * Loads a GeoGebra .ggb zip file, parses its geogebra.xml and sorts each construction element by
 * its type attribute into typed object lists. All the work happens in the constructor, in this
 * order: open the zip entry, load the XML, build both axes from euclidianView, then walk the
 * construction/element nodes and pair each one with the expression node of the same label. Every
 * object gets this document as its parent. An exception from the zip, the XML or any object's
 * constructor leaves the constructor, so the document is never half built.
 */
using System.IO;
using System.IO.Compression;
using System.Xml;

namespace Ralnetec.ZALBEVIO.Geometry
{
    /// <summary>
    /// A GeoGebra document: a .ggb file (zip) holding geogebra.xml
    /// </summary>
    public class GGBDocument : GGBObject
    {
        protected XmlDocument _xml;
        protected GGBXAxis _xAxis;
        protected GGBYAxis _yAxis;
        protected GGBFunctionCollection _functions = new GGBFunctionCollection();
        protected GGBLineCollection _lines = new GGBLineCollection();
        protected GGBPointCollection _points = new GGBPointCollection();
        protected GGBNumericCollection _numerics = new GGBNumericCollection();
        protected GGBTextCollection _texts = new GGBTextCollection();

        /// <summary>
        /// Reads the document; throws if the file is no zip or holds no valid geogebra.xml
        /// </summary>
        public GGBDocument(string fileName)
            : base(null)
        {
            // The name is the file name without its folder or extension, for example "parabola"
            // for "C:\ggb\parabola.ggb".
            _name = Path.GetFileNameWithoutExtension(fileName);

            _xml = new XmlDocument();
            using (ZipArchive zip = ZipFile.OpenRead(fileName))
            {
                // A zip without this entry is rejected here. Otherwise DocumentElement below would
                // be null.
                ZipArchiveEntry entry = zip.GetEntry("geogebra.xml");
                if (entry == null) throw new InvalidDataException("geogebra.xml missing");
                using (Stream s = entry.Open())
                {
                    // The whole XML is loaded into memory, so _xml stays usable after the stream
                    // and the zip are disposed.
                    _xml.Load(s);
                }
            }

            XmlNode nGeogebra = _xml.DocumentElement;
            // The axis ids "0" and "1" are fixed strings, which keeps the XPath built in Axis well
            // formed.
            _xAxis = new GGBXAxis(this, Axis(nGeogebra, "0"));
            _yAxis = new GGBYAxis(this, Axis(nGeogebra, "1"));

            // The expressions are selected once and then scanned again for every element, so the
            // cost is elements times expressions.
            XmlNodeList nExpressions = nGeogebra.SelectNodes("construction/expression");
            foreach (XmlNode nElement in nGeogebra.SelectNodes("construction/element"))
            {
                // The formula of a function, a dependent point or a text is in the
                // <expression label=".." exp=".."> node of the same label.
                string label = Attribute(nElement, "label");
                string exp = null;
                foreach (XmlNode nExpression in nExpressions)
                {
                    // There is no break, so if two expression nodes share a label, the last one
                    // wins. An element without a matching expression keeps exp null.
                    if (Attribute(nExpression, "label") == label) exp = Attribute(nExpression, "exp");
                }
                // Any other type, or a missing type attribute (null), matches no case, and the
                // element is skipped.
                switch (Attribute(nElement, "type"))
                {
                    case "function":
                        _functions.Add(new GGBFunction(this, nElement, exp));
                        break;
                    case "line":
                        _lines.Add(new GGBLine(this, nElement));
                        break;
                    case "point":
                        _points.Add(new GGBPoint(this, nElement, exp));
                        break;
                    case "numeric":
                        _numerics.Add(new GGBNumeric(this, nElement));
                        break;
                    case "text":
                        _texts.Add(new GGBText(this, nElement, exp));
                        break;
                }
            }
        }

        /// <summary>
        /// &lt;euclidianView&gt;&lt;axis id=..&gt;; a document without it gets an axis with the default flags
        /// </summary>
        protected XmlNode Axis(XmlNode nGeogebra, string id)
        {
            XmlNode nAxis = nGeogebra.SelectSingleNode("euclidianView/axis[@id='" + id + "']");
            if (nAxis == null)
            {
                nAxis = _xml.CreateElement("axis");
            }
            return nAxis;
        }

        public GGBXAxis XAxis { get { return _xAxis; } }
        public GGBYAxis YAxis { get { return _yAxis; } }
        public GGBFunctionCollection Functions { get { return _functions; } }
        public GGBLineCollection Lines { get { return _lines; } }
        public GGBPointCollection Points { get { return _points; } }
        public GGBNumericCollection Numerics { get { return _numerics; } }
        public GGBTextCollection Texts { get { return _texts; } }
    }
}
