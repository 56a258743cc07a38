using System.Xml;

namespace Ralnetec.ZALBEVIO.Geometry
{
    /// <summary>
    /// Y axis: &lt;euclidianView&gt;&lt;axis id="1"&gt;
    /// </summary>
    public class GGBYAxis : GGBAxis
    {
        public GGBYAxis(GGBDocument parent, XmlNode nAxis)
            : base(parent, nAxis)
        {
        }
    }
}
