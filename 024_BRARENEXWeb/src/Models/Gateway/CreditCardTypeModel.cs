/*
 * Data model for one credit card type: its id, system and display names, two pattern strings, the
 * owning gateway's id and name, and an availability flag, on top of StatusModel.
 */
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Gateway
{
    public class CreditCardTypeModel : StatusModel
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
