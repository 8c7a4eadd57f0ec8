/*
 * Formats a ratio given as text (e.g. "0.375") as a percentage ("37.5%").
 */
using System;
using System.Globalization;

namespace RALDENO.Common
{
    public static class IntParser
    {
        public static string GetFormatpercent(string value)
        {
            double d;
            if (!double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out d) && !double.TryParse(value, out d))
            {
                d = 0;
            }
            return (d * 100).ToString("0.##", CultureInfo.InvariantCulture) + "%";
        }
    }
}
