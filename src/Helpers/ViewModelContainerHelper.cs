using System;
using System.Linq;
using System.Linq.Expressions;
using MvcContrib.FluentHtml;

namespace Gambling.Helpers
{
    public static class ViewModelContainerHelper
    {
        /// <summary>
        /// Returns the last token after splitting the id (named like Referee.Something) by '_'
        /// 
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="Source"></param>
        /// <param name="MemberAccess"></param>
        /// <returns></returns>
        public static string MemberNameFor<T>(this IViewModelContainer<T> Source, Expression<Func<T, object>> MemberAccess) where T : class
        {
            // FluentHtml ids join nested members with '_'. The last token is the member name, so
            // "Referee_Name" gives "Name".
            return Source.IdFor(MemberAccess).Split('_').Last();
        }
    }
}
