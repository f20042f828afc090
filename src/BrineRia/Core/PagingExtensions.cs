using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Reflection;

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

        /// <summary>
        /// Orders by the grid's sort column and direction through Dynamic LINQ. Only a column that
        /// names a public property path of T, such as "AggregateIncome.Date", is used, else Id;
        /// any direction other than "desc" sorts ascending.
        /// </summary>
        public static IQueryable<T> OrderByGridColumn<T>(this IQueryable<T> Source, string SortColumn, string SortOrder)
        {
            var Direction = "desc".Equals(SortOrder, StringComparison.OrdinalIgnoreCase) ? " desc" : " asc";
            var Type = typeof(T);
            var Path = new List<string>();
            foreach (var Segment in (SortColumn ?? string.Empty).Split('.'))
            {
                var Property = Type.GetProperty(Segment.Trim(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (Property == null) return Source.OrderBy("Id" + Direction);
                Path.Add(Property.Name);
                Type = Property.PropertyType;
            }
            return Source.OrderBy(string.Join(".", Path) + Direction);
        }
    }
}
