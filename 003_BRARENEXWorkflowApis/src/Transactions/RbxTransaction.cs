/*
 * Stores one backup-settings row per server, reads and summarizes job log entries, and runs a
 * backup path search whose result is written to disk as gzip-compressed JSON session data. The
 * public methods that touch the database open their own UnitOfWorkScope and pass it to the static
 * helpers; they commit only when they write. Settings may not be saved or deleted while a rebuild
 * of the server is running, which is judged from recovery summary rows in the job log. Settings
 * returned to callers get their last backup from ToSetting, and summaries come from a stored
 * summary row or are built by Summarize, which ranks levels with Gravity.
 */
using BRARENEX.Common.Exceptions.Rbx;
using BRARENEX.Provisioning.Endpoints.Rbx;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using BRARENEX.Common.Constants;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.IO;
using BRARENEX.Workflow.Apis.Models.Rbx;
using BRARENEX.Workflow.Apis.Models.Servers;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using Newtonsoft.Json;
using ServerRoleEntity = BRARENEX.DAL.Entities.ServerRoles;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public class RbxTransaction : TransactionBase, IRbxTransaction
    {
        #region Properties

        /// <summary>
        /// An expression-bodied property, so ResolveType runs on every access; only
        /// GetRbxSettingsEx uses it, to ask for server summaries.
        /// </summary>
        private IServersTransaction ServersTransaction => ResolveType<IServersTransaction>();

        /// <summary>
        /// Used by SearchPath to list folders on the remote server; it shadows the IOTransaction
        /// type name, hence the fully qualified static call in SearchPath.
        /// </summary>
        private IIOTransaction IOTransaction => ResolveType<IIOTransaction>();

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
		public StatusDto UpdateRbxSettings(RbxSettingsDto rbxSettings)
        {
            // a setting without an id is a new one (one for each server); one with an id is that
            // server's setting changed
            using (var scope = new UnitOfWorkScope())
            {
                var repository = scope.Repository<RbxSettings>();
                // This one lookup by ServerId serves both the duplicate check and the choice
                // between insert and update.
                var existing = repository.FirstOrDefault(r => r.ServerId == rbxSettings.ServerId);
                // A second setting for a server is refused with an exception, not with a status.
                if (rbxSettings.Id == 0 && existing != null)
                {
                    throw new RbxEntryWithSameServerIdAlreadyExistsException(rbxSettings.ServerId);
                }
                // Checked before anything is written, so a refused change leaves the store as it
                // was.
                if (RebuildInProgress(scope, rbxSettings.ServerId))
                {
                    throw new RbxOperationNotAllowedException("The server is being rebuilt; its backup settings can't be changed now.");
                }

                var server = scope.Repository<Servers>().GetById(rbxSettings.ServerId);
                // Also NotFound when the id does not match the server's row: Id 7 sent for a
                // server whose row has Id 5 is refused, so an id cannot move a setting to another
                // server.
                if (server == null || (rbxSettings.Id != 0 && (existing == null || existing.Id != rbxSettings.Id)))
                {
                    return new StatusDto { IsSuccess = false, HttpStatus = HttpStatusCode.NotFound, Message = "Node not found." };
                }

                // Mapping into the existing row keeps the fields the DTO does not carry; a new row
                // starts empty.
                var entity = AutoMapper.Mapper.Map(rbxSettings, existing ?? new RbxSettings());
                // Zero or negative means the server manages its own backups: ServerId 12 with
                // ManagedServerId 0 stores 12.
                entity.ManagedServerId = rbxSettings.ManagedServerId > 0 ? rbxSettings.ManagedServerId : rbxSettings.ServerId;
                // A new row takes the server's name; an existing row keeps its session name after
                // mapping unless that is null. ToSetting matches log Source against this name.
                entity.SessionName = existing?.SessionName ?? server.Name;
                if (existing == null)
                {
                    repository.Insert(entity);
                }
                else
                {
                    repository.Update(entity);
                }
                // Reached only after every check has passed, so a thrown exception commits
                // nothing.
                scope.Commit();
                return new StatusDto { IsSuccess = true, HttpStatus = HttpStatusCode.OK, Message = "Rbx settings have been saved successfully" };
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public RbxSetting GetRbxSettings(int serverId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var entity = scope.Repository<RbxSettings>().FirstOrDefault(r => r.ServerId == serverId);
                // Null when the server has no setting; ToSetting reads the last backup within the
                // same scope.
                return entity == null ? null : ToSetting<RbxSetting>(scope, entity);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public StatusDto DeleteRbxSettings(int serverId, int apiUserId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                if (RebuildInProgress(scope, serverId))
                {
                    throw new RbxOperationNotAllowedException("The server is being rebuilt; its backup settings can't be removed now.");
                }
                var repository = scope.Repository<RbxSettings>();
                // Every row for the server is removed, though UpdateRbxSettings keeps only one.
                var settings = repository.Where(r => r.ServerId == serverId).ToList();
                foreach (var setting in settings)
                {
                    repository.Delete(setting);
                }
                scope.Commit();
                // An unknown server gives NotFound, not an exception.
                return new StatusDto { IsSuccess = settings.Count > 0, HttpStatus = settings.Count > 0 ? HttpStatusCode.OK : HttpStatusCode.NotFound };
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public RbxLoggingsDto GetRbxLoggingDetails(int serverId, string operationType)
        {
            return null;
        }

        /// <summary>
        /// The stored settings whose server holds the role (NotDefined: all), with their managed
        /// servers' names and, when asked, what their server-info agents tell of them.
        /// </summary>
        public IEnumerable<RbxSettingEx> GetRbxSettingsEx(int apiUserId, BRARENEX.Common.Constants.ServerRoles serverRole, bool withServerSummary)
        {
            // Declared outside the scope so the list outlives it for the summary step below.
            List<RbxSettingEx> settings;
            using (var scope = new UnitOfWorkScope())
            {
                // For NotDefined the filter below ignores this list.
                var roleServerIds = scope.Repository<ServerRoleEntity>().Where(r => r.RoleId == (int)serverRole).Select(r => r.ServerId).ToList();
                // ToSetting queries through scope, so ToList must run before the scope is
                // disposed.
                settings = scope.Repository<RbxSettings>().GetAll()
                    .Where(s => serverRole == BRARENEX.Common.Constants.ServerRoles.NotDefined || roleServerIds.Contains(s.ServerId))
                    .OrderBy(s => s.Id)
                    .Select(s => ToSetting<RbxSettingEx>(scope, s))
                    .ToList();
                foreach (var setting in settings)
                {
                    // A managed server that no longer exists leaves host name and IP null, which
                    // excludes it from the summary step.
                    var managedServer = scope.Repository<Servers>().GetById(setting.ManagedServerId);
                    setting.ManagedServerHostName = managedServer?.Name;
                    setting.ManagedServerIpAddress = managedServer?.ServerIp;
                }
            }

            // Runs after the scope is disposed, so the remote calls happen with no unit of work
            // open.
            if (withServerSummary)
            {
                foreach (var setting in settings.Where(s => s.ManagedServerHostName != null))
                {
                    try
                    {
                        var summary = ServersTransaction.GetServerSummary(setting.ManagedServerId);
                        setting.ManagedServerOperatingSystem = summary?.OsVersion;
                        // Total of Free over the disks, e.g. 10 and 25 give 35; null when the
                        // summary, its disk list or its disks are null.
                        setting.ManagedServerFreeSpace = summary?.DiskList?.Disk?.Sum(d => d.Free);
                    }
                    catch (Exception ex)
                    {
                        // an agent that does not answer leaves its server's details empty
                        BRARENEX.Common.Logging.FileLogger.Log(BRARENEX.Common.Logging.Caller.Rbx("GetRbxSettingsEx"), BRARENEX.Common.Logging.LogLevel.Warning, "The server-info agent of server " + setting.ManagedServerId + " did not answer", ex);
                    }
                }
            }
            return settings;
        }

        /// <summary>
        /// The entries of the job's log kept for the managed server, oldest first, at most
        /// PageSize (0: all).
        /// </summary>
        public IEnumerable<RbxLogs> GetRbxJobLogs(RbxLoggingSearchDto input, ServerExDto managedServer, int apiUserId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // Ordering by date, then Id, gives entries with equal timestamps a fixed order.
                var logs = scope.Repository<RbxJobLog>().Where(l => l.ServerId == managedServer.Id && l.JobId == input.JobId)
                    .OrderBy(l => l.CreatedDate).ThenBy(l => l.Id)
                    .Select(l => AutoMapper.Mapper.Map<RbxLogs>(l));
                // Zero or negative PageSize returns everything; ToList runs inside the scope
                // because the query is lazy.
                return (input.PageSize > 0 ? logs.Take(input.PageSize) : logs).ToList();
            }
        }

        /// <summary>
        /// Keeps in logs only the entries of the job of that kind (backup, or rebuild with
        /// isRecovery) and adds the job's summary to summaries; success when the job has entries.
        /// </summary>
        public void SyncGetRbxJobSummaries(Guid jobId, bool isRecovery, List<RbxLogs> summaries, List<RbxLogs> logs, out bool success)
        {
            // Changes the caller's list in place, so logs afterwards holds only this job's entries
            // of that kind.
            logs.RemoveAll(l => l.JobId != jobId || l.IsRecovery != isRecovery);
            var summary = Summarize(logs);
            if (summary != null)
            {
                summaries.Add(summary);
            }
            success = summary != null;
        }

        /// <summary>
        /// The job's summary (with every entry as a detail) and its entries, at most PageSize.
        /// </summary>
        public RbxJobLogsSearchResultDto SearchRbxJobLogs(List<RbxLogs> logs, RbxLoggingSearchDto input)
        {
            // Summary rows are excluded from both Logs and TotalCount; TotalCount is counted
            // before paging, so 30 entries with PageSize 10 give 10 logs and a count of 30.
            var entries = logs.Where(l => !l.IsSummary).OrderBy(l => l.CreatedDate).ThenBy(l => l.Id).ToList();
            return new RbxJobLogsSearchResultDto
            {
                IsSuccess = true,
                HttpStatus = HttpStatusCode.OK,
                Summary = Summarize(logs),
                Logs = input.PageSize > 0 ? entries.Take(input.PageSize).ToList() : entries,
                TotalCount = entries.Count
            };
        }

        /// <summary>
        /// Runs the path search on the environment's server and keeps what it found as session data
        /// (a zipped text file of JSON) under data.SessionDataKey.
        /// </summary>
        public T InvokeCommand<T>(RbxCommandEnvironment env, RbxBackupPathSearchDto data) where T : JobCollectors, new()
        {
            // Both entry points take the same path; env supplies only the server the listing runs
            // on.
            return SearchPath<T>(env, data);
        }

        /// <summary>
        /// As InvokeCommand, for the servers whose Exchange cmdlets are not loaded (the path search
        /// uses none).
        /// </summary>
        public T InvokeCommandNoExchangeCmdlets<T>(RbxCommandEnvironment env, RbxBackupPathSearchDto data) where T : JobCollectors, new()
        {
            return SearchPath<T>(env, data);
        }

        #region Helpers

        private T SearchPath<T>(RbxCommandEnvironment env, RbxBackupPathSearchDto data) where T : JobCollectors, new()
        {
            // a backup's folder is the session's folder of the server under the backup path
            var basePath = string.IsNullOrEmpty(data.SessionName)
                ? data.Path
                : Path.Combine(data.Path ?? string.Empty, data.SessionName, data.Server ?? string.Empty);
            var folders = IOTransaction.GetSubFoldersStructure(new FileFolderSearchDto { ServerId = env.ServerId, BasePath = basePath });
            if (!folders.IsSuccess)
            {
                // A failed listing surfaces as an exception carrying the agent's error text.
                throw new InvalidOperationException(folders.ErrorDesc);
            }

            var extensions = Split(data.Extension);
            var exclusions = Split(data.Exclusions);
            // A missing structure counts as empty; the filters below stay lazy until ToList.
            IEnumerable<FileFolderDto> found = folders.SubFolderStructure ?? new List<FileFolderDto>();
            found = found.Where(f =>
                (string.IsNullOrEmpty(data.Type) || string.Equals(f.ObjectType, data.Type, StringComparison.OrdinalIgnoreCase))
                && (data.IncludeSubFolders || string.Equals(Path.GetDirectoryName(f.FullPath)?.TrimEnd('/', '\\'), basePath.TrimEnd('/', '\\'), StringComparison.OrdinalIgnoreCase))
                && (extensions.Count == 0 || extensions.Any(e => f.Name.EndsWith(e.StartsWith(".") ? e : "." + e, StringComparison.OrdinalIgnoreCase)))
                && !exclusions.Any(x => f.FullPath.IndexOf(x, StringComparison.OrdinalIgnoreCase) >= 0));
            if (data.MaxFileCount > 0)
            {
                // Applied after filtering, so the first N matches in listing order are kept.
                found = found.Take(data.MaxFileCount);
            }
            // The cast to object gives both anonymous shapes a common type; details add size and
            // times.
            var items = found.Select(f => data.IncludeFileDetails
                ? (object)new { f.Name, f.FullPath, f.ObjectType, f.Size, f.CreationTime, f.ModifiedTime }
                : new { f.Name, f.FullPath, f.ObjectType }).ToList();

            var file = BRARENEX.Workflow.Apis.Transactions.IOTransaction.SessionDataFile(data.SessionDataKey);
            // File.Create overwrites an earlier file under the same key.
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (var stream = new GZipStream(File.Create(file), CompressionMode.Compress))
            {
                var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(items));
                stream.Write(bytes, 0, bytes.Length);
            }
            // Only the key and the count go back; callers read the items from the session file.
            return new T { SessionDataKey = data.SessionDataKey, ItemCount = items.Count };
        }

        private static List<string> Split(string list)
        {
            // Splits on commas or semicolons, trims and drops blanks: "txt; .log,, " gives txt and
            // .log; null gives an empty list.
            return (list ?? string.Empty).Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).Where(s => s.Length > 0).ToList();
        }

        /// <summary>
        /// A rebuild of the server has been started and not ended (its job's summary is Running).
        /// </summary>
        internal static bool RebuildInProgress(UnitOfWorkScope scope, int serverId)
        {
            // Only recovery summary rows targeting the server count, and only at RunningLevel; a
            // summary at any other level does not block.
            return scope.Repository<RbxJobLog>().Where(l => l.TargetServerId == serverId && l.IsRecovery && l.IsSummary)
                .Any(l => l.Level == RbxRestoreTransaction.RunningLevel);
        }

        private static TSetting ToSetting<TSetting>(UnitOfWorkScope scope, RbxSettings entity) where TSetting : RbxSetting
        {
            var setting = AutoMapper.Mapper.Map<TSetting>(entity);
            // Marks the result as successful for callers that read it as a status.
            setting.IsSuccess = true;
            // The newest non-recovery row, summary or entry, for the managed server and session;
            // with none, LastBackupDate and LastJobId stay null.
            var last = scope.Repository<RbxJobLog>()
                .Where(l => l.ServerId == entity.ManagedServerId && l.Source == entity.SessionName && !l.IsRecovery)
                .OrderByDescending(l => l.CreatedDate).FirstOrDefault();
            setting.LastBackupDate = last?.CreatedDate;
            setting.LastJobId = last?.JobId;
            return setting;
        }

        /// <summary>
        /// The job's summary: its summary entry, else one made of its entries (the first one's
        /// source and date, the gravest level, the last message); every entry is a detail.
        /// </summary>
        private static RbxLogs Summarize(IList<RbxLogs> logs)
        {
            var entries = logs.Where(l => !l.IsSummary).OrderBy(l => l.CreatedDate).ThenBy(l => l.Id).ToList();
            // When several summary rows are present, the first in list order is used.
            var summary = logs.FirstOrDefault(l => l.IsSummary);
            if (summary == null && entries.Count == 0)
            {
                return null;
            }
            if (summary == null)
            {
                // Job, server, source and date come from the earliest entry, the message from the
                // latest.
                summary = new RbxLogs
                {
                    JobId = entries[0].JobId,
                    ServerId = entries[0].ServerId,
                    IsRecovery = entries[0].IsRecovery,
                    IsSummary = true,
                    Source = entries[0].Source,
                    Level = entries.OrderByDescending(e => Gravity(e.Level)).First().Level,
                    Message = entries[entries.Count - 1].Message,
                    CreatedDate = entries[0].CreatedDate
                };
            }
            // Also replaces the details of a stored summary, changing that object in the caller's
            // list.
            summary.LogDetails = entries.Select(e => new RbxLogDetails { Source = e.Source, Level = e.Level, Message = e.Message, Date = e.CreatedDate }).ToList();
            return summary;
        }

        private static int Gravity(string level)
        {
            // Case-insensitive: Error 3, Warning 2, RunningLevel 1, anything else, null included,
            // 0.
            return string.Equals(level, "Error", StringComparison.OrdinalIgnoreCase) ? 3
                : string.Equals(level, "Warning", StringComparison.OrdinalIgnoreCase) ? 2
                : string.Equals(level, RbxRestoreTransaction.RunningLevel, StringComparison.OrdinalIgnoreCase) ? 1
                : 0;
        }

        #endregion
    }
}
