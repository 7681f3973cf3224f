namespace BRARENEX.Web.Models.Navigation
{
    /// <summary>
    /// How a list's pager is drawn: the page shown, the number of items in all pages, the action
    /// that answers a page and whether its links are off.
    /// </summary>
    public class PagerOptions
    {
        public string AggregatorActionName { get; set; }

        public bool AreLinksDisabled { get; set; }

        /// <summary>
        /// The page shown, the first being 1.
        /// </summary>
        public int PageIndex { get; set; }

        public int TotalItemsCount { get; set; }
    }
}
