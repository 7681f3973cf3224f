using System.Collections.Generic;

namespace BRARENEX.Web.Models.IO
{
    /// <summary>
    /// A list of results with their count, as a service call returns it.
    /// </summary>
    public class ResultOutModel<T>
    {
        public T ResultData { get; set; }
        public int Count { get; set; }
    }

    /// <summary>
    /// One page of results of a search: the items, their count and the page size.
    /// </summary>
    public class SearchDataOutModel<T>
    {
        public SearchDataOutModel(ResultOutModel<List<T>> result, int pageSize)
        {
            ResultData = result.ResultData ?? new List<T>();
            Count = result.Count;
            PageSize = pageSize;
        }

        public List<T> ResultData { get; set; }
        public int Count { get; set; }
        public int PageSize { get; set; }
    }
}
