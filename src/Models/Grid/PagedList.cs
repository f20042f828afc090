using System;
using System.Collections.Generic;
using System.Linq;

namespace Gambling.Models.Grid
{
    /// <summary>
    /// One page of a list: the items of the page with the zero-based PageIndex, PageSize long,
    /// and the counts a pager needs.
    /// </summary>
    public class PagedList<T> : List<T>
    {
        public int PageIndex { get; private set; }
        public int PageSize { get; private set; }
        public int TotalCount { get; private set; }
        public int TotalPages { get; private set; }

        public PagedList(IEnumerable<T> Source, int PageIndex, int PageSize)
        {
            var Items = Source.ToList();
            this.PageIndex = PageIndex;
            this.PageSize = PageSize;
            TotalCount = Items.Count;
            TotalPages = (int)Math.Ceiling(TotalCount / (double)PageSize);
            AddRange(Items.Skip(PageIndex * PageSize).Take(PageSize));
        }

        public bool HasPreviousPage
        {
            get { return PageIndex > 0; }
        }

        public bool HasNextPage
        {
            get { return PageIndex + 1 < TotalPages; }
        }
    }
}
