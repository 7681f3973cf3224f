/*
 * Holds one log file's name, path and text, tagged with a server IP, plus the inherited status
 * fields.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Logging
{
    public class LogFileDto : StatusDto

    {
        public string ServerIp { get; set; }

        public string LogFileName { get; set; }

        public string LogFilePath { get; set; }

        public string LogFileContent { get; set; }
    }
}
