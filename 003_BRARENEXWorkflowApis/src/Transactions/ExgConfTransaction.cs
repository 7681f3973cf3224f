/*
 * Configures an Exchange server role and the local records tied to it. Most calls build a
 * parameter object, get an agent for the role through ExchangeOf(Role(id), parameters), run one
 * agent command and turn its answer into a StatusDto through StatusOf. The exgmailboxdatabase and
 * exchangepfmailbox tables record which mailbox databases and public folder mailboxes each user
 * may use. Listings intersect the names the server reports with those rows, and a delete on the
 * server removes the rows only after the server succeeds. Organization sync settings are read and
 * written in the database alone, each call in its own UnitOfWorkScope that writes only when Commit
 * is called.
 */
using BRARENEX.Common.Hooks.Interfaces;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using AutoMapper;
using AutoMapper.QueryableExtensions;
using BRARENEX.DAL.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Exchange;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Resources;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The configuration of an Exchange server role: its mailbox databases and public folder
    /// mailboxes (and which of them each user may use), ActiveSync policies and Outlook Anywhere,
    /// all on the role's Exchange server, and the sync settings of its organizations.
    /// </summary>
    public class ExgConfTransaction : ExchangeBaseTransaction, IExgConfTransaction
    {

        #region Configurations

        private IEndpointsTransaction _endpoints;

        public IEndpointsTransaction Endpoints { get; set; }

        #endregion
        #region Exchange Configuration actions

        #region Mailbox Database Transactions

        /// <summary>
        /// Get list of Exchange Mailbox Databases
        /// </summary>
        /// <param name="exchange"></param>
        /// <returns></returns>
        public ExgMailboxDatabasesDto GetAllExchangeMailboxDatabases(ExgMailboxDatabaseSearchDto exchange)
        {
            var pdto = new ExchangeSettingsPDto();
            // The same command object is handed to ExchangeOf below and then run as-is, so its
            // Status parameter is what makes the second query return the Mounted state and file
            // paths.
            var status = new ExchangeCommandPDto { Command = BRARENEX.Workflow.Apis.Exchange.RemotePowerShellCmds.ExchangeDatabases, Parameters = new Dictionary<string, string> { ["Status"] = "True" } };
            // The agent is obtained with both parameter objects, so one agent serves both the name
            // listing and the raw command that follows.
            var agent = ExchangeOf(Role(exchange.ServerRoleId), pdto, status);
            // A null answer from the agent becomes an empty list, so the method still succeeds and
            // reports zero databases.
            var names = agent.GetMailboxDatabases(pdto)?.Databases ?? new List<string>();
            // mounted and the paths as Get-MailboxDatabase -Status tells of each
            var rows = agent.InvokeExchangeCommand(status)?.Rows ?? new List<Dictionary<string, string>>();
            // Looks up one column for one database: the first row whose Name matches
            // case-insensitively and that has the column, or null when none does. With no such
            // row, DatabasePath and LogFolderPath stay null in the result.
            string Property(string name, string property) => rows.Where(r => string.Equals(r["Name"], name, StringComparison.OrdinalIgnoreCase) && r.ContainsKey(property)).Select(r => r[property]).FirstOrDefault();
            // Only rows whose Mounted value is "True" in any case count as mounted. For example,
            // rows DB1 Mounted=True and DB2 Mounted=False give ["DB1"], so DB2 is reported as
            // dismounted.
            var mounted = rows
                .Where(r => r.TryGetValue("Mounted", out var state) && string.Equals(state, "True", StringComparison.OrdinalIgnoreCase)).Select(r => r["Name"]).ToList();
            using (var scope = new UnitOfWorkScope())
            {
                // Assignments are read only when a user is given; otherwise the table is not
                // queried at all.
                var assigned = exchange.UserId > 0
                    ? scope.Repository<ExgMailboxDatabase>().Where(d => d.UserId == exchange.UserId && d.ServerRoleId == exchange.ServerRoleId).ToList()
                    : new List<ExgMailboxDatabase>();
                // With a user, the result is that user's assigned databases on this role that the
                // server still reports, keeping the stored ids and flags but leaving the paths
                // empty. Without a user, it is every database the server reports, marked for
                // mailboxes and carrying the paths from the status rows. For example, assignments
                // DB1 and DB3 with server names DB1 and DB2 return only DB1.
                var databases = exchange.UserId > 0
                    ? assigned.Where(d => names.Contains(d.MailBoxDatabaseName, StringComparer.OrdinalIgnoreCase)).Select(d => new ExgMailboxDatabaseDto
                    {
                        MailboxDatabaseId = d.MailBoxDatabaseId, MailboxDatabaseName = d.MailBoxDatabaseName, ServerRoleId = d.ServerRoleId, UserId = d.UserId,
                        IsForMailBoxDB = d.IsForMailBoxDB, IsForArchiveMailboxDB = d.IsForArchiveMailboxDB, Mounted = mounted.Contains(d.MailBoxDatabaseName, StringComparer.OrdinalIgnoreCase)
                    }).ToList()
                    : names.Select(n => new ExgMailboxDatabaseDto { MailboxDatabaseName = n, ServerRoleId = exchange.ServerRoleId, IsForMailBoxDB = true, Mounted = mounted.Contains(n, StringComparer.OrdinalIgnoreCase),
                        DatabasePath = Property(n, "EdbFilePath"), LogFolderPath = Property(n, "LogFolderPath") }).ToList();
                // TotalRecords is simply the count of the list returned; no paging is applied.
                return new ExgMailboxDatabasesDto { IsSuccess = true, MailboxDatabases = databases, TotalRecords = databases.Count };
            }
        }

        /// <summary>
        /// Add mailbox database
        /// </summary>
        /// <param name="exchangePfMailboxDto"></param>
        /// <returns></returns>
        public StatusDto AddMailboxDatabase(ExgAddMailboxDatabaseDto exchangePfMailboxDto)
        {
            var pdto = new ExchangeDatabasePDto
            {
                DatabaseName = exchangePfMailboxDto.MailboxDatabaseName, DatabasePath = exchangePfMailboxDto.DatabasePath,
                LogFolderPath = exchangePfMailboxDto.LogFolderPath, ServerName = exchangePfMailboxDto.MailboxSever, Mount = exchangePfMailboxDto.Mount
            };
            // Only the server-side creation happens here; no assignment row is written, so a new
            // database appears to a user only after AssignMailboxDatabase2User.
            return StatusOf(ExchangeOf(Role(exchangePfMailboxDto.ServerRoleId), pdto).CreateExchangeDatabaseEx(pdto));
        }

        /// <summary>
        /// Update mailbox database
        /// </summary>
        /// <param name="exchangePfMailboxDto"></param>
        /// <returns></returns>
        public StatusDto UpdateMailboxDatabase(ExgUpdateMailboxDatabaseDto exchangePfMailboxDto)
        {
            var pdto = new ExchangeDatabasePDto { DatabaseName = exchangePfMailboxDto.MailboxDatabaseName, Mount = exchangePfMailboxDto.Mount };
            var exchange = ExchangeOf(Role(exchangePfMailboxDto.ServerRoleId), pdto);
            // The Mount flag picks the command: true mounts the database and false dismounts it.
            // Nothing else about the database is changed by an update.
            return StatusOf(exchangePfMailboxDto.Mount ? exchange.MountExchangeDatabase(pdto) : exchange.DismountExchangeDatabase(pdto));
        }

        /// <summary>
        /// Delete mailbox database
        /// </summary>
        /// <param name="exchangePfMailboxDto"></param>
        /// <returns></returns>
        public StatusDto DeleteMailboxDatabase(ExgUpdateMailboxDatabaseDto exchangePfMailboxDto)
        {
            var pdto = new ExchangeDatabasePDto { DatabaseName = exchangePfMailboxDto.MailboxDatabaseName };
            // The server is asked first, and the local rows are touched only when it reports
            // success, so a failed delete leaves every assignment in place.
            var status = StatusOf(ExchangeOf(Role(exchangePfMailboxDto.ServerRoleId), pdto).DeleteExchangeDatabase(pdto));
            if (status.IsSuccess)
            {
                using (var scope = new UnitOfWorkScope())
                {
                    // Removes the database's assignments for every user of this role, not just
                    // one. The name is compared in lower case, so "DB1" also clears rows stored as
                    // "db1".
                    scope.Execute(@"DELETE FROM ""exgmailboxdatabase"" WHERE ""serverroleid"" = @serverRoleId AND lower(""mailboxdatabasename"") = lower(@name)",
                        new { serverRoleId = exchangePfMailboxDto.ServerRoleId, name = exchangePfMailboxDto.MailboxDatabaseName });
                    scope.Commit();
                }
            }
            // The caller gets the server's status unchanged, whether or not rows were deleted.
            return status;
        }

        /// <summary>
        /// Assing mailbox database to a user
        /// </summary>
        /// <param name="exgDB"></param>
        /// <returns></returns>
        public StatusDto AssignMailboxDatabase2User(AssignExgMailboxDatabasesDto exgDB)
        {
            // A null list is treated as empty, which turns the call into clearing the user's
            // assignments on the request's role.
            var databases = exgDB.MailboxDatabases ?? new List<AssignExchangeDatabaseDto>();
            using (var scope = new UnitOfWorkScope())
            {
                // Each role that appears in the list or in the request is cleared once for this
                // user, and ids of zero are skipped. For example, list roles 5, 5, 7 with request
                // role 5 give deletes for 5 and 7. Roles the user has assignments on but that are
                // not named here are left untouched.
                foreach (var serverRoleId in databases.Select(d => d.ServerRoleId).Concat(new[] { exgDB.ServerRoleId }).Where(id => id > 0).Distinct())
                {
                    scope.Execute(@"DELETE FROM ""exgmailboxdatabase"" WHERE ""userid"" = @userId AND ""serverroleid"" = @serverRoleId", new { userId = exgDB.UserId, serverRoleId });
                }
                foreach (var database in databases)
                {
                    // Each entry becomes a new row as given; duplicate names in the list are not
                    // merged, and the database names are not checked against the server.
                    scope.Repository<ExgMailboxDatabase>().Insert(new ExgMailboxDatabase
                    {
                        UserId = exgDB.UserId, ServerRoleId = database.ServerRoleId, MailBoxDatabaseName = database.MailboxDatabaseName,
                        IsForMailBoxDB = database.IsForMailBoxDB, IsForArchiveMailboxDB = database.IsForArchiveMailboxDB, AddedBy = exgDB.AddedBy
                    });
                }
                // The deletes and inserts are committed together, so the user's assignment set is
                // replaced as one unit.
                scope.Commit();
            }
            // Success is reported unconditionally once the commit returns.
            return new StatusDto { IsSuccess = true, Message = Messages.Success };
        }
        #endregion

        #region Exchange Servers 

        /// <summary>
        /// Get Active sync policies
        /// </summary>
        /// <param name="serverRoleId"></param>
        /// <returns></returns>
        public ActiveSyncPoliciesDto GetAllActiveSyncPolicies(int serverRoleId)
        {
            var pdto = new ExchangeSettingsPDto();
            var exchange = ExchangeOf(Role(serverRoleId), pdto);
            // When this returns null, the list below is empty, so the lambda never reads
            // list.DefaultPolicy.
            var list = exchange.GetAllActiveSyncPoliciesSettings(pdto);
            // Each policy name costs one more call to the agent to read its full settings.
            var policies = (list?.Policies ?? new List<string>()).Select(name =>
            {
                var setting = new ActiveSyncPolicySettingPDto { PolicyName = name };
                ExchangeOf(Role(serverRoleId), setting);
                // When the agent has no settings for a listed name, a policy with only that name
                // is returned instead of being dropped.
                var policy = ToDto(exchange.GetActiveSyncPolicySettings(setting) ?? new ActiveSyncPolicyPDto { Name = name }, serverRoleId);
                // IsDefault is taken from the list's default name, compared case-insensitively,
                // and overrides whatever the settings answer held.
                policy.IsDefault = string.Equals(name, list.DefaultPolicy, StringComparison.OrdinalIgnoreCase);
                return policy;
            }).ToList();
            return new ActiveSyncPoliciesDto { IsSuccess = true, ActiveSyncPolicies = policies };
        }

        /// <summary>
        /// Get ActiveSync Policy
        /// </summary>
        /// <param name="exchangeDto"></param>
        /// <returns></returns>
        public ActiveSyncPolicyDto GetActiveSyncPolicy(DefaultASyncPolicyDto exchangeDto)
        {
            var setting = new ActiveSyncPolicySettingPDto { PolicyName = exchangeDto.Name };
            var policy = ExchangeOf(Role(exchangeDto.ServerRoleId), setting).GetActiveSyncPolicySettings(setting);
            // Null passes through for a policy the server does not return; otherwise the role id
            // of the request is stamped on the result.
            return policy == null ? null : ToDto(policy, exchangeDto.ServerRoleId);
        }

        /// <summary>
        /// Add active sync policy
        /// </summary>
        /// <param name="exchangeDto"></param>
        /// <returns></returns>
        public StatusDto AddActiveSyncPolicy(ActiveSyncPolicyDto exchangeDto)
        {
            var setting = new ActiveSyncPolicySettingPDto { PolicyName = exchangeDto.Name };
            // The name goes in the setting object and again inside the full policy built by
            // ToPDto.
            return StatusOf(ExchangeOf(Role(exchangeDto.ServerRoleId), setting).CreateActiveSyncPolicy(setting, ToPDto(exchangeDto)));
        }

        /// <summary>
        /// Update active sync policy
        /// </summary>
        /// <param name="exchangeDto"></param>
        /// <returns></returns>
        public StatusDto UpdateActiveSyncPolicy(ActiveSyncPolicyDto exchangeDto)
        {
            var setting = new ActiveSyncPolicySettingPDto { PolicyName = exchangeDto.Name };
            // The whole policy is sent, so every field of the request, including unset ones, is
            // applied to the server's policy.
            return StatusOf(ExchangeOf(Role(exchangeDto.ServerRoleId), setting).UpdateActiveSyncPolicySettings(setting, ToPDto(exchangeDto)));
        }

        /// <summary>
        /// Set active sync policy as default
        /// </summary>
        /// <param name="exchangeDto"></param>
        /// <returns></returns>
        public StatusDto SetActiveSyncPolicyAsDefault(DefaultASyncPolicyDto exchangeDto)
        {
            var setting = new ActiveSyncPolicySettingPDto { PolicyName = exchangeDto.Name };
            // Only the name is sent; the server decides what happens to the previous default.
            return StatusOf(ExchangeOf(Role(exchangeDto.ServerRoleId), setting).MakeActiveSyncPolicyAsDefault(setting));
        }

        /// <summary>
        /// Delete active sync policy
        /// </summary>
        /// <param name="exchangeDto"></param>
        /// <returns></returns>
        public StatusDto DeleteActiveSyncPolicy(DefaultASyncPolicyDto exchangeDto)
        {
            var setting = new ActiveSyncPolicySettingPDto { PolicyName = exchangeDto.Name };
            // No local rows are kept for policies, so nothing is deleted here beyond the server
            // call.
            return StatusOf(ExchangeOf(Role(exchangeDto.ServerRoleId), setting).DeleteActiveSyncPolicy(setting));
        }

        #endregion

        #region Exchange Public folder mailbox section
        /// <summary>
        /// Get Exchange public folder mailboxes
        /// </summary>
        /// <param name="exchangePfMailboxSearchDto"></param>
        /// <returns></returns>
        public ExchangePfMailboxesDto GetAllExchangePfMailboxes(ExchangePfMailboxSearchDto exchangePfMailboxSearchDto)
        {
            // With no role given, the role is that of the user's Exchange organization; with none, there is nothing to list (404).
            if (exchangePfMailboxSearchDto.ServerRoleId == 0)
            {
                using (var scope = new UnitOfWorkScope())
                {
                    // Resolves the role from the first organization the user owns that has a role
                    // and whose role name matches the Exchange role, ignoring case. This writes
                    // into the caller's search object, so the caller sees the resolved role id
                    // afterwards.
                    exchangePfMailboxSearchDto.ServerRoleId = exchangePfMailboxSearchDto.UserId == 0 ? 0 : scope.Repository<Organization>()
                        .Where(o => o.OwnerId == exchangePfMailboxSearchDto.UserId && o.ServerRoleId > 0 && string.Equals(o.RoleName, OrganizationTransaction.ExchangeRole, StringComparison.OrdinalIgnoreCase))
                        .Select(o => o.ServerRoleId).FirstOrDefault();
                }
                if (exchangePfMailboxSearchDto.ServerRoleId == 0)
                {
                    // Null, not an empty result, is returned when neither the request nor the
                    // user's organization supplies a role.
                    return null;
                }
            }
            var pdto = new ExchangePFSettingPDto();
            // The names are the values of the Recipients dictionary; its keys are not used. A null
            // answer becomes an empty list.
            var names = (ExchangeOf(Role(exchangePfMailboxSearchDto.ServerRoleId), pdto).GetPublicFolderMailboxes(pdto)?.Recipients ?? new Dictionary<string, string>()).Values.ToList();
            // Filtering needs both a user and AssignedOnly; a user without AssignedOnly sees every
            // public folder mailbox of the role.
            if (exchangePfMailboxSearchDto.UserId > 0 && exchangePfMailboxSearchDto.AssignedOnly)
            {
                using (var scope = new UnitOfWorkScope())
                {
                    var assigned = scope.Repository<ExchangePfMailbox>().Where(p => p.UserId == exchangePfMailboxSearchDto.UserId && p.ServerRoleId == exchangePfMailboxSearchDto.ServerRoleId).Select(p => p.PfMailboxName).ToList();
                    // Matching ignores case, and names assigned in the table but no longer on the
                    // server are dropped, because the server list is the one filtered.
                    names = names.Where(n => assigned.Contains(n, StringComparer.OrdinalIgnoreCase)).ToList();
                }
            }
            // Each entry carries only the name and the role id; other mailbox details are not read
            // from the server.
            var mailboxes = names.Select(n => new ExchangePfMailboxDto { PfMailboxName = n, ServerRoleId = exchangePfMailboxSearchDto.ServerRoleId }).ToList();
            return new ExchangePfMailboxesDto { IsSuccess = true, PfMailboxes = mailboxes, TotalRecords = mailboxes.Count };
        }

        /// <summary>
        ///  Add Exchange public folder mailbox
        /// </summary>
        /// <param name="exchangePfMailboxDto"></param>
        /// <returns></returns>
        public StatusDto AddExchangePfMailbox(ExchangePfMailboxDto exchangePfMailboxDto)
        {
            // The mailbox name is sent as both Name and MailboxName, and the chosen mailbox
            // database travels in Path.
            var pdto = new ExchangePFSettingPDto { Name = exchangePfMailboxDto.PfMailboxName, MailboxName = exchangePfMailboxDto.PfMailboxName, EmailAddress = exchangePfMailboxDto.PrimarySmtpAddress, Path = exchangePfMailboxDto.MailboxDatabase };
            // Like databases, creation writes no assignment row.
            return StatusOf(ExchangeOf(Role(exchangePfMailboxDto.ServerRoleId), pdto).CreatePublicFolderMailbox(pdto, exchangePfMailboxDto.ExcludeFromServingHierarchy));
        }

        /// <summary>
        ///  Update Exchange public folder mailbox
        /// </summary>
        /// <param name="exchangePfMailboxDto"></param>
        /// <returns></returns>
        public StatusDto UpdateExchangePfMailbox(UpdateExchangePfMailboxDto exchangePfMailboxDto)
        {
            // Only the name and the address-book flag reach the server; no other property of the
            // mailbox is changed.
            var pdto = new ExchangePFSettingPDto { Name = exchangePfMailboxDto.PfMailboxName, MailboxName = exchangePfMailboxDto.PfMailboxName };
            // a mailbox that serves no hierarchy is kept out of the address book as well
            return StatusOf(ExchangeOf(Role(exchangePfMailboxDto.ServerRoleId), pdto).UpdatePFMailboxSettings(pdto, new ExchAdvancePropertiesPDto { HideFromAddressBook = exchangePfMailboxDto.ExcludeFromServingHierarchy }));
        }

        /// <summary>
        /// Delete Exchange public folder mailbox
        /// </summary>
        /// <param name="exchangePfMailboxDto"></param>
        /// <returns></returns>
        public StatusDto DeleteExchangePfMailbox(ExchangePfMailboxDto exchangePfMailboxDto)
        {
            var pdto = new ExchangePFSettingPDto { Name = exchangePfMailboxDto.PfMailboxName, MailboxName = exchangePfMailboxDto.PfMailboxName };
            // As with databases, the server must succeed before any assignment row is removed.
            var status = StatusOf(ExchangeOf(Role(exchangePfMailboxDto.ServerRoleId), pdto).DeletePublicFolderMailbox(pdto));
            if (status.IsSuccess)
            {
                using (var scope = new UnitOfWorkScope())
                {
                    // Clears this mailbox for every user of the role, matching the name without
                    // regard to case.
                    scope.Execute(@"DELETE FROM ""exchangepfmailbox"" WHERE ""serverroleid"" = @serverRoleId AND lower(""pfmailboxname"") = lower(@name)",
                        new { serverRoleId = exchangePfMailboxDto.ServerRoleId, name = exchangePfMailboxDto.PfMailboxName });
                    scope.Commit();
                }
            }
            return status;
        }

        /// <summary>
        /// Assing public folder mailbox to a user
        /// </summary>
        /// <param name="exchangePfMailboxDto"></param>
        /// <returns></returns>
        public StatusDto AssignExchangePfMailbox2User(AssignExchangePfMailboxDto exchangePfMailboxDto)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // The user's rows for this one role are cleared first, so the list given replaces
                // them; a null or empty list leaves the user with none.
                scope.Execute(@"DELETE FROM ""exchangepfmailbox"" WHERE ""userid"" = @userId AND ""serverroleid"" = @serverRoleId", new { userId = exchangePfMailboxDto.UserId, serverRoleId = exchangePfMailboxDto.ServerRoleId });
                foreach (var name in exchangePfMailboxDto.PfMailboxes ?? new List<string>())
                {
                    // The names are inserted as given, with no case folding and no check against
                    // the server, and the API user is recorded as the one who added them.
                    scope.Execute(@"INSERT INTO ""exchangepfmailbox"" (""pfmailboxname"", ""userid"", ""serverroleid"", ""addedby"") VALUES (@name, @userId, @serverRoleId, @addedBy)",
                        new { name, userId = exchangePfMailboxDto.UserId, serverRoleId = exchangePfMailboxDto.ServerRoleId, addedBy = exchangePfMailboxDto.ApiUserId });
                }
                // Delete and inserts commit together, so the replacement is all or nothing.
                scope.Commit();
            }
            // Success is returned unconditionally after the commit.
            return new StatusDto { IsSuccess = true, Message = Messages.Success };
        }

        #endregion

        #region Outlook Availability

        /// <summary>
        /// Outlook Anywhere of a client access server of the role, changed on its Exchange server.
        /// </summary>
        public StatusDto UpdateOutlookAnywhere(OutlookAnywhrDto outlookAnywhrDto)
        {
            // The request's HostName maps to ExternalHostName; the other fields keep their names.
            var pdto = new OutlookAnywhrPDto
            {
                CasServer = outlookAnywhrDto.CasServer, ExternalHostName = outlookAnywhrDto.HostName, AuthenticationMode = outlookAnywhrDto.AuthenticationMode,
                SslOffloading = outlookAnywhrDto.SslOffloading, IpAddress = outlookAnywhrDto.IpAddress, RPCPath = outlookAnywhrDto.RPCPath
            };
            // The client access server to change is named inside the parameters; the role only
            // picks the Exchange server.
            return StatusOf(ExchangeOf(Role(outlookAnywhrDto.ServerRoleId), pdto).UpdateOutlookAnywhere(pdto));
        }

        /// <summary>
        /// One client access server's Outlook Anywhere as the list shows it.
        /// </summary>
        private OutlookAnywhrListDto GetOutlookAnywhrList(BRARENEX.Common.Provisioning.Dtos.Exchange.OutlookAnywhrPDto outlookAnywhrs)
        {
            // Wraps a single server in a list so that the caller can flatten many servers with
            // SelectMany. ServerCount is always 1 here, and ServerRoleId is left unset.
            return new OutlookAnywhrListDto
            {
                OutlookAnywhrList = new List<OutlookAnywhrDto>
                {
                    new OutlookAnywhrDto
                    {
                        CasServer = outlookAnywhrs.CasServer, HostName = outlookAnywhrs.ExternalHostName, AuthenticationMode = outlookAnywhrs.AuthenticationMode,
                        SslOffloading = outlookAnywhrs.SslOffloading, IpAddress = outlookAnywhrs.IpAddress, RPCPath = outlookAnywhrs.RPCPath
                    }
                },
                ServerCount = 1
            };
        }

        /// <summary>
        /// Outlook Anywhere on the role's client access servers, or on the one named.
        /// </summary>
        public OutlookAnywhrListDto GetOutlookAnywhereServers(OutlookAnywhrDto outlookAnywhrDto)
        {
            var pdto = new OutlookAnywhrPDto { CasServer = outlookAnywhrDto.CasServer };
            // An empty CasServer keeps every server; otherwise only servers whose name matches
            // ignoring case remain, even if the agent already filtered by the same name.
            var servers = (ExchangeOf(Role(outlookAnywhrDto.ServerRoleId), pdto).GetOutlookAnywhereServers(pdto)?.Servers ?? new List<OutlookAnywhrPDto>())
                .Where(s => string.IsNullOrEmpty(outlookAnywhrDto.CasServer) || string.Equals(s.CasServer, outlookAnywhrDto.CasServer, StringComparison.OrdinalIgnoreCase))
                .SelectMany(s => GetOutlookAnywhrList(s).OutlookAnywhrList).ToList();
            // The agent's objects carry no role, so the request's role id is copied onto each
            // entry.
            servers.ForEach(s => s.ServerRoleId = outlookAnywhrDto.ServerRoleId);
            // ServerCount is the number of entries after filtering.
            return new OutlookAnywhrListDto { IsSuccess = true, OutlookAnywhrList = servers, ServerCount = servers.Count };
        }
        #endregion

        #endregion

        #region AdSync
        /// <summary>
        /// The Exchange organizations with their sync settings, of the role or owner searched.
        /// </summary>
        public OrganizationsSyncDto GetAllExchangeOrganizations(OrganizationSyncSearchDto orgSearch)
        {
            // A null search means all Exchange-role organizations: a null RoleName defaults to the
            // Exchange role, and zero ids add no filter.
            orgSearch = orgSearch ?? new OrganizationSyncSearchDto();
            using (var scope = new UnitOfWorkScope())
            {
                // The role name matches ignoring case; a ServerRoleId or OwnerId of zero leaves
                // that condition out. For example, OwnerId 12 with ServerRoleId 0 returns every
                // Exchange organization owned by 12 on any role.
                var organizations = scope.Repository<Organization>().Where(o => string.Equals(o.RoleName, orgSearch.RoleName ?? OrganizationTransaction.ExchangeRole, StringComparison.OrdinalIgnoreCase)
                        && (orgSearch.ServerRoleId == 0 || o.ServerRoleId == orgSearch.ServerRoleId) && (orgSearch.OwnerId == 0 || o.OwnerId == orgSearch.OwnerId))
                    .OrderBy(o => o.SystemName).Select(ToDto).ToList();
                return new OrganizationsSyncDto { IsSuccess = true, Organizations = organizations, TotalRecords = organizations.Count };
            }
        }

        /// <summary>
        /// The organization's sync settings, or null for an unknown id.
        /// </summary>
        public OrganizationSyncDto GetOrganizationDetails(int organizationId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var organization = scope.Repository<Organization>().GetById(organizationId);
                // An unknown id gives null rather than a failed status.
                return organization == null ? null : ToDto(organization);
            }
        }

        /// <summary>
        /// Changes what the flag names: the mailbox database new mailboxes go to, the resource
        /// sync or the Active Directory sync (both for any other flag).
        /// </summary>
        public StatusDto UpdateOrganizationSyncStatus(ExgUpdateOrganizationADSyncDto inputDto)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var organization = scope.Repository<Organization>().GetById(inputDto.OrganizationId);
                if (organization == null)
                {
                    // A missing organization returns a refused status and nothing is written.
                    return Refused(Messages.OrganizationNotFound);
                }
                // The flag is compared exactly and with case, so a null or unknown flag, or one
                // with different casing, falls to the default and writes both sync flags.
                switch (inputDto.Flag)
                {
                    case MailboxDatabaseSync:
                        // The name is stored as given; a null or empty name later reads back as
                        // IsDatabaseSync false.
                        organization.MailboxDatabaseName = inputDto.MailboxDatabaseName;
                        break;
                    case ResourceSync:
                        organization.IsResourceSync = inputDto.IsResourceSync;
                        break;
                    case ADSync:
                        organization.IsADSync = inputDto.IsADSync;
                        break;
                    default:
                        organization.IsResourceSync = inputDto.IsResourceSync;
                        organization.IsADSync = inputDto.IsADSync;
                        break;
                }
                // The modifier is recorded for every branch before the single update and commit.
                organization.ModifiedBy = inputDto.ApiUserId;
                scope.Repository<Organization>().Update(organization);
                scope.Commit();
                return new StatusDto { IsSuccess = true, Message = Messages.UpdatedSuccessfully };
            }
        }
        #endregion
    

        #region Private Methods

        /// <summary>
        /// The flags of UpdateOrganizationSyncStatus.
        /// </summary>
        public const string MailboxDatabaseSync = "MailboxDatabase";
        public const string ResourceSync = "ResourceSync";
        /// <summary>
        /// These values are the case labels of the switch in UpdateOrganizationSyncStatus; any
        /// other string takes its default branch.
        /// </summary>
        public const string ADSync = "ADSync";

        /// <summary>
        /// The role as an organization of it, for ExchangeOf.
        /// </summary>
        private static Organization Role(int serverRoleId)
        {
            // Builds an unsaved organization carrying only the role id, so calls that have a role
            // id but no organization can still be passed to ExchangeOf.
            return new Organization { ServerRoleId = serverRoleId };
        }

        /// <summary>
        /// Copies the stored settings, and derives IsDatabaseSync from whether a mailbox database
        /// name is set: "DB1" gives true, null or empty gives false.
        /// </summary>
        private static OrganizationSyncDto ToDto(Organization organization)
        {
            return new OrganizationSyncDto
            {
                OrganizationId = organization.OrganizationId, SystemName = organization.SystemName, ServerRoleId = organization.ServerRoleId,
                MailboxDatabaseId = organization.MailboxDatabaseId, MailboxDatabaseName = organization.MailboxDatabaseName, FirstMailbox = organization.FirstMailbox,
                IsADSync = organization.IsADSync, IsResourceSync = organization.IsResourceSync, IsDatabaseSync = !string.IsNullOrEmpty(organization.MailboxDatabaseName),
                OUPath = organization.OUPath
            };
        }

        /// <summary>
        /// Copies the policy field for field for sending to the server; the role id is not carried,
        /// because the role is given to ExchangeOf separately.
        /// </summary>
        private static ActiveSyncPolicyPDto ToPDto(ActiveSyncPolicyDto policy)
        {
            return new ActiveSyncPolicyPDto
            {
                Name = policy.Name, DevicePolicyRefreshInterval = policy.DevicePolicyRefreshInterval, AllowNonProvisionableDevices = policy.AllowNonProvisionableDevices,
                DevicePasswordEnabled = policy.DevicePasswordEnabled, AlphanumericDevicePasswordRequired = policy.AlphanumericDevicePasswordRequired,
                MaxInactivityTimeDeviceLock = policy.MaxInactivityTimeDeviceLock, MinDevicePasswordLength = policy.MinDevicePasswordLength,
                PasswordRecoveryEnabled = policy.PasswordRecoveryEnabled, RequireDeviceEncryption = policy.RequireDeviceEncryption, AttachmentsEnabled = policy.AttachmentsEnabled,
                AllowSimpleDevicePassword = policy.AllowSimpleDevicePassword, DevicePasswordExpiration = policy.DevicePasswordExpiration,
                DevicePasswordHistory = policy.DevicePasswordHistory, IsDefault = policy.IsDefault
            };
        }

        /// <summary>
        /// The reverse copy of ToPDto, adding the role id that the server's answer does not hold.
        /// </summary>
        private static ActiveSyncPolicyDto ToDto(ActiveSyncPolicyPDto policy, int serverRoleId)
        {
            return new ActiveSyncPolicyDto
            {
                Name = policy.Name, DevicePolicyRefreshInterval = policy.DevicePolicyRefreshInterval, AllowNonProvisionableDevices = policy.AllowNonProvisionableDevices,
                DevicePasswordEnabled = policy.DevicePasswordEnabled, AlphanumericDevicePasswordRequired = policy.AlphanumericDevicePasswordRequired,
                MaxInactivityTimeDeviceLock = policy.MaxInactivityTimeDeviceLock, MinDevicePasswordLength = policy.MinDevicePasswordLength,
                PasswordRecoveryEnabled = policy.PasswordRecoveryEnabled, RequireDeviceEncryption = policy.RequireDeviceEncryption, AttachmentsEnabled = policy.AttachmentsEnabled,
                AllowSimpleDevicePassword = policy.AllowSimpleDevicePassword, DevicePasswordExpiration = policy.DevicePasswordExpiration,
                DevicePasswordHistory = policy.DevicePasswordHistory, IsDefault = policy.IsDefault, ServerRoleId = serverRoleId
            };
        }

        #endregion
    }
}
