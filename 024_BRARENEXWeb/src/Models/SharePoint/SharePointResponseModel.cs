using System.Collections.Generic;

namespace BRARENEX.Web.Models.SharePoint
{
    /// <summary>
    /// The items of a SharePoint list the back end answered (a site's groups, a group's members).
    /// </summary>
    public class SharePointResponseModel<T>
    {
        public IList<T> ListItems { get; set; }
    }
}
