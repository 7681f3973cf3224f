using System.Collections.Generic;

namespace BRARENEX.Web.Common.DisplayObjects
{
    /// <summary>
    /// The head of a detail page: its title and the buttons beside it.
    /// </summary>
    public partial class BreadCrumbs
    {
        public string Title { get; set; }

        public List<BreadCrumbButton> Buttons { get; set; }
    }
}
