/*
 * Sorting and paging settings of a request: sort order and column, page number and page size.
 */
namespace Contracts
{
    internal interface IPagedRequest
    {
        string SortOrder { get; set; }
        string SortBy { get; set; }
        int CurrentPage { get; set; }
        int PageSize { get; set; }
    }
}
