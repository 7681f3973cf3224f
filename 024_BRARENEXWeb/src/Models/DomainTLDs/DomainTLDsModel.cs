/*
 * Pairs a list of DomainTLDModel items with TotalRecords; both are set independently, so the count
 * can differ from the list's size.
 */
using System.Collections.Generic;
using System.Web;

using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Common;
using static BRARENEX.Web.Common.Localizer;

namespace BRARENEX.Web.Models.DomainTLDs
{
    public class DomainTLDsModel : PaginationModel
    {
        public IList<DomainTLDModel> DomainTLDs { get; set; }
        public int TotalRecords { get; set; }
    }
}
