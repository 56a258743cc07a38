/*
 * List type holding the texts that a GGBDocument reads.
 */
using System.Collections.Generic;

namespace Ralnetec.ZALBEVIO.Geometry
{
    public class GGBTextCollection : List<GGBText> { }
}
