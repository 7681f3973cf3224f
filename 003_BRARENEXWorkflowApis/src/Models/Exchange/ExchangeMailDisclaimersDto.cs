/*
 * Holds a list of mail disclaimers and a total record count, plus inherited status fields.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class ExchangeMailDisclaimersDto : StatusDto
    {
        public IList<ExchangeMailDisclaimerDto> MailDisclaimers { get; set; }

        public int TotalRecords { get; set; }
    }
}
