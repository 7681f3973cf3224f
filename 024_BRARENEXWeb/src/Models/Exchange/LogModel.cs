using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.AuditLog;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// The activity log of a mailbox (or other recipient): what was done on it, by whom and when, from the panel's
    /// audit log.
    /// </summary>
    public class LogModel : StatusModel
    {
        public List<LogEntryModel> Results { get; set; } = new List<LogEntryModel>();

        public int TotalRecords { get; set; }

        public static LogModel GetLogModel()
        {
            return new LogModel();
        }

        /// <summary>
        /// The audit log's entries on the recipient (its name or address as the object of the action), newest first.
        /// </summary>
        public LogModel GetLog(string recipient)
        {
            var logs = new AuditLogsServiceClient().GetAllAuditLogs(new AuditLogsSearchModel { CurrentPage = 1, PageSize = 1000 });
            Results = (logs?.AuditList ?? new List<AuditLogModel>())
                .Where(l => string.Equals(l.ActionObjectName, recipient, StringComparison.OrdinalIgnoreCase))
                .Select(l => new LogEntryModel { Date = l.DateAdded, Action = l.ActionName, Description = l.ActionDesc, ObjectName = l.ActionObjectName, UserId = l.UserId })
                .OrderByDescending(l => l.Date).ToList();
            TotalRecords = Results.Count;
            return this;
        }
    }

    /// <summary>
    /// One entry of an activity log.
    /// </summary>
    public class LogEntryModel
    {
        public DateTime Date { get; set; }

        public string Action { get; set; }

        public string Description { get; set; }

        public string ObjectName { get; set; }

        public int UserId { get; set; }
    }
}
