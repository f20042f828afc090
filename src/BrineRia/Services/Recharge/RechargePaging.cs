namespace BrineRia.Services.Recharge
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;

    /// <summary>
    /// Sorting and paging for the jqGrid lists of the recharge services. The sort column must be a
    /// scalar property of the entity (any other name sorts by DefaultColumn); PageIndex is zero-based.
    /// </summary>
    internal static class RechargePaging
    {
        public static List<T> Page<T>(IQueryable<T> Query, Int32 PageIndex, Int32 PageSize, String SortColumn, String SortOrder, String DefaultColumn, out Int32 TotalRecords)
        {
            TotalRecords = Query.Count();
            var property = typeof(T).GetProperty(SortColumn ?? string.Empty, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (property == null || !(property.PropertyType.IsValueType || property.PropertyType == typeof(string)))
                property = typeof(T).GetProperty(DefaultColumn);
            var parameter = Expression.Parameter(typeof(T), "it");
            var keySelector = Expression.Lambda(Expression.Property(parameter, property), parameter);
            var method = string.Equals((SortOrder ?? string.Empty).Trim(), "desc", StringComparison.OrdinalIgnoreCase) ? "OrderByDescending" : "OrderBy";
            var ordered = Query.Provider.CreateQuery<T>(Expression.Call(typeof(Queryable), method, new[] { typeof(T), property.PropertyType }, Query.Expression, Expression.Quote(keySelector)));
            return ordered.Skip(Math.Max(PageIndex, 0) * PageSize).Take(PageSize).ToList();
        }
    }
}
