/*
 * Carries a sale of add-on resources against one sold plan, with one AddOns entry per resource.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.AddOns
{
    public class SellAddonDto : StatusDto
    {
        public int SoldAddOnId { get; set; }
        public int SoldPlanId { get; set; }
        public IList<AddOnResourcesDto> AddOns { get; set; }
        /// <summary>
        /// This and the following IgnoreDataMember members (ApiUserId, InvoiceItemId, SoldAddOnIDs,
        /// ViolationResource, OwnerId) are left out of serialized payloads.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }

        [IgnoreDataMember]
        public int InvoiceItemId { get; set; }

        [IgnoreDataMember]
        public IList<int> SoldAddOnIDs { get; set; }
        [IgnoreDataMember]
        public ResourceQtyViolationReportDto ViolationResource { get; set; }

        [IgnoreDataMember]
        public int OwnerId { get; set; }
    }
}
