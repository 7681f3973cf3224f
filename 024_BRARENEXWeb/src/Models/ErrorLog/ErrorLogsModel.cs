/*
 * A list of ErrorLogModel entries with a separate TotalRecords count, alongside the paging fields
 * inherited from PaginationModel.
 */
namespace BRARENEX.Web.Models.ErrorLog
{
    using BRARENEX.Web.Models.Shared;
    using System.Collections.Generic;

    public class ErrorLogsModel : PaginationModel
    {
        public IList<ErrorLogModel> ErrorLogs { get; set; }
        public int TotalRecords { get; set; }
    }
}
