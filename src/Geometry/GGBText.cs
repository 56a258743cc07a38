/*
 * Holds a text element's position and its string, taken from the expression with its quotes
 * removed.
 */
using System;
using System.Xml;

namespace Ralnetec.ZALBEVIO.Geometry
{
    /// <summary>
    /// Text &lt;element type="text"&gt; at &lt;startPoint&gt;; the text is the quoted string of
    /// &lt;expression exp="&amp;quot;Hello&amp;quot;"&gt;
    /// </summary>
    public class GGBText : GGBObject
    {
        protected decimal _x;
        protected decimal _y;
        protected string _text;

        public GGBText(GGBDocument parent, XmlNode nElement, string exp)
            : base(parent, nElement)
        {
            // The result is ignored. With no startPoint or with z = 0, X and Y stay 0.
            TryReadCoords(nElement, "startPoint", out _x, out _y);
            // Trim('"') removes every quote at either end, so "\"Hello\"" becomes Hello. A null
            // exp gives "".
            _text = exp == null ? "" : exp.Trim().Trim('"');
        }

        public decimal X { get { return _x; } }
        public decimal Y { get { return _y; } }
        public string Text { get { return _text; } }

        public override string ToString()
        {
            return String.Format("{0}: {1}", _name, _text);
        }
    }
}
