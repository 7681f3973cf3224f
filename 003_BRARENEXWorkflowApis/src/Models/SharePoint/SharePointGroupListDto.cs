/*
 * Holds a list of SharePoint groups plus a TotalRecords count, and extends StatusDto.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.SharePoint
{
    public class SharePointGroupListDto :StatusDto
    {
        public IList<SharePointGroupDto> SharePointGroups { get; set; }
        public int TotalRecords { get; set; }
    }
}
