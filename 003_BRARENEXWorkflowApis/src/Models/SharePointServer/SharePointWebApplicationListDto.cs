/*
 * Pairs a list of web applications, each a name and URL, with StatusDto fields.
 */
namespace BRARENEX.Workflow.Apis.Models.SharePointServer
{
    using Shared;
    using System.Collections.Generic;

    public class SharePointWebApplicationListDto : StatusDto
    {
        public IList<SharePointWebApplicationDto> SharePointWebApplications { get; set; }
    }
}
