using System;
using BRARENEX.Workflow.Apis.Attributes.Validation;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.BillingConfig
{
    /// <summary>
    /// class of User billing config detail
    /// </summary>
    public class UserBillingConfigDto : StatusDto, IEquatable<UserBillingConfigDto>
    {
        /// <summary>
        /// get or set userconfigid
        /// </summary>
        public int UserConfigId { get; set; }

        /// <summary>
        /// get or set billingconfigid
        /// </summary>
        public int BillingConfigId { get; set; }

        /// <summary>
        /// get or set userid
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// get or set UserName
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// get or set graceperiodduration
        /// </summary>
        public int? GracePeriodDuration { get; set; }

        /// <summary>
        /// get or set accesslockduration
        /// </summary>
        public int? AccessLockDuration { get; set; }

        /// <summary>
        /// get or set suspendafter
        /// </summary>
        public int? SuspendAfter { get; set; }

        /// <summary>
        /// get or set deleteuserduration
        /// </summary>
        public int? DeleteUserDuration { get; set; }

        /// <summary>
        /// get or set usagepercentage
        /// </summary>
        public int? UsagePercentage { get; set; }

        /// <summary>
        /// get or set autobilling
        /// </summary>
        public bool AutoBilling { get; set; }

        /// <summary>
        /// get or set invoiceenabled
        /// </summary>
        public bool InvoiceEnabled { get; set; }

        /// <summary>
        /// get or set creditlimit
        /// </summary>
        public decimal CreditLimit { get; set; }

        /// <summary>
        /// get or set defaultdiscount
        /// </summary>
        [Percentage]
        public decimal DefaultDiscount { get; set; }

        /// <summary>
        /// get or set flagbit value
        /// </summary>
        public string Flag { get; set; }

        public bool Equals(UserBillingConfigDto other)
        {
            return true;
        }
    }
}
