using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.BillingConfig
{
    /// <summary>
    /// class of currency search
    /// </summary>
    public class CurrencySearchDto : PaginationDto
    {
        /// <summary>
        /// Gets or sets currency name.
        /// </summary>
        public string CurrencyName { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether is activated.
        /// </summary>
        public bool? IsActivated { get; set; }
    }
}
