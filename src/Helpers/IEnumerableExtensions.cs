/*
 * Joins a sequence into HTML text, adding a <br/> after every item.
 */
using System.Collections;
using System.Text;

namespace Gambling.Helpers
{
    public static class IEnumerableExtensions
    {

        public static string ToHtmlString(this IEnumerable source)
        {
            var sb = new StringBuilder("");
            // The foreach casts each element to string, so a non-string element throws
            // InvalidCastException. Values are appended without HTML encoding.
            foreach (string value in source)
            {
                sb.Append(value).Append("<br/>");
            }

            return sb.ToString();
        }      
    }
}
