/*
 * Carries a list of user web applications plus a TotalRecords count alongside inherited StatusDto
 * fields.
 */
namespace BRARENEX.Workflow.Apis.Models.SharePointServer
{
    using Shared;
    using System.Collections.Generic;

    public class SharePointUserWebApplicationListDto : StatusDto
    {
        public IList<SharePointUserWebApplicationDto> SharePointUserWebApplications { get; set; }

        public int TotalRecords { get; set; }
    }
}
