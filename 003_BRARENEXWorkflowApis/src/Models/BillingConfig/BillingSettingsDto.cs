using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.BillingConfig
{
    /// <summary>
    /// class of billing setting
    /// </summary>
    public class BillingSettingsDto : StatusDto
    {
        /// <summary>
        /// Gets or sets BillingEnabled.
        /// </summary>
        public bool BillingEnabled { get; set; }

        /// <summary>
        /// Gets or sets DecimalPrecision.
        /// </summary>
        public short DecimalPrecision { get; set; }

        /// <summary>
        /// Gets or sets CurrencySymbol.
        /// </summary>
        public string CurrencySymbol { get; set; }

        /// <summary>
        /// Gets or sets CurrencyCode.
        /// </summary>
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets CurrecyName.
        /// </summary>
        public string CurrencyName { get; set; }

        /// <summary>
        /// Gets or sets BillingStatus.
        /// </summary>
        public string BillingStatus { get; set; }

        /// <summary>
        /// Gets or sets OwnerBillingEnabled.
        /// </summary>
        public bool OwnerBillingEnabled { get; set; }

        /// <summary>
        /// Gets or sets OwnerDecimalPrecision.
        /// </summary>
        public short OwnerDecimalPrecision { get; set; }

        /// <summary>
        /// Gets or sets OwnerCurrencySymbol.
        /// </summary>
        public string OwnerCurrencySymbol { get; set; }

        /// <summary>
        /// Gets or sets OwnerCurrencyCode.
        /// </summary>
        public string OwnerCurrencyCode { get; set; }
    }
}
