using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Providers.WinRmProvider
{
    /// <summary>
    /// What a script run answered: whether the run took place, and the lines the script wrote (its
    /// first line the JSON outcome {"Status":…,"ExecutionOutput":{"ExecutionStatus":…,"Message":…}}).
    /// </summary>
    public class WinRmOutputDto
    {
        public bool Status { get; set; }
        public List<string> Output { get; set; }
    }
}
