/*
 * Input for a generic Exchange report: the settings from ExchangeSettingsDto plus a command string
 * and a list of name/value field pairs.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    public class ExchangeGenericReportInputDto : ExchangeSettingsDto
    {
        public string Command { get; set; }
        public IList<ExchangeGenericReportArgumentsDto> ExchangeCustomReportOutputFields { get; set; }
    }
}
