using BRARENEX.Workflow.Apis.Attributes.Validation;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.BillingConfig
{
    /// <summary>
    /// class of user billing credit
    /// </summary>
    public class UserBillingCreditDto : StatusDto
    {
        /// <summary>
        /// Gets or sets userid.
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// Gets or sets user credit limit.
        /// </summary>
        public decimal CreditLimit { get; set; }

        /// <summary>
        /// Gets or sets user default discount.
        /// </summary>
        [Percentage]
        public decimal DefaultDiscount { get; set; }
    }
}
