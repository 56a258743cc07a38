/*
 * List type holding the functions that a GGBDocument reads.
 */
using System.Collections.Generic;

namespace Ralnetec.ZALBEVIO.Geometry
{
    public class GGBFunctionCollection : List<GGBFunction> { }
}
