using System;

namespace Miritra.Zaltanex.TRI_KA_2.Businesslogic
{
    /// <summary>
    /// Rounding of displayed values and "nice" axis steps.
    /// </summary>
    internal static class MathHelpers
    {
        /// <summary>
        /// Significant digits kept by Round.
        /// </summary>
        private const int Digits = 3;

        /// <summary>
        /// Rounds to three significant digits, e.g. 8.9347 to 8.93 and 745.27 to 745.
        /// </summary>
        public static double Round(double value)
        {
            return Round(value, value);
        }

        /// <summary>
        /// Rounds value to the decimals that three significant digits of reference need, so all
        /// points of a curve get the resolution of its full-scale value (e.g. 12.3456 against a
        /// Uoc of 745 gives 12).
        /// </summary>
        public static double Round(double value, double reference)
        {
            if (double.IsNaN(value) || double.IsInfinity(value) || reference == 0 || double.IsNaN(reference) || double.IsInfinity(reference))
            {
                return value;
            }
            int decimals = Digits - 1 - (int)Math.Floor(Math.Log10(Math.Abs(reference)));
            if (decimals >= 0)
            {
                return Math.Round(value, Math.Min(decimals, 15));
            }
            double factor = Math.Pow(10, -decimals);
            return Math.Round(value / factor) * factor;
        }

        /// <summary>
        /// Smallest step of the 1-2-5 series that is not below value; 0 for values not above 0.
        /// </summary>
        public static double GetScale2(double value)
        {
            return GetScale(value, new double[] { 1, 2, 5 });
        }

        /// <summary>
        /// Like GetScale2 with the finer 1-2-2.5-5 series, for an axis whose step count is given.
        /// </summary>
        public static double GetScale3(double value)
        {
            return GetScale(value, new double[] { 1, 2, 2.5, 5 });
        }

        private static double GetScale(double value, double[] mantissas)
        {
            if (!(value > 0) || double.IsInfinity(value))
            {
                return 0;
            }
            double decade = Math.Pow(10, Math.Floor(Math.Log10(value)));
            foreach (double m in mantissas)
            {
                // A small tolerance keeps exact steps (e.g. 5) from moving to the next one.
                if (m * decade >= value * (1 - 1e-9))
                {
                    return m * decade;
                }
            }
            return 10 * decade;
        }
    }
}
