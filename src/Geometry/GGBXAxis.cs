using System.Xml;

namespace Ralnetec.ZALBEVIO.Geometry
{
    /// <summary>
    /// X axis: &lt;euclidianView&gt;&lt;axis id="0"&gt;
    /// </summary>
    public class GGBXAxis : GGBAxis
    {
        public GGBXAxis(GGBDocument parent, XmlNode nAxis)
            : base(parent, nAxis)
        {
        }
    }
}
