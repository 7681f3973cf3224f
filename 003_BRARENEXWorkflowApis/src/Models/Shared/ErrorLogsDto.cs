/*
 * Holds a list of ErrorLogDto entries together with a separate TotalRecords count.
 */
using System.Collections.Generic;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.Shared
{
    public class ErrorLogsDto : StatusDto
    {
        //Properteis
        public IList<ErrorLogDto> ErrorLogs { get; set; }
        public int TotalRecords { get; set; }
    }
}
