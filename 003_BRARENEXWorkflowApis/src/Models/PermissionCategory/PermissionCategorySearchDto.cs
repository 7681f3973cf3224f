/*
 * Adds an owner and a user role to the paging settings inherited from PaginationDto, for searching
 * permission categories.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.PermissionCategory
{
    public class PermissionCategorySearchDto : PaginationDto
    {
        public int OwnerId { get; set; }

        public int UserRoleId { get; set; }
    }
}
