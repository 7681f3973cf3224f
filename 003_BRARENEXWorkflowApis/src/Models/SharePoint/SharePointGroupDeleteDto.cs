/*
 * Names a SharePoint group to delete by group name and site URL, and extends StatusDto.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.SharePoint
{
    public class SharePointGroupDeleteDto : StatusDto
    {
        public  string GroupName { get; set; }
        public string SiteUrl { get; set; }
        /// <summary>
        /// IgnoreDataMember keeps these three ids out of serialized input and output.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
        [IgnoreDataMember]
        public int ServerRoleId { get; set; }
        [IgnoreDataMember]
        public int OrganizationId { get; set; }
    }
}
