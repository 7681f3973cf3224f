using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.Workflow.Apis.Models.Servers;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class ServersTransaction
    {
        #region Host messages

        /// <summary>
        /// The servers that hold a role of the given server type (the roles' ServerType), each once, with its
        /// name and the role as its type.
        /// </summary>
        public List<ServerDto> GetServerDetailListFiteredOnServerType(string serverType)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                return scope.Query<ServerDto>(@"SELECT DISTINCT ON (s.""serverid"") s.""serverid"", s.""name"" AS ""systemname"", s.""displayname"",
                        coalesce(s.""displayname"", s.""name"") AS ""server"", s.""serverip"", s.""platform"", r.""roleid"" AS ""servertypeid""
                    FROM ""servers"" s JOIN ""serverroles"" sr ON sr.""serverid"" = s.""serverid"" JOIN ""roles"" r ON r.""roleid"" = sr.""roleid""
                    WHERE r.""servertype"" = @serverType ORDER BY s.""serverid"", r.""roleid""", new { serverType }).ToList();
            }
        }

        /// <summary>
        /// Every server with its name and its type (the first role it holds; none when it holds no role).
        /// </summary>
        public List<ServerDto> GetAllServerDetailList()
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                return scope.Query<ServerDto>(@"SELECT DISTINCT ON (s.""serverid"") s.""serverid"", s.""name"" AS ""systemname"", s.""displayname"",
                        coalesce(s.""displayname"", s.""name"") AS ""server"", s.""serverip"", s.""platform"", sr.""roleid"" AS ""servertypeid""
                    FROM ""servers"" s LEFT JOIN ""serverroles"" sr ON sr.""serverid"" = s.""serverid""
                    ORDER BY s.""serverid"", sr.""roleid""", null).ToList();
            }
        }

        public MessageCenterDto GetWindowsServiceSystemEvents(string source)
        {
            return GetSystemEvents("WindowsService", source);
        }

        public MessageCenterDto GetWebServiceSystemEvents(string source)
        {
            return GetSystemEvents("WebService", source);
        }

        public MessageCenterDto GetWindowsUtilitySystemEvents(string source)
        {
            return GetSystemEvents("WindowsUtility", source);
        }

        public MessageCenterDto GetNativeUtilitySystemEvents(string source)
        {
            return GetSystemEvents("NativeUtility", source);
        }

        public MessageCenterDto GetVMSystemEvents(string source)
        {
            return GetSystemEvents("VMController", source);
        }

        /// <summary>
        /// The events the component (the error log's source name) logged since the last collection of its
        /// messages, by severity: a row with an exception type is an exception, one with only a message an
        /// error, one with only a description a warning; null when it logged none.
        /// </summary>
        private MessageCenterDto GetSystemEvents(string category, string source)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var rows = scope.Query<BRARENEX.DAL.Entities.ErrorLog>(@"SELECT * FROM ""errorlog"" WHERE ""sourcename"" = @source AND NOT ""isdeleted""
                    AND ""errorlogid"" > coalesce((SELECT max(greatest(""exceptionrowid"", ""errorrowid"", ""warningrowid"")) FROM ""messagecenter"" WHERE ""source"" = @source), 0)
                    ORDER BY ""errorlogid""", new { source }).ToList();
                if (rows.Count == 0)
                {
                    return null;
                }

                var exceptions = rows.Where(r => !string.IsNullOrEmpty(r.ExceptionType)).ToList();
                var errors = rows.Where(r => string.IsNullOrEmpty(r.ExceptionType) && !string.IsNullOrEmpty(r.ExceptionMsg)).ToList();
                var warnings = rows.Except(exceptions).Except(errors).ToList();
                return new MessageCenterDto
                {
                    Category = category,
                    Source = source,
                    Exception = exceptions.Count,
                    Error = errors.Count,
                    Warning = warnings.Count,
                    ExceptionRowId = exceptions.Select(r => r.ErrorLogId).DefaultIfEmpty().Max(),
                    ErrorRowId = errors.Select(r => r.ErrorLogId).DefaultIfEmpty().Max(),
                    WarningRowId = warnings.Select(r => r.ErrorLogId).DefaultIfEmpty().Max(),
                    DateAdded = DateTime.UtcNow
                };
            }
        }

        #endregion
    }
}
