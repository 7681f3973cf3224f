/*
 * Holds one gateway's configuration: its list of configuration variables, a list of credit card
 * type codes, configured and default flags, owner and gateway ids, and a total record count.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Gateway;
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.Gateway
{
    public class GatewayConfigVariablesDto : StatusDto
    {
        public GatewayConfigVariablesDto()
        {
        }

        public IList<int> CreditCardTypes { get; set; }
        public IList<GatewayConfigVariableDto> GatewayConfVariables { get; set; }
        public int GatewayId { get; set; }
        public bool IsConfigured { get; set; }
        public bool IsDefault { get; set; }
        public int OwnerId { get; set; }
        public int TotalRecords { get; set; }
        /// <summary>
        /// The three currency values below carry IgnoreDataMember, so serializers that honor it
        /// neither write nor read them; they can only be set in code.
        /// </summary>
        [IgnoreDataMember]
        public int GatewayCurrencyId { get; set; }
        [IgnoreDataMember]
        public decimal ExchangeRate { get; set; }
        [IgnoreDataMember]
        public decimal Multiplier { get; set; }
    }
}
