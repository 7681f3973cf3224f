/*
 * Holds an item's billing terms: setup and promotional prices, default discounts, usage-based flag
 * and its list of recurring duration prices, with audit user ids excluded from serialization.
 */
namespace BRARENEX.Workflow.Apis.Models.BillingConfig
{
    using BRARENEX.Workflow.Apis.Models.Shared;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Web;
    using System.ComponentModel.DataAnnotations;

    public class ItemBillingDetailsDto : StatusDto
    {
        #region Public Properties
        
        public int ItemBillingDetailId { get; set; }

        public decimal SetupPrice { get; set; }

        /// <summary>
        /// The range is inclusive, so 0 through 99.99 pass validation and a discount of 100 or more
        /// is rejected.
        /// </summary>
        [Range(0, 99.99)]
        public decimal DefaultSetupDiscount { get; set; }

        [Range(0, 99.99)]
        public decimal DefaultRecurringDiscount { get; set; }

        public decimal PromotionalPrice { get; set; }

        public bool IsUsageBased { get; set; }

        public int PromotionalDurationId { get; set; }

        public string PromotionalDuration { get; set; }

        public IList<ItemRecurringDurationsDto> RecurringDurations { get; set; }

        /// <summary>
        /// IgnoreDataMember keeps AddedBy, ModifiedBy and DeletedBy out of data-contract
        /// serialization, so serializers honoring it neither read nor write them.
        /// </summary>
        [IgnoreDataMember]
        public int? AddedBy { get; set; }

        [IgnoreDataMember]
        public int? ModifiedBy { get; set; }

        [IgnoreDataMember]
        public int? DeletedBy { get; set; }

        #endregion
    }
}
