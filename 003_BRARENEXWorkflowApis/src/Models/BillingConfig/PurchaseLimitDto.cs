using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.BillingConfig
{
    /// <summary>
    /// class to of purchase limit
    /// </summary>
    public class PurchaseLimitDto : StatusDto
    {
        /// <summary>
        /// Gets or sets UserId.
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// Gets or sets user currentbalance.
        /// </summary>
        public decimal CurrentBalance { get; set; }

        /// <summary>
        /// Gets or sets user credit limit.
        /// </summary>
        public decimal CreditLimit { get; set; }

        /// <summary>
        /// Gets or sets user allowed purchase limit.
        /// </summary>
        public decimal AllowedPurchaseLimit { get; set; }

        /// <summary>
        /// Gets or sets user default discount.
        /// </summary>
        public decimal DefaultDiscount { get; set; }
    }
}
