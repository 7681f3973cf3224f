using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// The model class for blocked domain rule search UI
    /// </summary>
    public class ExchangeBlockedDomainReulesSearchModel : PaginationModel
    {
        public ExchangeBlockedDomainReulesSearchModel()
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
