using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Servers
{
    /// <summary>
    /// A setup script (by name, or its text) run on a managed server with its arguments, and the result code it answered.
    /// </summary>
    public class ServerScriptDto : StatusDto
    {
        public string ScriptName { get; set; }
        public string Script { get; set; }
        public string[] Arguments { get; set; }
        public int Timeout { get; set; }
        public string Result { get; set; }
    }
}
