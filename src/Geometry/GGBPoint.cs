using System;
using System.Xml;

namespace Ralnetec.ZALBEVIO.Geometry
{
    /// <summary>
    /// Point &lt;element type="point"&gt; with &lt;coords&gt;; a dependent point also has a
    /// formula "(x, y)" that is calculated when it can be
    /// </summary>
    public class GGBPoint : GGBObject
    {
        protected decimal _x;
        protected decimal _y;
        protected Calculation _calculationX;
        protected Calculation _calculationY;

        public GGBPoint(GGBDocument parent, XmlNode nElement, string exp)
            : base(parent, nElement)
        {
            TryReadCoords(nElement, "coords", out _x, out _y);
            if (exp != null)
            {
                exp = exp.Trim();
                int comma = TopLevelComma(exp);
                if (exp.StartsWith("(") && exp.EndsWith(")") && comma > 0)
                {
                    _calculationX = new Calculation(exp.Substring(1, comma - 1));
                    _calculationY = new Calculation(exp.Substring(comma + 1, exp.Length - comma - 2));
                }
            }
        }

        /// <summary>
        /// Position of the comma that separates x and y in "(x, y)", -1 if there is none
        /// </summary>
        protected static int TopLevelComma(string exp)
        {
            int depth = 0;
            for (int i = 0; i < exp.Length; i++)
            {
                if (exp[i] == '(') depth++;
                else if (exp[i] == ')') depth--;
                else if (exp[i] == ',' && depth == 1) return i;
            }
            return -1;
        }

        public decimal X { get { return _x; } set { _x = value; } }
        public decimal Y { get { return _y; } set { _y = value; } }
        public Calculation CalculationX { get { return _calculationX; } }
        public Calculation CalculationY { get { return _calculationY; } }

        public override string ToString()
        {
            return String.Format(_provider, "{0} = ({1}, {2})", _name, _x, _y);
        }
    }
}
