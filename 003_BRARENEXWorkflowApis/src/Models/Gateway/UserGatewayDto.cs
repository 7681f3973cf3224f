/*
 * Shapes user gateway listings: UserGatewaysDto wraps UserGatewayDto entries with TotalRecords and
 * inherited status, and each entry nests its variables as name, description and value triples.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.Gateway
{
    public class UserGatewaysDto : StatusDto
    {
        public IList<UserGatewayDto> UserGateways { get; set; }
        /// <summary>
        /// Set on its own and not derived from UserGateways.Count.
        /// </summary>
        public int TotalRecords { get; set; }
    }

    public class UserGatewayDto : StatsDto
    {
        public int UserGatewayId { get; set; }
        public string GatewayName { get; set; }
        public int GatewayId { get; set; }

        public int OwnerId { get; set; }

        /// <summary>
        /// Same currency id, rate and multiplier trio as GatewayCurrencySettingDto.
        /// </summary>
        public int GatewayCurrencyId { get; set; }
        public decimal ExchangeRate { get; set; }
        public decimal Multiplier { get; set; }

        public bool IsDefault { get; set; }
        public string AcceptedCreditCardTypeIds { get; set; }

        public bool IsHtml { get; set; }

        public IList<UserGatewayVariableDto> UserVariables { get; set; }
    }

    public class UserGatewayVariableDto
    {
        public string VariableName { get; set; }

        public string VariableDescription { get; set; }

        public string VariableValue { get; set; }
    }
}
