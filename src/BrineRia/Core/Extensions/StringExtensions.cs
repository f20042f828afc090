using System;

namespace BrineRia.Core.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// Whether Value occurs in Source under the given comparison (e.g. ignoring case).
        /// </summary>
        public static bool Contains(this string Source, string Value, StringComparison Comparison)
        {
            return Source.IndexOf(Value, Comparison) >= 0;
        }
    }
}
