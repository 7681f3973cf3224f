/*
 * Reports whether scripting is installed; a new instance says true until set otherwise.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Website
{
    public class ScriptingStatusDto : StatusDto
    {
        public bool ScriptingInstalled { get; set; } = true;
    }
}
