/*
 * Returns a list of email templates with a total record count and status.
 */
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.EmailTemplates
{
    public class EmailTemplatesDto : Shared.StatusDto
    {
        public IList<EmailTemplateDto> EmailTemplateList { get; set; }

        public int TotalRecords { get; set; }
    }
}
