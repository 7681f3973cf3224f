/*
 * Reports a user's disabled state alongside the status fields inherited from StatusDto.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ActiveDirectory
{
    public class ActiveDirectoryObjectStatusDto : StatusDto
    {
        public int UserId { get; set; }
        public bool IsDisabled { get; set; }
    }
}
