/*
 * Holds a user's value for one gateway config variable, with its owner and inherited status
 * fields.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Gateway
{
    public class UserGatewayConfigDto : StatusDto
    {
        public int UserGatewayConfigId { get; set; }
        public int GatewayConfigVariableId { get; set; }
        public string VariableValue { get; set; }

        public int OwnerId { get; set; }
    }
}
