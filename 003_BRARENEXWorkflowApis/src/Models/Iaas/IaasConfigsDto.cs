using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.Iaas
{
    /// <summary>
    /// The values entered so far in one step of an IaaS configuration wizard.
    /// </summary>
    public class IaasConfigsDto
    {
        public string StepName { get; set; }

        /// <summary>
        /// Null when no values were posted for the step.
        /// </summary>
        public List<IaasKeyValuePair> Data { get; set; }
    }
}
