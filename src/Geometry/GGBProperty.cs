namespace Ralnetec.ZALBEVIO.Geometry
{
    /// <summary>
    /// A property of a GGBObject shown in the document tree, e.g. "Sichtbar: True"
    /// </summary>
    public class GGBProperty
    {
        protected GGBObject _owner;
        protected string _propertyName;
        protected string _deText;

        /// <param name="owner">object holding the property</param>
        /// <param name="propertyName">name of the C# property, also the English text</param>
        /// <param name="deText">German text</param>
        public GGBProperty(GGBObject owner, string propertyName, string deText)
        {
            _owner = owner;
            _propertyName = propertyName;
            _deText = deText;
        }

        /// <summary>
        /// Text and current value of the owner's property
        /// </summary>
        public string GetValueText()
        {
            object value = _owner.GetType().GetProperty(_propertyName).GetValue(_owner, null);
            return string.Format("{0}: {1}", Language.IsGerman ? _deText : _propertyName, value);
        }
    }
}
