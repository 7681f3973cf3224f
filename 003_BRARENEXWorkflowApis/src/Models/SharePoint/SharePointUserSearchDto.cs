/*
 * Adds site, organization, owner and user-name filters to the inherited paging fields; serializers
 * that honor IgnoreDataMember leave out OwnerId.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.SharePoint
{
    public class SharePointUserSearchDto : PaginationDto
    {
        public int SPSiteId { get; set; }
        public int OrganizationId { get; set; }
        [System.Runtime.Serialization.IgnoreDataMember]
        public int OwnerId { get; set; }
        public string UserName { get; set; }
    }
}
