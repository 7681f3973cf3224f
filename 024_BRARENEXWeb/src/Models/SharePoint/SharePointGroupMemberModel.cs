using System.Web;
using BRARENEX.Model;
using BRARENEX.Service.Dto;
using BRARENEX.Web.CommonCode.Resources;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.SharePoint
{
    /// <summary>
    /// A single group member, identified only by login.
    /// </summary>
    public class SharePointGroupMemberModel
    {
        public string UserLogin { get; set; }
    }
}
