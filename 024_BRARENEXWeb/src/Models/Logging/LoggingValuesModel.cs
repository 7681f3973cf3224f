using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Logging
{
    /// <summary>
    /// Admin page model pairing logging key values with the server address.
    /// </summary>
    public class LoggingValuesModel : TemplateModel
    {
        public List<LoggingValueModel> LoggingKeyvalues { get; set; }

        public string ServerIp { get; set; }

        /// <summary>
        /// The sinks chosen on the debug log page, as DebugLogLevel names ("RabbitMq, ElasticSearch").
        /// </summary>
        public string DebugLoggingLevels { get; set; }

        /// <summary>
        /// The server's logging node's settings as the back end keeps them: where its info log is
        /// sent besides the file, and whether the server has the node each sink needs.
        /// </summary>
        public int ServerId { get; set; }
        public string MachineName { get; set; }
        public bool RabbitMq { get; set; }
        public bool RabbitMqPossible { get; set; }
        public string RabbitMqExchange { get; set; }
        public bool ElasticSearch { get; set; }
        public bool ElasticSearchPossible { get; set; }
        public string ElasticSearchUri { get; set; }
        public string ElasticSearchIndex { get; set; }
    }
}
