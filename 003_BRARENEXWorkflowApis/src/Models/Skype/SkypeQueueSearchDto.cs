/*
 * Gathers the queue search filters (name, organization and owner) and a sort direction, on top of
 * the paging members inherited from PaginationDto.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    
    public class SkypeQueueSearchDto : PaginationDto
    {
        #region Fields

        public string ResponseQueueName { get; set; }

        public int OrganizationId { get; set; }

        /// <summary>
        /// The direction of SortBy (asc or desc).
        /// </summary>
        public string SortDirection { get; set; }

        public int OwnerId
        {
            get;
            set;
        }

        #endregion
    }
}
