using System.Collections.Generic;

namespace BRARENEX.DAL.Core
{
    /// <summary>
    /// The scope as the Skype user transaction reaches it (scope.UnitOfWork.Repository&lt;T&gt;(), SaveChanges).
    /// </summary>
    public partial class UnitOfWorkScope
    {
        public UnitOfWorkScope UnitOfWork => this;
    }

    /// <summary>
    /// What a paged read asks: the filters (property name = value), the page (from 1) and its size (0: all).
    /// </summary>
    public class QueryModel
    {
        public Dictionary<string, object> Filters { get; set; } = new Dictionary<string, object>();

        public int PageIndex { get; set; }

        public int PageSize { get; set; }
    }

    /// <summary>
    /// One page of rows, with the page asked, the count of pages and of all rows matching.
    /// </summary>
    public class PagedList<T>
    {
        public int CurrentPageIndex { get; set; }

        public int PageCount { get; set; }

        public int RecordCount { get; set; }

        public List<T> Result { get; set; } = new List<T>();
    }
}
