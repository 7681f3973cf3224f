using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.SharePoint
{
    /// <summary>
    /// The page of a site's users: the site whose users it lists.
    /// </summary>
    public class SharePointUsersList : TemplateModel
    {
        public int SiteId { get; set; }
    }
}
