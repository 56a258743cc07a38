using System;
using System.Drawing;
using System.Globalization;
using System.Xml;

namespace Ralnetec.ZALBEVIO.Geometry
{
    /// <summary>
    /// Base of every object read from a GeoGebra document (geogebra.xml)
    /// </summary>
    public class GGBObject
    {
        protected GGBObject _parent;
        protected string _name;
        protected bool _showObject = true;
        protected Color _color = Color.Black;
        /// <summary>
        /// GeoGebra writes numbers with a decimal point, whatever the user's culture
        /// </summary>
        protected IFormatProvider _provider = CultureInfo.InvariantCulture;

        public GGBObject(GGBObject parent)
        {
            _parent = parent;
        }

        /// <summary>
        /// Reads label, &lt;show object=&gt; and &lt;objColor r= g= b=&gt; of an &lt;element&gt;
        /// </summary>
        protected GGBObject(GGBObject parent, XmlNode nElement)
            : this(parent)
        {
            _name = Attribute(nElement, "label");
            string show = Attribute(nElement.SelectSingleNode("show"), "object");
            if (show != null)
            {
                _showObject = bool.Parse(show);
            }
            XmlNode nColor = nElement.SelectSingleNode("objColor");
            if (nColor != null)
            {
                _color = Color.FromArgb(int.Parse(Attribute(nColor, "r")), int.Parse(Attribute(nColor, "g")), int.Parse(Attribute(nColor, "b")));
            }
        }

        public GGBObject Parent { get { return _parent; } }
        public string Name { get { return _name; } }
        public Color Color { get { return _color; } }

        public bool ShowObject { get { return _showObject; } }

        /// <summary>
        /// Writes the object's values back into the XML it was read from
        /// </summary>
        public virtual void SaveToXml()
        {
        }

        /// <summary>
        /// Value of an attribute, null if the node or the attribute is missing
        /// </summary>
        protected static string Attribute(XmlNode node, string name)
        {
            if (node == null) return null;
            XmlAttribute atr = node.Attributes[name];
            return atr == null ? null : atr.Value;
        }

        /// <summary>
        /// Reads &lt;name x= y= z=&gt; (homogeneous coordinates) as the point x/z, y/z
        /// </summary>
        protected bool TryReadCoords(XmlNode nElement, string name, out decimal x, out decimal y)
        {
            x = 0m;
            y = 0m;
            XmlNode n = nElement.SelectSingleNode(name);
            if (n == null) return false;
            decimal z = Attribute(n, "z") == null ? 1m : decimal.Parse(Attribute(n, "z"), NumberStyles.Float, _provider);
            if (z == 0m) return false;
            x = decimal.Parse(Attribute(n, "x"), NumberStyles.Float, _provider) / z;
            y = decimal.Parse(Attribute(n, "y"), NumberStyles.Float, _provider) / z;
            return true;
        }
    }
}
