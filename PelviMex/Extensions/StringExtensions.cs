/*
 * Converts strings to int or double without throwing, falling back to a default value. The shorter
 * overloads forward to the three-argument versions, supplying 0 or 0.0 and a standard number
 * style.
 */
using System;
using System.Globalization;

namespace PelviMex.Extensions
{
    public static class StringExtensions
    {
        public static int ToInt(this string s)
        {
            return ToInt(s, 0, NumberStyles.Integer);
        }

        public static int ToInt(this string s, int defaultValue)
        {
            return ToInt(s, defaultValue, NumberStyles.Integer);
        }

        public static int ToInt(this string s, int defaultValue, NumberStyles style)
        {
            int val;
            // Null, empty, badly formatted and out-of-range input all return defaultValue. Under
            // NumberStyles.Integer, "-42" gives -42 but "1,000" fails.
            if (!string.IsNullOrEmpty(s) && Int32.TryParse(s, style, NumberFormatInfo.InvariantInfo, out val))
                return val;

            return defaultValue;
        }

        public static double ToDouble(this string s)
        {
            // AllowThousands makes "1,234.5" parse as 1234.5. The invariant culture fixes ',' as
            // the group separator and '.' as the decimal point.
            return ToDouble(s, 0.0, NumberStyles.Float | NumberStyles.AllowThousands);
        }

        public static double ToDouble(this string s, double defaultValue)
        {
            return ToDouble(s, defaultValue, NumberStyles.Float | NumberStyles.AllowThousands);
        }

        public static double ToDouble(this string s, double defaultValue, NumberStyles style)
        {
            double val;
            if (!string.IsNullOrEmpty(s) && double.TryParse(s, style, NumberFormatInfo.InvariantInfo, out val))
                return val;

            return defaultValue;
        }
    }
}
