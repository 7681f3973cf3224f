/*
 * Holds scripting settings for a virtual directory: .NET and PHP version strings and an enabled
 * switch, with the inherited status fields.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using Newtonsoft.Json;

namespace BRARENEX.Workflow.Apis.Models.Website
{
    public class ScriptingInputModel: StatusDto
    {


        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string VirtualDirectoryName { get; set; }

        public string DotNetVersion { get; set; }

        public string PHPVersion { get; set; }

        /// <summary>
        /// Defaults to true, so a payload that omits this field leaves the value true.
        /// </summary>
        public bool IsEnabled { get; set; } = true;

    }
}
