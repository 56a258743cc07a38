/*
 * Holds a function element's formula, which is the right side of its expression, and a Calculation
 * built from it. It also holds two properties for the document tree.
 */
using System.Xml;

namespace Ralnetec.ZALBEVIO.Geometry
{
    /// <summary>
    /// Function &lt;element type="function"&gt;, its formula from &lt;expression exp="f(x) = x²"&gt;
    /// </summary>
    public class GGBFunction : GGBObject
    {
        protected string _formula;
        protected Calculation _calculation;
        protected GGBPropertyCollection _properties;

        /// <summary>
        /// For example, exp "f(x) = x²" gives IndexOf('=') 4, then Substring(5) " x²", then Trim
        /// "x²". Without '=', IndexOf gives -1 and the whole string is kept. A null exp gives "",
        /// which is still passed to Calculation.
        /// </summary>
        public GGBFunction(GGBDocument parent, XmlNode nElement, string exp)
            : base(parent, nElement)
        {
            // "f(x) = x²": only the right side is calculated
            _formula = exp == null ? "" : exp.Substring(exp.IndexOf('=') + 1).Trim();
            _calculation = new Calculation(_formula);

            _properties = new GGBPropertyCollection(parent);
            // These names must match the public properties Formula and ShowObject, because
            // GGBProperty reads them by reflection.
            _properties.Add(new GGBProperty(this, "Formula", "Formel"));
            _properties.Add(new GGBProperty(this, "ShowObject", "Sichtbar"));
        }

        public string Formula { get { return _formula; } }
        public Calculation Calculation { get { return _calculation; } }
        public GGBPropertyCollection Properties { get { return _properties; } }
    }
}
