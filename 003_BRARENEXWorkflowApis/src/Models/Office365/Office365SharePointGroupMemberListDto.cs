/*
 * Pairs a list of group members with a TotalRecords count and status fields. The list starts as
 * null, and the count is never computed from it.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using BRARENEX.Workflow.Apis.Models.SharePoint;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Office365
{
    public class Office365SharePointGroupMemberListDto : StatusDto
    {
        public IList<Office365SharePointGroupMemberDto> Office365SharePointGroupMembers { get; set; }
        public int TotalRecords { get; set; }
    }
}
