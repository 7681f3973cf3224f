using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Adds, searches and reads audit log entries.
    /// </summary>
    public interface IAuditLogTransaction
    {
        StatusDto AddAuditLog(AuditLogDto audit);
        AuditsDto GetAllAuditLogs(AuditLogSearchDto audit);
        AuditLogDto GetAuditLogDetail(int auditLogId);
    }
}
