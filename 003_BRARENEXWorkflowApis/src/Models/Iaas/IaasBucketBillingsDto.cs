/*
 * Wraps a list of bucket billing items and a TotalRecords count, plus the status fields from
 * StatusDto.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.Iaas
{
    public class IaasBucketBillingsDto : StatusDto
    {
        public IList<IaasBucketBillingDto> IaasBucketBilling { get; set; }
        public int TotalRecords { get; set; }
    }
}
