/*
 * Search filter for privacy records that adds user and registrant ids to the paging fields
 * inherited from PaginationDto.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.DomainRegistrants
{

    #region Request DTO's

    public class DomainRegistrantPrivacySearchDto : PaginationDto
    {
        public int UserId { get; set; }

        public int DomainRegId { get; set; }	   
    }
    

    #endregion
}
