/*
 * Wraps a list of web templates with the inherited StatusDto members; the list defaults to null.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Office365
{
    public class SharePointOnlineWebTemplateListDto : StatusDto
    {
        public IList<SharePointOnlineWebTemplateDto> SharePointWebTemplates { get; set; }
    }
}
