/*
 * Describes a request to delete a SharePoint site, keyed by SPSiteId, which DataAnnotations
 * validation requires, plus OwnerId. The properties marked IgnoreDataMember are left out of
 * data-contract serialization, so code has to set them rather than read them from a serialized
 * message.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.SharePoint
{
    public class SharePointSiteDeleteDto : StatusDto
    {

        [Required]
        public int SPSiteId { get; set; }
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
        public int OwnerId { get; set; }
        [IgnoreDataMember]
        public int OrganizationId { get; set; }
        [IgnoreDataMember]
        public string SiteUrl { get; set; }
        [IgnoreDataMember]
        public int ServerRoleId { get; set; }
        [IgnoreDataMember]
        public bool IsSubSIte { get; set; }
    }
}
