/*
 * Carries a list of TLD prices and a record count, plus the shared status fields.
 */
#region Using Directives


using System.Web;
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;
#endregion

namespace BRARENEX.Workflow.Apis.Models.DomainTLDs
{
    public class DomainTLDPricesDto : StatusDto
    {
        #region Public Properties

        /// <summary>
        /// Starts as an empty list rather than null.
        /// </summary>
        public IList<DomainTLDPriceDto> DomainTLDPrices { get; set; } = new List<DomainTLDPriceDto>();

        public int TotalRecords { get; set; }

        #endregion
    }
}
