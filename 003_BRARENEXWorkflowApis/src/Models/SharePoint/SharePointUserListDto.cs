/*
 * Returns a collection of SharePoint users together with a separate TotalRecords count.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.SharePoint
{
    public class SharePointUserListDto : StatusDto
    {
        public IList<SharePointUserDto> SPUsers { get; set; }
        public int TotalRecords { get; set; }
    }
}
