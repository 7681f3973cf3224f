/*
 * Carries the output of an Exchange command for a generic report: its name, description, the
 * command text and the rows it returned.
 */
using System.Collections.Generic;

namespace BRARENEX.Web.Models.ExchangeServer
{
    using Shared;

    public class ExchangeGenericReportListModel : TemplateModel
    {
        public string ReportName { get; set; }
        public string ReportDescription { get; set; }
        
        public string ExchangeCommand { get; set; }
        /// <summary>
        /// Each row is a string-to-string dictionary, so rows need not share keys. RecordCount is
        /// set on its own and is not computed from Records.
        /// </summary>
        public List <Dictionary<string, string>> Records { get; set; }
        public int RecordCount { get; set; }
    }
}
