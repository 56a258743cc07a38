/*
 * List type holding the numbers that a GGBDocument reads.
 */
using System.Collections.Generic;

namespace Ralnetec.ZALBEVIO.Geometry
{
    public class GGBNumericCollection : List<GGBNumeric> { }
}
