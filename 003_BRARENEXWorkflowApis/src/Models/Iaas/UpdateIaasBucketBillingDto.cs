/*
 * Groups the values for an update of bucket billing data: string item, owner and parser-instance
 * fields, integer VmUsageDataId and ApiUserId, and a Flag.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Iaas
{
    public class UpdateIaasBucketBillingDto : StatusDto
    {
        public string ItemName { get; set; }
        public string OwnerName { get; set; }
        public string ParserInstanceUuid { get; set; }
        public int VmUsageDataId { get; set; }
        public int ApiUserId { get; set; }
        public string Flag { get; set; }
    }
}
