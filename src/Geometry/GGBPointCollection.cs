/*
 * List type holding the points that a GGBDocument reads.
 */
using System.Collections.Generic;

namespace Ralnetec.ZALBEVIO.Geometry
{
    public class GGBPointCollection : List<GGBPoint> { }
}
