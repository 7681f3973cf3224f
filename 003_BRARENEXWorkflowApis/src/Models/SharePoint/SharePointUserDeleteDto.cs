/*
 * Carries the request to delete one SharePoint user. Members marked IgnoreDataMember are left out
 * by serializers that honor that attribute, so in practice the caller supplies only SPUserId,
 * OwnerId and UserName.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Models.SharePoint
{
    public class SharePointUserDeleteDto : StatusDto
    {
        [Required]
        public int SPUserId { get; set; }
        [System.Runtime.Serialization.IgnoreDataMember]
        public int ApiUserId { get; set; }
        [System.Runtime.Serialization.IgnoreDataMember]
        public string SiteUrl { get; set; }
        [System.Runtime.Serialization.IgnoreDataMember]
        public int ServerRoleId { get; set; }
        [System.Runtime.Serialization.IgnoreDataMember]
        public string UserLogin { get; set; }
        [System.Runtime.Serialization.IgnoreDataMember]
        public int OrganizationId { get; set; }
        public int OwnerId { get; set; }
        public string UserName { get; set; }
    }
}
