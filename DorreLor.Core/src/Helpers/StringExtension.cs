using System;
using System.Globalization;

namespace DorreLor.Core.Helpers
{
    public static class StringExtension
    {
        /// <summary>
        /// Text that is not a number, such as a blank payment slot, gives 0.
        /// </summary>
        public static int ToInt(this string text)
        {
            return int.TryParse(text, out var value) ? value : 0;
        }

        /// <summary>
        /// Reads yyyyMMddHHmm.
        /// </summary>
        public static DateTime ToDate(this string text)
        {
            return DateTime.ParseExact(text, "yyyyMMddHHmm", CultureInfo.InvariantCulture);
        }
    }
}
