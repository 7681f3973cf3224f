/*
 * Holds paging and filter fields for searching user gateway records by gateway, user, owner and
 * card type.
 */
namespace BRARENEX.Workflow.Apis.Models.Gateway
{
    public class UserGatewaySearchDto : Shared.PaginationDto
    {
        public int GatewayId { get; set; }

        public int UserId { get; set; }

        public int OwnerId { get; set; }

        public int? IsHtmlBased { get; set; }

        public bool IsOwner { get; set; }

        public int CreditCardTypeId { get; set; }
    }
}
