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
            // The caller formats the ratio in the current culture, so it is read back in that culture.
            double d;
            double.TryParse(value, out d);
            return (d * 100).ToString("0.##", CultureInfo.InvariantCulture) + "%";
        }
    }
}
