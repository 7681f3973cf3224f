/*
 * Holds one page of Office 365 mail domains for a listing, with the paging fields coming from
 * PaginationModel.
 */
using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;
using BRARENEX.Web.Attributes.Validation;

namespace BRARENEX.Web.Models.Office365
{
    public class O365MailDomainsModel : PaginationModel
    {
        public IList<Office365MailDomainModel> ExchangeMailDomains { get; set; }
        /// <summary>
        /// A count kept apart from the list, so it need not equal ExchangeMailDomains.Count.
        /// </summary>
        public int TotalRecords { get; set; }
    }
}
