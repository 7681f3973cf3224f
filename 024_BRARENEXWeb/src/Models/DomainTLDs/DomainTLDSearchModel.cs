/*
 * Adds user, registration and TLD identifiers and a Flag string to the paging fields inherited
 * from PaginationModel.
 */
using System.Web;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Common;
using static BRARENEX.Web.Common.Localizer;

namespace BRARENEX.Web.Models.DomainTLDs
{
    public class DomainTLDSearchModel : PaginationModel
    {
        public int UserId { get; set; }
        public int DomainRegId { get; set; }
        public string Flag { get; set; }
        public int TLDId { get; set; }
    }
}
