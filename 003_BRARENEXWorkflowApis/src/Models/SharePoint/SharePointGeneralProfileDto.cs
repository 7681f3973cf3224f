/*
 * Holds a SharePoint user's site link, user name and general profile on top of the shared status
 * fields, with the server role and organization ids kept out of serialized data.
 */
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.SharePoint
{
    public class SharePointGeneralProfileDto : StatusDto
    {
        public int SPUserId { get; set; }
        public int SiteId { get; set; }
        public string UserName { get; set; }
        [IgnoreDataMember]
        public int ServerRoleId { get; set; }
        [IgnoreDataMember]
        public int OrganizationId { get; set; }
        public UserGeneralProfileDto GeneralProfile { get; set; }
    }
}
