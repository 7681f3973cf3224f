/*
 * Response shape for a currency listing: a list of CurrencyDto entries plus a record total, on top
 * of StatusDto.
 */
namespace BRARENEX.Workflow.Apis.Models.BillingConfig
{
    using BRARENEX.Workflow.Apis.Models.Shared;
    using System.Collections.Generic;
    using System.Web;
    
    public class CurrenciesDto : StatusDto
    {
        #region Public Properties

        public IList<CurrencyDto> Currencies { get; set; }
        public int TotalRecords { get; set; }

        #endregion
    }
}
