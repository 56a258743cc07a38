using System.Collections.Generic;

namespace Ralnetec.ZALBEVIO.Geometry
{
    /// <summary>
    /// The properties of an object shown in the document tree
    /// </summary>
    public class GGBPropertyCollection : List<GGBProperty>
    {
        protected GGBDocument _document;

        public GGBPropertyCollection(GGBDocument document)
        {
            _document = document;
        }
    }
}
