/*
 * Filters a paged site search through the members inherited from PaginationDto. OwnerId and
 * ParentSiteId carry IgnoreDataMember, so only the organization, site name and host header can
 * come from a serialized request.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Runtime.Serialization;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.SharePoint
{
    public class SharePointSiteSearchDto : PaginationDto
    {
        public int OrganizationId { get; set; }
        [IgnoreDataMember]
        public int OwnerId { get; set; }
        [IgnoreDataMember]
        public int ParentSiteId { get; set; }
        public string SiteName { get; set; }
        public string SPHostHeader { get; set; }
    }
}
