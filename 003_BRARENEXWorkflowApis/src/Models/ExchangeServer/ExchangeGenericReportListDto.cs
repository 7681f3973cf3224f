/*
 * Result of a generic Exchange report: report name, description and command, plus the returned
 * records with a count and the inherited status fields.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    public class ExchangeGenericReportListDto : StatusDto
    {
        public string ReportName { get; set; }
        public string ReportDescription { get; set; }
        public string ExchangeCommand { get; set; }
        /// <summary>
        /// Each dictionary is one record, mapping string keys to string values.
        /// </summary>
        public List<Dictionary<string, string>> Records { get; set; }
        /// <summary>
        /// Set separately and not computed from Records.
        /// </summary>
        public int RecordCount { get; set; }
    }
}
