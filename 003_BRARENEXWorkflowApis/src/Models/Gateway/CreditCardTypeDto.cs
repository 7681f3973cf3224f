/*
 * Describes a credit card type offered through a payment gateway, with two regular-expression
 * strings, the gateway's id and name, and an availability flag.
 */
namespace BRARENEX.Workflow.Apis.Models.Gateway
{
    public class CreditCardTypeDto : Shared.StatusDto
    {
        public int CreditCardTypeId { get; set; }

        public string CreditCardTypeSystemName { get; set; }

        public string CreditCardTypeDisplayName { get; set; }

        public string RegularExpression { get; set; }

        public string RegularExpression2 { get; set; }

        public int GatewayId { get; set; }

        public string GatewayName { get; set; }

        public bool IsAvailable { get; set; }
    }
}
