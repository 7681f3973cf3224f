using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.Iaas
{
    /// <summary>
    /// The event of a control, the step it leads to and the fields that step sends.
    /// </summary>
    public class ActionMetaData
    {
        public string Event { get; set; }
        public string StepName { get; set; }
        public List<string> Fields { get; set; }
    }
}
