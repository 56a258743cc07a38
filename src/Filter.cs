namespace Ralnetec.ZALBEVIO
{
    /// <summary>
    /// A colour value band V1..V2 (0..255, both ends included). An active filter sets a pin
    /// where the channel value of the pixel falls inside the band. With Anchor set, a step on one
    /// bound moves the whole band.
    /// </summary>
    public class Filter
    {
        public bool Active;
        public bool Anchor;
        public int V1;
        public int V2;

        public Filter(bool active, bool anchor, int v1, int v2)
        {
            Active = active;
            Anchor = anchor;
            V1 = v1;
            V2 = v2;
        }

        public bool Contains(int value)
        {
            return value >= V1 && value <= V2;
        }

        /// <summary>
        /// Spoken after the filter name, e.g. "80 to 120".
        /// </summary>
        public override string ToString()
        {
            return Language.Format32("{0} to {1}", "{0} bis {1}", "{0} a {1}", V1, V2);
        }
    }
}
