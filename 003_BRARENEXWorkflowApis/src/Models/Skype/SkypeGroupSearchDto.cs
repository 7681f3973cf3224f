/*
 * Filters response groups by name, organization and owner, together with inherited pagination
 * settings.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    public class SkypeGroupSearchDto : PaginationDto
    {
        public string ResponseGroupName { get; set; }

        /// <summary>
        /// When omitted, this and OwnerId default to 0.
        /// </summary>
        public int OrganizationId { get; set; }

        public int OwnerId { get; set; }
    }
}
