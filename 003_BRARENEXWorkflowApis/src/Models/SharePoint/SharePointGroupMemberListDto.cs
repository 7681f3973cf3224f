/*
 * Holds a list of SharePoint group members plus a TotalRecords count, and extends StatusDto.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.SharePoint
{
    public class SharePointGroupMemberListDto : StatusDto
    {
        public IList<SharePointGroupMemberDto> SharePointGroupMembers { get; set; }
        public int TotalRecords { get; set; }
    }
}
