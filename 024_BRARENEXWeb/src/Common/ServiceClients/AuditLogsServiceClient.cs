using BRARENEX.Common.Constants;
using BRARENEX.Web.Models;
using BRARENEX.Web.Models.AuditLog;
using BRARENEX.Web.Models.Shared;


namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Both lookups return null for every input, so views must handle a missing model.
    /// </summary>
    public class AuditLogsServiceClient : ServiceClientBase
    {
        public AuditLogsModel GetAllAuditLogs(AuditLogsSearchModel AuditlogDetail)
        {
            return null;
        }

        /// <summary>
        /// Any id, including zero, gives null here.
        /// </summary>
        public AuditLogModel GetAuditLogDetail(int auditlogId)
        {
            return null;
        }


    }
}
