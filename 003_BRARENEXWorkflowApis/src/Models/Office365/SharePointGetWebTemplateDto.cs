/*
 * Pairs an organization id with a locale id for looking up web templates.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Office365
{
    public class SharePointGetWebTemplateDto : StatusDto
    {
        public int OrganizationId { get; set; }
        public string Lcid { get; set; }
    }
}
