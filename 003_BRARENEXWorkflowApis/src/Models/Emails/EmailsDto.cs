/*
 * Holds one batch of emails together with TotalRecords, plus the inherited status fields.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.Emails
{
    public class EmailsDto : StatusDto
    {
        public EmailsDto()
        {
        }

        public IList<EmailDto> Emails { get; set; }
        public int TotalRecords { get; set; }
    }
}
