/*
 * Identifies one SharePoint group member by login, extending StatusDto.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.SharePoint
{
    public class SharePointGroupMemberDto : StatusDto
    {
        public string UserLogin { get; set; }
    }
}
