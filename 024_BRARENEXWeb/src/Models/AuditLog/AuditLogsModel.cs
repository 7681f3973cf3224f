/*
 * Holds one page of audit log entries, the total record count and a user identifier, with paging
 * fields inherited from PaginationModel.
 */
using System.Collections.Generic;
using System.Web;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Common.Constants;

namespace BRARENEX.Web.Models.AuditLog
{
    public class AuditLogsModel : PaginationModel
    {
        public IList<AuditLogModel> AuditList { get; set; }

        public int TotalRecords { get; set; }


        public int UserId { get; set; }


    }
}
