using System;
using System.Xml;

namespace Ralnetec.ZALBEVIO.Geometry
{
    /// <summary>
    /// Line &lt;element type="line"&gt; with &lt;coords x= y= z=&gt;, the line x·X + y·Y + z = 0
    /// </summary>
    public class GGBLine : GGBObject
    {
        protected Calculation _calculation;

        public GGBLine(GGBDocument parent, XmlNode nElement)
            : base(parent, nElement)
        {
            XmlNode n = nElement.SelectSingleNode("coords");
            if (n != null)
            {
                // Y = -(x·X + z) / y; a vertical line (y = 0) gives no value
                _calculation = new Calculation(String.Format("-({0}*x+({2}))/({1})", Attribute(n, "x"), Attribute(n, "y"), Attribute(n, "z")));
            }
        }

        public Calculation Calculation { get { return _calculation; } }
    }
}
