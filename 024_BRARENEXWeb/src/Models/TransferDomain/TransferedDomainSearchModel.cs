/*
 * Adds user and registration identifiers and a Flag string to the paging fields inherited from
 * PaginationModel.
 */
using System.Web;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Common;
using static BRARENEX.Web.Common.Localizer;

namespace BRARENEX.Web.Models.TransferDomain
{
    public class TransferedDomainSearchModel : PaginationModel
    {
        public int UserId { get; set; }
        public string Flag { get; set; }
        public int RegistrationId { get; set; }
    }
}
