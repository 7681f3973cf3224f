namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's audit logs (AuditLogsController, prefix "audit-logs"). A
    /// {placeholder} is filled by the client's parameter of that name.
    /// </summary>
    public static class AuditLogsController
    {
        public const string GetAllAuditLogs = "audit-logs";
        public const string GetAuditLogDetail = "audit-logs/{auditLogId}";
    }
}
