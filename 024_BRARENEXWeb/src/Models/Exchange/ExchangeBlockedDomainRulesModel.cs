using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// One page of blocked domain rules for a single organization.
    /// </summary>
    public class ExchangeBlockedDomainRulesModel : PaginationModel
    {
        public ExchangeBlockedDomainRulesModel()
        {
        }


        /// <summary>
        ///     The list of blocked domain rules
        /// </summary>
        public IList<ExchangeBlockedDomainRuleModel> BlockedDomainRules { get; set; }

        /// <summary>
        ///     Total number of records in the database
        /// </summary>
        public int TotalRecords { get; set; }

        public int OrganizationId { get; set; }
    }
}
