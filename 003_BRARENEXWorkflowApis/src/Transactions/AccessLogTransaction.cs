using System;
using BRARENEX.DAL.Core;
using BRARENEX.Workflow.Apis.Models.Shared;
using Npgsql;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Keeps the actions done on the panel's data in the audit log (auditlog), as the audit log pages list them.
    /// </summary>
    public class AccessLogTransaction
    {
        public void SaveAccessLog(AccessLogAddDto accessLog)
        {
            int.TryParse(accessLog.PerformedBy, out var userId);
            using (var scope = new UnitOfWorkScope())
            {
                scope.Database.ExecuteSqlCommand(
                    "INSERT INTO auditlog (userid, actionname, actiondesc, sourceobjecttype, ipaddress, dateadded) VALUES (@userid, @action, @desc, @on, @ip, @at)",
                    new NpgsqlParameter("userid", userId),
                    new NpgsqlParameter("action", accessLog.PerformedAction),
                    new NpgsqlParameter("desc", accessLog.PerformedAction + " (" + accessLog.TimeZone + ")"),
                    new NpgsqlParameter("on", accessLog.PerformedOn),
                    new NpgsqlParameter("ip", (object)accessLog.PerformedByIp ?? DBNull.Value),
                    new NpgsqlParameter("at", accessLog.Timestamp));
                scope.SaveChanges();
            }
        }
    }

    /// <summary>
    /// The names the access log gives the actions on users and what they were done on.
    /// </summary>
    public static class NotificationConstants
    {
        public const string TenantUsers = "Tenant users";
        public const string ActionUserInserted = "User inserted";
        public const string ActionUserDeleted = "User deleted";
        public const string ActionUserPropertiesUpdated = "User properties updated";
        public const string ActionUserStatus = "User status changed";
        public const string ActionUserPolicyChanged = "User policy changed";
    }
}
