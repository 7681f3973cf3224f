using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// The model class for journal rule search UI
    /// </summary>
    public class ExchangeJournalRuleSearchModel : PaginationModel
    {
        public ExchangeJournalRuleSearchModel()
        {
        }
        /// <summary>
        ///     Organization id
        /// </summary>
        public int OrganizationId { get; set; }


        /// <summary>
        ///     The falg to display the information
        /// </summary>
        public string Flag { get; set; }
    }
}
