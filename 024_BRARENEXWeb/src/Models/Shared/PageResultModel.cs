namespace BRARENEX.Web.Models.Shared
{
    /// <summary>
    /// A search answer: the search model with its page of results.
    /// </summary>
    public class PageResultModel<T>
    {
        public T PageResult { get; set; }
    }
}
