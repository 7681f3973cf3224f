/*
 * Search criteria for user gateways, built on PaginationModel, filtering by user, gateway,
 * ownership, flag and credit card type.
 */
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Gateway
{
    public class UserGatewaySearchModel : PaginationModel
    {
        public int UserId { get; set; }
        public int GatewayId  { get; set; }
        public bool IsOwner { get; set; }
        /// <summary>
        /// Nullable, so the HTML-based filter can be left unset rather than forced to a value.
        /// </summary>
        public int? IsHtmlBased { get; set; }

        public string Flag { get; set; }

        public int CreditCardTypeId { get; set; }

    }
}
