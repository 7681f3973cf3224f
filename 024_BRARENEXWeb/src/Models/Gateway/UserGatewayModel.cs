/*
 * Describes a gateway set up for an owner: its ids, currency, exchange rate and multiplier,
 * default and HTML flags, accepted card types and a list of name/value variables.
 * UserGatewayVariableModel is the item type of that list and, unlike the outer model, has no base
 * class.
 */
#region Imports 

using System.Collections.Generic;
using System.Web;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Gateway;

#endregion


namespace BRARENEX.Web.Models.Gateway
{
    public class UserGatewayModel : TemplateModel
    {
        public string GatewayName { get; set; }
        public int UserGatewayId { get; set; }
        public int GatewayId { get; set; }
        public int GatewayCurrencyId { get; set; }
        public decimal ExchangeRate { get; set; }
        public decimal Multiplier { get; set; }
        public int OwnerId { get; set; }
        public bool IsDefault { get; set; }
        public bool IsHtml { get; set; }
        /// <summary>
        /// The accepted card type ids are kept as one string rather than a list, and this model
        /// does not parse or check them.
        /// </summary>
        public string AcceptedCreditCardTypeIds { get; set; }
        public IList<UserGatewayVariableModel> UserVariables { get; set; }
    }

    public class UserGatewayVariableModel
    {
        public string VariableName { get; set; }
        public string VariableDescription { get; set; }
        public string VariableValue { get; set; }
    }
}
