/*
 * Pairs a list of TransferedDomainModel items with TotalRecords; the two are set independently, so
 * the count can differ from the list's size.
 */
using System.Collections.Generic;
using System.Web;

using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Common;
using static BRARENEX.Web.Common.Localizer;

namespace BRARENEX.Web.Models.TransferDomain
{
    public class TransferedDomainsModel : PaginationModel
    {
        public IList<TransferedDomainModel> TransferedDomains { get; set; }
        public int TotalRecords { get; set; }
    }
}
