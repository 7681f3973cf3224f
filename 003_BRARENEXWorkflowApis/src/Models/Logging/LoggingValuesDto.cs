using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Logging
{
    public class LoggingValuesDto : StatusDto
    {
        /// <summary>
        /// Has no initializer, so it is null unless the producer assigns it.
        /// </summary>
        public List<LoggingValueDto> LoggingKeyvalues { get; set; }
        public string ServerIp { get; set; }

        /// <summary>
        /// The server's logging node's settings: where its info log is sent besides the file, and
        /// whether the server has the node each sink needs.
        /// </summary>
        public int ServerId { get; set; }
        public string MachineName { get; set; }
        public string MacAddress { get; set; }
        public bool RabbitMq { get; set; }
        public bool RabbitMqPossible { get; set; }
        public string RabbitMqExchange { get; set; }
        public bool ElasticSearch { get; set; }
        public bool ElasticSearchPossible { get; set; }
        public string ElasticSearchUri { get; set; }
        public string ElasticSearchIndex { get; set; }
    }
}
