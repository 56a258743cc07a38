using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using NCalc;

namespace Ralnetec.ZALBEVIO.Geometry
{
    /// <summary>
    /// Calculates a GeoGebra formula in x (e.g. "2x² - 3sin(x)"). The formula is written in
    /// NCalc's syntax (powers, implicit multiplication, function names, π and ℯ) and NCalc
    /// calculates it.
    /// </summary>
    public class Calculation
    {
        /// <summary>
        /// GeoGebra's function names and NCalc's ones (GeoGebra's log is the natural logarithm)
        /// </summary>
        protected static readonly Dictionary<string, string> _functions = new Dictionary<string, string>
        {
            { "sin", "Sin" }, { "cos", "Cos" }, { "tan", "Tan" },
            { "asin", "Asin" }, { "acos", "Acos" }, { "atan", "Atan" },
            { "arcsin", "Asin" }, { "arccos", "Acos" }, { "arctan", "Atan" },
            { "sqrt", "Sqrt" }, { "abs", "Abs" }, { "exp", "Exp" }, { "ln", "Ln" }, { "log", "Ln" },
            { "lg", "Log10" }, { "floor", "Floor" }, { "ceil", "Ceiling" }, { "sgn", "Sign" },
        };
        protected const string Superscripts = "⁰¹²³⁴⁵⁶⁷⁸⁹⁻";

        protected Expression _expression;
        protected bool _hasErrors;

        /// <param name="formula">GeoGebra formula in x</param>
        public Calculation(string formula)
        {
            try
            {
                _expression = new Expression(ToNCalc(formula));
                // A formula that doesn't parse or names an unknown function or variable throws
                // here, whatever x is.
                _expression.Parameters["x"] = 0.0;
                _expression.Evaluate();
            }
            catch (Exception ex)
            {
                _hasErrors = true;
                Debug.Print("Calculation \"{0}\": {1}", formula, ex.Message);
            }
        }

        /// <summary>
        /// True if the formula can't be calculated at all
        /// </summary>
        public bool HasErrors { get { return _hasErrors; } }

        /// <summary>
        /// y = f(x); false if there is no finite value (errors, 1/0, sqrt(-1), ...)
        /// </summary>
        public bool TryCalculate(decimal x, out decimal y)
        {
            y = 0m;
            if (_hasErrors) return false;
            try
            {
                _expression.Parameters["x"] = (double)x;
                double d = Convert.ToDouble(_expression.Evaluate(), CultureInfo.InvariantCulture);
                if (double.IsNaN(d) || double.IsInfinity(d)) return false;
                y = (decimal)d;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// y = f(x) and its pin row py = dy + y·zoom (PinArea counts rows from the bottom, the
        /// x axis lies in row dy); lastY is y
        /// </summary>
        public bool TryCalculate(decimal x, out decimal y, int zoom, int dy, out decimal lastY, out int py)
        {
            py = 0;
            lastY = decimal.MaxValue;
            if (!TryCalculate(x, out y)) return false;
            lastY = y;
            decimal row;
            try
            {
                row = Math.Round(dy + y * zoom, 0);
            }
            catch (OverflowException)
            {
                return false;
            }
            if (row < int.MinValue || row > int.MaxValue) return false;
            py = (int)row;
            return true;
        }

        /// <summary>
        /// Writes a GeoGebra formula in NCalc's syntax: "2x²" gives "2*x**(2)", "x^3" "x**3",
        /// "2sin(x)cos(x)" "2*Sin(x)*Cos(x)", "π" and "ℯ" (or "pi", "e") their values.
        /// </summary>
        protected static string ToNCalc(string formula)
        {
            StringBuilder sb = new StringBuilder();
            // The previous token ends a value (number, name, ")" or power): a value or "(" that
            // follows is multiplied.
            bool value = false;
            int i = 0;
            while (i < formula.Length)
            {
                char c = formula[i];
                int start = i;
                if (char.IsWhiteSpace(c))
                {
                    i++;
                    continue;
                }
                if (char.IsDigit(c) || c == '.')
                {
                    while (i < formula.Length && (char.IsDigit(formula[i]) || formula[i] == '.')) i++;
                    // scientific notation as GeoGebra writes it: 1.0E-5
                    if (i + 1 < formula.Length && formula[i] == 'E' && (char.IsDigit(formula[i + 1]) || formula[i + 1] == '-' || formula[i + 1] == '+'))
                    {
                        i += 2;
                        while (i < formula.Length && char.IsDigit(formula[i])) i++;
                    }
                    double number = double.Parse(formula.Substring(start, i - start), NumberStyles.Float, CultureInfo.InvariantCulture);
                    if (value) sb.Append('*');
                    sb.Append(((decimal)number).ToString(CultureInfo.InvariantCulture));
                    value = true;
                }
                else if (char.IsLetter(c))
                {
                    // π and ℯ are names of their own, so "2πx" is 2·π·x
                    i++;
                    if (c != 'π' && c != 'ℯ')
                    {
                        while (i < formula.Length && (char.IsLetterOrDigit(formula[i]) || formula[i] == '_') && formula[i] != 'π' && formula[i] != 'ℯ') i++;
                    }
                    string name = formula.Substring(start, i - start);
                    string function;
                    if (value) sb.Append('*');
                    if (_functions.TryGetValue(name, out function))
                    {
                        sb.Append(function);
                        value = false;
                    }
                    else
                    {
                        if (name == "π" || name == "pi") name = Math.PI.ToString("R", CultureInfo.InvariantCulture);
                        else if (name == "ℯ" || name == "e") name = Math.E.ToString("R", CultureInfo.InvariantCulture);
                        sb.Append(name);
                        value = true;
                    }
                }
                else if (Superscripts.IndexOf(c) >= 0)
                {
                    sb.Append("**(");
                    while (i < formula.Length && Superscripts.IndexOf(formula[i]) >= 0)
                    {
                        int digit = Superscripts.IndexOf(formula[i]);
                        sb.Append(digit < 10 ? (char)('0' + digit) : '-');
                        i++;
                    }
                    sb.Append(')');
                    value = true;
                }
                else
                {
                    i++;
                    if (c == '(')
                    {
                        if (value) sb.Append('*');
                        sb.Append('(');
                        value = false;
                    }
                    else if (c == ')')
                    {
                        sb.Append(')');
                        value = true;
                    }
                    else
                    {
                        sb.Append(c == '^' ? "**" : c.ToString());
                        value = false;
                    }
                }
            }
            return sb.ToString();
        }
    }
}
