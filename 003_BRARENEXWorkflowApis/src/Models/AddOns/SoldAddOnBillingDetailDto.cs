/*
 * Carries the billing state of one sold add-on as a StatusDto subtype: its setup and recurring
 * discounts, recurring duration ids, invoice and paid-till dates, and quantity. Flag and ApiUserId
 * are marked IgnoreDataMember, so they stay out of data-contract serialization.
 */
using System;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.AddOns
{
    public class SoldAddOnBillingDetailDto : StatusDto
    {    
        #region public props

        public int SoldAddOnId { get; set; }
        public int SellableItemTypeId { get; set; }
        public int AddOnRecurringDurationId { get; set; }
        public decimal SetupDiscount { get; set; }    
        public decimal RecurringDiscount { get; set; }    
        public int RecurringDurationId { get; set; }
        /// <summary>
        /// These dates are nullable, so an unset date stays null instead of becoming
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? NextInvoiceDate { get; set; }
        public DateTime? PaidTillDate { get; set; }
        public int Quantity { get; set; }

        /// <summary>
        /// When the billing details were last changed.
        /// </summary>
        public DateTime? ModifiedDateTime { get; set; }
        
        [IgnoreDataMember]
        public string Flag { get; set; }

        [IgnoreDataMember]
        public int ApiUserId { get; set; }

        #endregion
}
}
