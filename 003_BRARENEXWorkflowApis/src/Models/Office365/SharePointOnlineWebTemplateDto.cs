/*
 * Describes one web template by id, display name and locale id.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Office365
{
    public class SharePointOnlineWebTemplateDto : StatusDto
    {
        public string TemplateId { get; set; }
        public string Name { get; set; }
        public string Lcid { get; set; }
    }
}
