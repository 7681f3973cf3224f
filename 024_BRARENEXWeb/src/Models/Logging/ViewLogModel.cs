using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Logging
{
    /// <summary>
    /// A server's log file shown line by line.
    /// </summary>
    public class ViewLogModel : TemplateModel
    {
        public List<LoggingMessage> LogMessages { get; set; }

        public string LogFileName { get; set; }

        public string ServerIp { get; set; }
    }
}
