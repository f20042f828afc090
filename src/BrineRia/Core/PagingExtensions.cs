using System.Collections.Generic;
using System.Linq;

namespace BrineRia.Core
{
    public static class PagingExtensions
    {
        /// <summary>
        /// Returns the page with the zero-based index PageIndex, PageSize rows long.
        /// </summary>
        public static List<T> ToPagedList<T>(this IQueryable<T> Source, int PageIndex, int PageSize)
        {
            return Source.Skip(PageIndex * PageSize).Take(PageSize).ToList();
        }
    }
}
