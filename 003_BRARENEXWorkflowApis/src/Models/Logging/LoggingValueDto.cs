/*
 * One logging key-value pair, held in public fields, not properties.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Logging
{
    public class LoggingValueDto : StatusDto
    {
        public string Key;
        public string Value;
    }
}
