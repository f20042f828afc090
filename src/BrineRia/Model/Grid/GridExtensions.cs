using System.Linq;
using Gambling.Models.Grid;

namespace BrineRia.Model.Grid
{
    public static class GridExtensions
    {
        /// <summary>
        /// Applies the grid's search filters and sort order, with no initial filter.
        /// </summary>
        public static IQueryable<T> FilterAndSortBy<T>(this IQueryable<T> Query, GridSettings Grid)
        {
            return LinqExtensions.FilterAndSortBy(Query, Grid, null);
        }
    }
}
