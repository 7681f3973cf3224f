using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// One page of journal rules for a single organization.
    /// </summary>
    public class ExchangeJournalRulesModel : PaginationModel
    {
        public ExchangeJournalRulesModel()
        {
        }


        /// <summary>
        ///     The list of journal rules
        /// </summary>
        public IList<ExchangeJournalRuleModel> JournalRules { get; set; }

        /// <summary>
        ///     Total number of records in the database
        /// </summary>
        public int TotalRecords { get; set; }

        public int OrganizationId { get; set; }
    }
}
