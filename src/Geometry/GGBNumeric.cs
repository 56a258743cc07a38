using System;
using System.Globalization;
using System.Xml;

namespace Ralnetec.ZALBEVIO.Geometry
{
    /// <summary>
    /// Number &lt;element type="numeric"&gt; with &lt;value val=&gt;; X, Y is the position of its
    /// slider (&lt;slider x= y=&gt;) if it has one
    /// </summary>
    public class GGBNumeric : GGBObject
    {
        protected decimal _value;
        protected decimal _x;
        protected decimal _y;

        public GGBNumeric(GGBDocument parent, XmlNode nElement)
            : base(parent, nElement)
        {
            string val = Attribute(nElement.SelectSingleNode("value"), "val");
            if (val != null) _value = decimal.Parse(val, NumberStyles.Float, _provider);
            XmlNode nSlider = nElement.SelectSingleNode("slider");
            if (Attribute(nSlider, "x") != null) _x = decimal.Parse(Attribute(nSlider, "x"), NumberStyles.Float, _provider);
            if (Attribute(nSlider, "y") != null) _y = decimal.Parse(Attribute(nSlider, "y"), NumberStyles.Float, _provider);
        }

        public decimal X { get { return _x; } }
        public decimal Y { get { return _y; } }

        public override string ToString()
        {
            return String.Format(_provider, "{0} = {1}", _name, _value);
        }
    }
}
