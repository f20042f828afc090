using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Reflection;
using BrineRia.Model.Tracking;

namespace BrineRia.Lotto.Services.Lotto
{
    /// <summary>
    /// The grid page of the lottery profiles (commission, value payment, bet type limit) whose name
    /// contains the search text, in the order the grid asks for.
    /// </summary>
    internal static class ProfilePaging
    {
        public static List<T> GetPage<T>(ObjectQuery<T> Profiles, Int32 PageIndex, Int32 PageSize, String SortColumn, String SortOrder, String SearchText, out Int32 TotalRecords)
        {
            var Filtered = Profiles.Where("it.Profile like @SearchText and it.Status != @DeletedStatus",
                new ObjectParameter("SearchText", "%" + (SearchText ?? string.Empty) + "%"),
                new ObjectParameter("DeletedStatus", (byte)Status.Deleted));

            TotalRecords = Filtered.Count();

            // The column is spliced into Entity SQL, so only a scalar property of the profile passes.
            var Property = String.IsNullOrEmpty(SortColumn) ? null : typeof(T).GetProperty(SortColumn, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            string Column = Property != null && (Property.PropertyType.IsValueType || Property.PropertyType == typeof(string)) ? Property.Name : "Id";
            string Direction = "desc".Equals(SortOrder, StringComparison.OrdinalIgnoreCase) ? "DESC" : "ASC";

            return Filtered.Skip("it." + Column + " " + Direction + ", it.Id", "@Skip", new ObjectParameter("Skip", Math.Max(PageIndex, 0) * PageSize))
                           .Top("@Top", new ObjectParameter("Top", PageSize))
                           .ToList();
        }
    }
}
