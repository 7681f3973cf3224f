/*
 * Returns a list of credit card types with a total record count.
 */
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.Gateway
{
    public class CreditCardTypesDto : Shared.StatusDto
    {
        public IList<CreditCardTypeDto> CreditCardTypes { get; set; }

        public int TotalRecords { get; set; }
    }
}
