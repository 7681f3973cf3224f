/*
 * Carries one log file to a page: the server address it came from, its name, its path and its text
 * content.
 */
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Logging
{
    public class LogFileModel : TemplateModel
    {
        public string ServerIp { get; set; }

        public string LogFileName { get; set; }

        public string LogFilePath { get; set; }

        public string LogFileContent { get; set; }
    }
}
