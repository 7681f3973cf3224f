/*
 * Pairs a list of SharePoint roles with a member email and password, alongside the members it
 * inherits from StatusDto.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.SharePoint
{
    public class SharePointRoleListDto: StatusDto
    {
        public IList<SharePointRoleDto> SharePointRoles { get; set; }

        public string MemberEmail { get; set; }

        public string MemberPassword { get; set; }
    }
}
