/*
 * Holds the login string for one group member entry.
 */
using System.Web;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.SharePoint
{
    public class SharePointGroupMemberModel
    {
        public string UserLogin { get; set; }
    }
}
