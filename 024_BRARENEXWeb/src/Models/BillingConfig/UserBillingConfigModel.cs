/*
 * Holds one user's billing settings: grace, lock, suspend and delete durations, usage percentage,
 * automatic billing and invoice flags, credit limit and discount. Equality with another model or
 * with a plain int looks only at UserId, so lists of these models can be matched by user.
 */
using System;
using System.Web;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Attributes.Validation;
namespace BRARENEX.Web.Models.BillingConfig
{
    public class UserBillingConfigModel : TemplateModel, IEquatable<UserBillingConfigModel>, IEquatable<int>
    {
        public int UserConfigId { get; set; }

        public int BillingConfigId { get; set; }

        public int? GracePeriodDuration { get; set; }

        public int? AccessLockDuration { get; set; }

        public int? SuspendAfter { get; set; }

        public int? DeleteUserDuration { get; set; }

        public int UsagePercentage { get; set; }

        /// <summary>
        /// New instances start with automatic billing and invoicing turned on unless set otherwise.
        /// </summary>
        public bool AutoBilling { get; set; } = true;

        public bool InvoiceEnabled { get; set; } = true;

        public int UserId { get; set; }

        public string UserName { get; set; }

        public decimal CreditLimit { get; set; }

        public decimal DefaultDiscount { get; set; }

        /// <summary>
        /// Compares UserId only: two models with UserId 5 but credit limits 100 and 200 are equal.
        /// List&lt;T&gt;.Contains and IndexOf use this through the default equality comparer.
        /// </summary>
        public bool Equals(UserBillingConfigModel other)
        {
            return this.UserId == other.UserId;
        }

        /// <summary>
        /// Lets a model be compared directly with a user id, so model.Equals(5) is true when UserId
        /// is 5.
        /// </summary>
        public bool Equals(int userId)
        {
            return this.UserId == userId;
        }
    }
}
