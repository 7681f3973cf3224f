/*
 * Carries one gateway configuration variable (its identifier, name, description, help text, value
 * and two flags) along with the members inherited from StatsDto.
 */
#region Namespaces

using BRARENEX.Workflow.Apis.Models.Shared;

#endregion

namespace BRARENEX.Workflow.Apis.Models.Gateway
{
    public class GatewayConfigVariableDto : StatsDto
    {
        #region Properties

        /// <summary>
        /// Defaults to zero when not set.
        /// </summary>
        public int GatewayConfigVariableId { get; set; }

        public string VariableName { get; set; }

        public string VariableDescription { get; set; }

        public bool IsFixed { get; set; }

        public bool IsPost { get; set; }

        public string HelpText { get; set; }

        public string VariableValue { get; set; }

        #endregion
    }
}
