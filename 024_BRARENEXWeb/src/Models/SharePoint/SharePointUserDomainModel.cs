using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.SharePoint
{
    /// <summary>
    /// The domain of a site's users' logins.
    /// </summary>
    public class SharePointUserDomainModel : StatusModel
    {
        public string Domain { get; set; }
    }
}
