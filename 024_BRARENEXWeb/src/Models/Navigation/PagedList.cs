using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARENEX.Web.Models.Navigation
{
    /// <summary>
    /// One page of a list: its items, the page (the first being 1), the page size and the number
    /// of items in all pages.
    /// </summary>
    public class PagedList<T> : List<T>
    {
        public PagedList(IEnumerable<T> source, int pageIndex, int pageSize)
        {
            var items = source == null ? new List<T>() : source.ToList();
            PageIndex = Math.Max(pageIndex, 1);
            PageSize = Math.Max(pageSize, 1);
            TotalItemCount = items.Count;
            AddRange(items.Skip((PageIndex - 1) * PageSize).Take(PageSize));
        }

        public int PageIndex { get; }

        public int PageSize { get; }

        public int TotalItemCount { get; }

        public int PageCount => (TotalItemCount + PageSize - 1) / PageSize;
    }

    public static class PagedListExtensions
    {
        /// <summary>
        /// The page <paramref name="pageIndex"/> (the first being 1) of <paramref name="pageSize"/> items.
        /// </summary>
        public static PagedList<T> ToPagedList<T>(this IEnumerable<T> source, int pageIndex, int pageSize)
        {
            return new PagedList<T>(source, pageIndex, pageSize);
        }
    }
}
