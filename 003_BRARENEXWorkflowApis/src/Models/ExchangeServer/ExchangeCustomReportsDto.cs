/*
 * Holds custom Exchange report entries with a record total and the status fields from StatusDto.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    public class ExchangeCustomReportsDto : StatusDto
    {
        public IList<ExchangeCustomReportDto> ExchangeCustomReports { get; set; }
        /// <summary>
        /// Set on its own, so nothing here ties it to the number of items in the list.
        /// </summary>
        public int TotalRecords { get; set; }
    }
}
