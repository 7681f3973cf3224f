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
    }
}
