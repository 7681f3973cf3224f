using System.Web;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Common;
using BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Common.SelectList;
using BRARENEX.Web.Common.Enumerator;
using BRARENEX.Web.Attributes.Localize;

namespace BRARENEX.Web.Models.DomainTLDs
{
    /// <summary>
    /// Paged search criteria for top-level domains, narrowed by user, registrar or TLD id.
    /// </summary>
    public class DomainTLDSearchModel : PaginationModel
    {
        public int UserId { get; set; }
        public int DomainRegId { get; set; }
        public string Flag { get; set; }
        public int TLDId { get; set; }
    }
}
