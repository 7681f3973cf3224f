using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.BillingConfig
{
    /// <summary>
    /// class of currency
    /// </summary>
    public class CurrencyDto : StatusDto
    {
        /// <summary>
        /// get or set currency id.
        /// </summary>
        public int CurrencyId { get; set; }

        /// <summary>
        /// Gets or sets CurrencyCode.
        /// </summary>
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets CurrencyName.
        /// </summary>
        public string CurrencyName { get; set; }

        /// <summary>
        /// Gets or sets DisplaySymbol.
        /// </summary>
        public string DisplaySymbol { get; set; }

        /// <summary>
        /// Gets or sets IsActivated.
        /// </summary>
        public bool? IsActivated { get; set; }
    }
}
