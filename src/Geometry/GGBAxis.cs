/*
 * Wraps an axis element of the XML document, reading its show, showNumbers and positiveAxis
 * attributes into boolean fields for editing. The constructor keeps the attribute nodes it found,
 * and SaveToXml writes current values back through them after the base class saves. Attributes
 * absent from the element are never created, so those settings are not persisted.
 */
using System.Xml;

namespace Ralnetec.ZALBEVIO.Geometry
{
    public class GGBAxis : GGBObject
    {
        protected GGBPropertyCollection _properties;

        protected bool _showNumbers, _positiveAxis;
        protected XmlAttribute _atrShow, _atrShowNumbers, _atrPositiveAxis;

        protected GGBAxis(GGBDocument parent, XmlNode nAxis)
            : base(parent)
        {
            _properties = new GGBPropertyCollection(parent);
            _properties.Add(new GGBProperty(this, "ShowObject", "Sichtbar"));
            _properties.Add(new GGBProperty(this, "ShowNumbers", "Zahlenwerte anzeigen"));
            _properties.Add(new GGBProperty(this, "PositiveAxis", "Nur positive Achse anzeigen"));

            // A missing attribute yields null here, leaving the matching field at its prior value
            // (false for the two fields declared in this class).
            _atrShow = nAxis.Attributes["show"];
            _atrShowNumbers = nAxis.Attributes["showNumbers"];
            _atrPositiveAxis = nAxis.Attributes["positiveAxis"];

            if (_atrShow != null)
            {
                // bool.Parse accepts "true" or "false" in any case and throws on other text, so a
                // malformed attribute aborts construction.
                _showObject = bool.Parse(_atrShow.Value);
            }
            if (_atrShowNumbers != null)
            {
                _showNumbers = bool.Parse(_atrShowNumbers.Value);
            }
            if (_atrPositiveAxis != null)
            {
                _positiveAxis = bool.Parse(_atrPositiveAxis.Value);
            }
        }

        public new GGBDocument Parent { get { return (GGBDocument)base.Parent; } }

        public bool ShowNumbers
        {
            get { return _showNumbers; }
            set { _showNumbers = value; }
        }

        public bool PositiveAxis
        {
            get { return _positiveAxis; }
            set { _positiveAxis = value; }
        }

        public GGBPropertyCollection Properties { get { return _properties; } }

        public override void SaveToXml()
        {
            base.SaveToXml();

            if (_atrShow != null)
            {
                // Boolean ToString gives "True" or "False", which bool.Parse reads back on the
                // next load.
                _atrShow.Value = _showObject.ToString(_provider);
            }
            if (_atrShowNumbers != null)
            {
                _atrShowNumbers.Value = _showNumbers.ToString(_provider);
            }
            if (_atrPositiveAxis != null)
            {
                _atrPositiveAxis.Value = _positiveAxis.ToString(_provider);
            }
        }
    }
}
