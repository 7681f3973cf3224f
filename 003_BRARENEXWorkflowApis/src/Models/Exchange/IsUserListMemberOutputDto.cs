/*
 * Carries a membership answer as one flag alongside inherited StatusDto members.
 */
namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    using BRARENEX.Workflow.Apis.Models.Shared;
    public class IsUserListMemberOutputDto : StatusDto
    {
        public bool IsMember { get; set; }
    }
}
