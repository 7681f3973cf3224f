using System.Collections.Generic;
using BRARENEX.Web.Common.Helpers;

namespace BRARENEX.Web.Common.ViewModels
{
    /// <summary>
    /// A list page's request: its search model, the fields it filters on, and the pager the service
    /// client fills with the number of items found.
    /// </summary>
    public class DataSourceManager<T>
    {
        public T Model { get; set; }

        public List<FieldSearchModel> FilterFields { get; set; } = new List<FieldSearchModel>();

        public PagerModel Pager { get; } = new PagerModel();

        public LayOutManager LayoutManager { get; } = new LayOutManager();
    }

    /// <summary>
    /// One field of a search and the value looked for.
    /// </summary>
    public class FieldSearchModel
    {
        public string Field { get; set; }

        public object Value { get; set; }
    }

    public class PagerModel
    {
        /// <summary>
        /// The number of items found, of all pages.
        /// </summary>
        public int Total { get; set; }
    }
}
