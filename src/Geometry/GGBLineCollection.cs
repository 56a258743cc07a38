/*
 * List type holding the lines that a GGBDocument reads.
 */
using System.Collections.Generic;

namespace Ralnetec.ZALBEVIO.Geometry
{
    public class GGBLineCollection : List<GGBLine> { }
}
