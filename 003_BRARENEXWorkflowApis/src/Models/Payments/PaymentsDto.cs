/*
 * Holds a list of payments and a total record count, plus inherited StatusDto fields.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Payments
{
    public class PaymentsDto:StatusDto
    {
        public IList<PaymentDto> Payments { get; set; }
        public int TotalRecords { get; set; }

    }
}
