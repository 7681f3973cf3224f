using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Configuration;
using System.Linq;
using BRARENEX.Common.Helpers;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The records the mailbox transaction works on and the helpers it names: a mailbox is a row of
    /// exgmailbox; its Exchange server is its organization's (the server of the organization's role);
    /// a tenant is a user of the panel (the reseller that pays for a mailbox).
    /// </summary>
    public partial class ExgMailboxTransaction
    {
        #region Records

        /// <summary>
        /// A mailbox of an organization, as its row of exgmailbox keeps it; the mailbox itself is
        /// kept by the Exchange server (by its user principal name).
        /// </summary>
        [Table("exgmailbox")]
        internal class CExchangeMailbox : BusinessBaseObject
        {
            private UnitOfWorkScope _scope;

            public CExchangeMailbox()
            {
            }

            public CExchangeMailbox(UnitOfWorkScope scope)
            {
                _scope = scope;
                MailboxId = System.Guid.NewGuid();
            }

            /// <summary>
            /// The mailbox of that id (of any tenant when tenantId is 0), read in the scope.
            /// </summary>
            public CExchangeMailbox(UnitOfWorkScope scope, int tenantId, int? entityId)
            {
                _scope = scope;
                var row = scope.Repository<CExchangeMailbox>().GetById(entityId.GetValueOrDefault());
                if (row == null || (tenantId != 0 && row.TenantId != tenantId))
                {
                    throw new HCException(WorkflowExchangeMessages.MailboxNotFound);
                }
                foreach (var column in BRARENEX.DAL.Core.Data.EntityMap.For(typeof(CExchangeMailbox)).Columns)
                {
                    column.SetValue(this, column.GetValue(row));
                }
            }

            [Key]
            public int ExchangeMailboxId { get; set; }
            public Guid MailboxId { get; set; }
            public string MailboxType { get; set; }
            public string AccountName { get; set; }
            public string DisplayName { get; set; }
            public string EmailAddress { get; set; }
            public bool AccountDisabled { get; set; }
            public int OrganizationId { get; set; }
            public int OwnerId { get; set; }
            public int ServerRoleId { get; set; }
            public string UserPrincipalName { get; set; }
            public string MailDomainName { get; set; }
            public int MailboxSize { get; set; }
            public int CResourceId { get; set; }
            public string SubOU { get; set; }
            public string FirstName { get; set; }
            public string LastName { get; set; }
            public string InitialPassword { get; set; }
            public int? TenantId { get; set; }
            public int? AssignedTenantId { get; set; }
            public int? PayingTenantId { get; set; }
            public bool IsKeptAlive { get; set; }
            public int? ExchangeArchiveMailboxId { get; set; }
            public int ProcessInprogress { get; set; }
            public int? LongProcessTaskId { get; set; }

            public int Id => ExchangeMailboxId;

            public string Guid => MailboxId.ToString();

            public Guid ObjectGUID => MailboxId;

            [NotMapped]
            public bool AccountEnabled
            {
                get { return !AccountDisabled; }
                set { AccountDisabled = !value; }
            }

            /// <summary>
            /// Whether the paying tenant's hold on the mailbox is in force (the mailbox is not in the
            /// holding pool).
            /// </summary>
            public bool IsActive => !IsKeptAlive;

            [NotMapped]
            public RepoStates RepoState { get; set; }

            public UnitOfWorkScope Scope => _scope ?? (_scope = UnitOfWorkScope.Current);

            public CExchangeServer ExchangeServer => new CExchangeServer(Scope, OrganizationId);

            public StoredProcedures Sp => new StoredProcedures(Scope);

            public ResourceIdentityRecord ResourceIdentity => new ResourceIdentityRecord
            {
                Id = ExchangeMailboxId,
                UserName = (UserPrincipalName ?? "").Split('@')[0],
                Firstname = FirstName,
                Lastname = LastName,
                DisplayName = DisplayName
            };

            public MailboxEmailAddressRecord ExchangeMailboxEmailAddress => new MailboxEmailAddressRecord
            {
                UserPrincipalName = UserPrincipalName,
                UpnPrefix = (UserPrincipalName ?? "").Split('@')[0],
                UpnSuffix = (UserPrincipalName ?? "").Contains("@") ? UserPrincipalName.Substring(UserPrincipalName.IndexOf('@') + 1) : MailDomainName,
                InitialDomain = MailDomainName
            };

            public CResourceResource Resource => new CResourceResource { ObjectGUID = Guid, DisplayName = DisplayName };

            public PayingTenantRecord PayingTenant => new PayingTenantRecord { TenantId = PayingTenantId.GetValueOrDefault() };

            /// <summary>
            /// The organizational unit the mailbox's user is in: its organization's, or the sub-OU under it.
            /// </summary>
            public string OrganizationalUnitPath
            {
                get
                {
                    var organization = Scope.Repository<Organization>().GetById(OrganizationId);
                    return organization == null ? null : string.IsNullOrEmpty(SubOU) ? organization.OUPath : "OU=" + SubOU + "," + organization.OUPath;
                }
            }
        }

        /// <summary>
        /// The user a mailbox is made for: its name parts.
        /// </summary>
        internal class ResourceIdentityRecord
        {
            public int Id { get; set; }
            public string UserName { get; set; }
            public string Firstname { get; set; }
            public string Lastname { get; set; }
            public string DisplayName { get; set; }
        }

        /// <summary>
        /// A mailbox's user principal name, its parts, and its organization's first domain.
        /// </summary>
        internal class MailboxEmailAddressRecord
        {
            public string UserPrincipalName { get; set; }
            public string UpnPrefix { get; set; }
            public string UpnSuffix { get; set; }
            public string InitialDomain { get; set; }
        }

        internal class PayingTenantRecord
        {
            public int TenantId { get; set; }
        }

        /// <summary>
        /// The Exchange server of an organization (the server of its role), named by the organization's id.
        /// </summary>
        internal class CExchangeServer
        {
            private readonly UnitOfWorkScope _scope;

            public CExchangeServer(UnitOfWorkScope scope, int organizationId)
            {
                _scope = scope;
                Id = organizationId;
                Organization = scope.Repository<Organization>().GetById(organizationId);
                if (Organization == null)
                {
                    throw new HCException(WorkflowExchangeMessages.OrganizationNotFound);
                }
            }

            public int Id { get; private set; }

            public Organization Organization { get; private set; }

            public StoredProcedures Sp => new StoredProcedures(_scope);

            /// <summary>
            /// The agent of the server, each settings object given filled with the role's settings.
            /// </summary>
            public BRARENEX.Provisioning.Endpoints.Interfaces.IExchangeServerEndpoint Endpoint(params BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeSettingsPDto[] settings)
            {
                return new ExgMailboxTransaction().ExchangeOf(Organization, settings);
            }

            public ExchangeServerController GetController(UnitOfWorkScope scope = null)
            {
                return new ExchangeServerController(this, scope ?? _scope);
            }
        }

        /// <summary>
        /// A reseller's tenant: the user of the panel that pays for mailboxes.
        /// </summary>
        internal class CExchangeTenant
        {
            public int Id { get; set; }
        }

        /// <summary>
        /// A mailbox's assignment to the tenant it serves (on the mailbox's row).
        /// </summary>
        internal class CExchangeMailboxAssociation
        {
            public int Id { get; set; }
            public int? AssignedTenantId { get; set; }
        }

        /// <summary>
        /// The archive of a mailbox (the mailbox's id names it), as the Exchange server keeps it.
        /// </summary>
        internal class CExchangeArchiveMailbox
        {
            public CExchangeArchiveMailbox(CExchangeMailbox mailbox)
            {
                Mailbox = mailbox;
            }

            public CExchangeMailbox Mailbox { get; private set; }

            public int EntityId => Mailbox.ExchangeMailboxId;

            /// <summary>
            /// Enables or disables the archive on the Exchange server and records whether the mailbox has one.
            /// </summary>
            public StatusDto EnableOrDisableArchiveMailbox(bool isEnabled)
            {
                var pdto = new BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto { UserPrincipalName = Mailbox.UserPrincipalName, OrganizationName = Mailbox.ExchangeServer.Organization.SystemName };
                var status = StatusOf(Mailbox.ExchangeServer.Endpoint(pdto).UpdateArchiveMailbox(pdto, isEnabled));
                if (status.IsSuccess)
                {
                    Mailbox.ExchangeArchiveMailboxId = isEnabled ? Mailbox.ExchangeMailboxId : (int?)null;
                    Mailbox.Scope.Repository<CExchangeMailbox>().Update(Mailbox);
                    Mailbox.Scope.SaveChanges();
                }
                return status;
            }
        }

        /// <summary>
        /// A distribution list of an organization (its group row of activedirectoryobject, as the list transaction writes it).
        /// </summary>
        internal class CExchangeResourceList
        {
            public int Id { get; set; }
            public string EmailAddress { get; set; }
            public string DisplayName { get; set; }
            public CExchangeServer ExchangeServer { get; set; }
        }

        /// <summary>
        /// A long task (a bulk run) and how far it got, kept in clongprocesstask.
        /// </summary>
        [Table("clongprocesstask")]
        internal class CLongProcessTask : BusinessBaseObject
        {
            private UnitOfWorkScope _scope;

            public CLongProcessTask()
            {
            }

            public CLongProcessTask(UnitOfWorkScope scope)
            {
                _scope = scope;
            }

            [Key]
            public int Id { get; set; }
            public string Name { get; set; }
            public int Progress { get; set; }
            public int BadProgress { get; set; }
            public int Interval { get; set; }

            public StoredProcedures Sp => new StoredProcedures(_scope ?? UnitOfWorkScope.Current);
        }

        /// <summary>
        /// A file an object's record points at (by the object's Guid), kept in cobjectfilepath.
        /// </summary>
        [Table("cobjectfilepath")]
        internal class CObjectFilePath
        {
            [Key]
            public int Id { get; set; }
            public string Guid { get; set; }
            public string Path { get; set; }
        }

        internal enum RepoStates
        {
            Unchanged = 0,
            Added = 1,
            Changed = 2,
            Deleted = 3
        }

        internal enum LongTasks
        {
            AddBulkMailbox = 1,
            EditBulkMailbox = 2,
            ExchangeMailboxUpdate = 3
        }

        internal enum LongProgressCounterName
        {
            MailboxFailedResult = 1
        }

        #endregion

        #region Stored procedures

        /// <summary>
        /// The work the mailbox records' procedures did, in the scope they are called in; each commits
        /// what it wrote, as a procedure does.
        /// </summary>
        internal class StoredProcedures
        {
            private readonly UnitOfWorkScope _scope;

            public StoredProcedures(UnitOfWorkScope scope)
            {
                _scope = scope ?? UnitOfWorkScope.Current;
            }

            private BRARENEX.DAL.Core.Repository<CExchangeMailbox> Mailboxes => _scope.Repository<CExchangeMailbox>();

            /// <summary>
            /// The mailbox of the holding pool kept under that address on that server, into the collection.
            /// </summary>
            public void spCMailBoxObtainExgMailbox(int? exchangeServerId, string userPrincipalName, EntityCollection<CExchangeMailbox> into)
            {
                into.AddRange(Mailboxes.Where(m => m.OrganizationId == exchangeServerId.GetValueOrDefault() && m.IsKeptAlive
                                                   && string.Equals(m.UserPrincipalName, userPrincipalName, StringComparison.OrdinalIgnoreCase)).Take(1));
            }

            public bool spCheckPIIResourceAlreadyExists(int tenantId, int? mailboxId)
            {
                var mailbox = Mailboxes.GetById(mailboxId.GetValueOrDefault());
                return mailbox != null && mailbox.PayingTenantId == tenantId;
            }

            /// <summary>
            /// Records the tenant that pays for the mailbox and the customer tenant it serves.
            /// </summary>
            public void spStampPayingTenantForResource(int tenantId, int? mailboxId, int customerTenantId, int apiUserId)
            {
                var mailbox = Mailboxes.GetById(mailboxId.GetValueOrDefault());
                if (mailbox == null)
                {
                    return;
                }
                mailbox.PayingTenantId = tenantId;
                mailbox.TenantId = customerTenantId;
                Mailboxes.Update(mailbox);
                _scope.SaveChanges();
            }

            /// <summary>
            /// The tenant's mailboxes of that state: those it pays for (assigned) or those in the holding pool.
            /// </summary>
            public int netspGetResourceCounts(int tenantId, int resourceType, int ppType, int ppState)
            {
                return Mailboxes.Where(m => m.PayingTenantId == tenantId && m.IsKeptAlive == (ppState != AppSession.ResourcePPState.Assigned.GetValue())).Count();
            }

            public void SpCMailboxDeleteExgMailbox(int mailboxId)
            {
                Mailboxes.DeleteById(mailboxId);
                _scope.SaveChanges();
            }

            /// <summary>
            /// Enables the mailbox's archive on the Exchange server (in the database, with the quota and
            /// name given) and records it on the mailbox; answers the archive.
            /// </summary>
            public object SpCMailboxAddArchiveMailbox(int mailboxId, string archiveDatabase, int? domainServerId, string quota, int? primaryTenantId, int? assignedTenantId, int apiUserId, string archiveName = null)
            {
                var mailbox = Mailboxes.GetById(mailboxId);
                if (mailbox == null)
                {
                    throw new HCException(WorkflowExchangeMessages.MailboxNotFound);
                }
                var pdto = new BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto
                {
                    UserPrincipalName = mailbox.UserPrincipalName,
                    OrganizationName = mailbox.ExchangeServer.Organization.SystemName,
                    AdvancedProperties = new BRARENEX.Common.Provisioning.Dtos.Exchange.ExchAdvancePropertiesPDto { MailboxDatabase = archiveDatabase },
                    ArchiveName = archiveName
                };
                var endpoint = mailbox.ExchangeServer.Endpoint(pdto);
                var status = StatusOf(endpoint.CreateArchiveMailbox(pdto));
                if (!status.IsSuccess)
                {
                    throw new HCException(status.Message);
                }
                int size;
                if (int.TryParse(quota, out size))
                {
                    endpoint.UpdateArchiveMailboxQuota(new BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeArchiveMailboxPDto { UserPrincipalName = mailbox.UserPrincipalName, ArchiveDatabase = archiveDatabase, ArchiveQuota = size, IsEnabled = true });
                }
                mailbox.ExchangeArchiveMailboxId = mailbox.ExchangeMailboxId;
                mailbox.AssignedTenantId = assignedTenantId ?? mailbox.AssignedTenantId;
                Mailboxes.Update(mailbox);
                _scope.SaveChanges();
                return new CExchangeArchiveMailbox(mailbox);
            }

            /// <summary>
            /// Ends the long task's earlier run: its progress starts again from nothing.
            /// </summary>
            public void SpCLongProcessTaskRemoveLongProcess(CLongProcessTask task)
            {
                if (task == null || task.Id == 0)
                {
                    return;
                }
                _scope.Repository<CLongProcessTask>().DeleteById(task.Id);
                _scope.SaveChanges();
            }
        }

        /// <summary>
        /// The procedures that are not a record's.
        /// </summary>
        internal static class SPs
        {
            public static class Sps
            {
                /// <summary>
                /// Removes the bulk run's task; answers the ids removed.
                /// </summary>
                public static IEnumerable<int> DeleteBulkAddTask(string taskName, int? taskId, bool keepTask)
                {
                    using (var scope = new UnitOfWorkScope())
                    {
                        var tasks = scope.Repository<CLongProcessTask>().Where(t => t.Id == taskId.GetValueOrDefault() || (taskName != null && t.Name == taskName)).ToList();
                        if (!keepTask)
                        {
                            tasks.ForEach(t => scope.Repository<CLongProcessTask>().Delete(t));
                        }
                        scope.SaveChanges();
                        return tasks.Select(t => t.Id).ToList();
                    }
                }
            }
        }

        /// <summary>
        /// Records of a kind named by its class name.
        /// </summary>
        internal static class Repository
        {
            public static void RemoveEntity(string entityName, Func<CObjectFilePath, bool> predicate)
            {
                if (entityName != typeof(CObjectFilePath).Name)
                {
                    throw new ArgumentException(entityName);
                }
                var scope = UnitOfWorkScope.Current;
                var files = scope.Repository<CObjectFilePath>();
                foreach (var file in files.GetAll().Where(predicate).ToList())
                {
                    files.Delete(file);
                }
            }
        }

        /// <summary>
        /// The repository of a record kind as an API user works in it: a record marked changed is
        /// written over its row, one marked added (or unmarked) is inserted.
        /// </summary>
        internal class Repository<T> : BRARENEX.DAL.Core.Repository<T> where T : class, new()
        {
            public Repository(UnitOfWorkScope scope, int apiUserId)
                : base(scope)
            {
                ApiUserId = apiUserId;
            }

            public int ApiUserId { get; private set; }

            public new T Add(T entity)
            {
                var mailbox = entity as CExchangeMailbox;
                if (mailbox != null && (mailbox.RepoState == RepoStates.Changed || mailbox.ExchangeMailboxId != 0))
                {
                    Update(entity);
                    return entity;
                }
                return base.Add(entity);
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// The caller's settings: the API user and the customer tenant the work is for (the owner
        /// the request acts for, else the signed-in user).
        /// </summary>
        internal class ActiveSettings
        {
            public static ActiveSettings Instance
            {
                get
                {
                    var identity = System.Threading.Thread.CurrentPrincipal?.Identity as BRARENEX.Workflow.Services.IIdentity;
                    var userId = identity?.UserId ?? 0;
                    return new ActiveSettings { ApiUserId = userId, CustomerTenantId = userId };
                }
            }

            public int ApiUserId { get; set; }

            public int CustomerTenantId { get; set; }
        }

        /// <summary>
        /// Values kept for the session of the back end, and the codes the mailbox records use.
        /// </summary>
        internal static class AppSession
        {
            /// <summary>
            /// The initial passwords handed out (joined by ';'), so none is given twice.
            /// </summary>
            public static string GeneratedInitialPasswords { get; set; }

            public enum ResourceType { CMailbox = 1 }

            public enum ResourcePPType { PRT = 1 }

            public enum ResourcePPState { Assigned = 1, Unassigned = 2 }

            public enum LongTaskNames { AddBulkMailbox = 1, EditBulkMailbox = 2, ExchangeMailboxUpdate = 3 }

            public enum MainTenantEntityState { AddDetailsInProgress = 1 }

            public enum EntityIndexAction { Create = 1 }

            public enum ActionEnvironment { UI = 1 }
        }

        /// <summary>
        /// Record helpers of the mailbox transaction.
        /// </summary>
        internal static class CoreHelper
        {
            /// <summary>
            /// The record read by id bound as the entity given: a tenant takes the record's id.
            /// </summary>
            public static object BindEntity(ExchangeEntityReference record, CExchangeTenant entity, StoredProcedures sp, int customerTenantId, int state, int apiUserId)
            {
                entity.Id = record.Id;
                return entity;
            }

            public static void ModifyEntityState(CExchangeMailbox entity, bool isChanged)
            {
                entity.RepoState = isChanged ? RepoStates.Changed : RepoStates.Unchanged;
            }

            /// <summary>
            /// Marks the record added by the API user (for no particular customer tenant).
            /// </summary>
            public static void ModifyRepoEntityState(UnitOfWorkScope scope, CExchangeMailbox entity, int state, int apiUserId)
            {
                ModifyRepoEntityState(scope, entity, 0, state, apiUserId, true, RepoStates.Added);
            }

            /// <summary>
            /// Marks the record's state and stamps who it is for: the customer tenant (when given) and
            /// the API user that made it; an added record is kept (it gets its id), a changed one written.
            /// </summary>
            public static void ModifyRepoEntityState(UnitOfWorkScope scope, CExchangeMailbox entity, int customerTenantId, int state, int apiUserId, bool isOwned = true, RepoStates repoState = RepoStates.Added)
            {
                entity.RepoState = repoState;
                if (customerTenantId != 0)
                {
                    entity.TenantId = entity.TenantId ?? customerTenantId;
                }
                if (isOwned && entity.OwnerId == 0)
                {
                    entity.OwnerId = apiUserId;
                }
                if (repoState == RepoStates.Added && entity.ExchangeMailboxId == 0)
                {
                    scope.Repository<CExchangeMailbox>().Insert(entity);
                }
                else if (repoState == RepoStates.Changed && entity.ExchangeMailboxId != 0)
                {
                    scope.Repository<CExchangeMailbox>().Update(entity);
                }
            }

            /// <summary>
            /// The mailboxes matching a filter of bracketed paths: "[a.b]" holds when the path has a
            /// value, "([a.b] = v)" when it equals v; terms joined by AND. A path's first part names
            /// the record it starts from (pi, ppi: the mailbox).
            /// </summary>
            public static List<CExchangeMailbox> FindEntityList(string resourceEntity, string entity, string filter)
            {
                if (entity != typeof(CExchangeMailbox).Name)
                {
                    throw new ArgumentException(entity);
                }
                var terms = filter.Split(new[] { " AND " }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(t => t.Trim().Trim('(', ')').Split('=')).ToList();
                return UnitOfWorkScope.Current.Repository<CExchangeMailbox>().GetAll()
                    .Where(m => terms.All(t => Holds(m, t[0].Trim().Trim('[', ']'), t.Length > 1 ? t[1].Trim() : null))).ToList();
            }

            private static bool Holds(object record, string path, string value)
            {
                object current = record;
                foreach (var part in path.Split('.').Skip(1))
                {
                    current = current?.GetType().GetProperty(part)?.GetValue(current);
                }
                if (value == null)
                {
                    return current != null && !Equals(current, 0) && !Equals(current, false);
                }
                return current is bool ? (bool)current == (value == "1" || value.Equals("true", StringComparison.OrdinalIgnoreCase)) : string.Equals(Convert.ToString(current), value);
            }

            /// <summary>
            /// What a change of the archive is logged with: the mailbox it concerns.
            /// </summary>
            public static string GetLogInContext(CExchangeArchiveMailbox archive)
            {
                return "{0} ({1})".FormatWith(archive.Mailbox.UserPrincipalName, archive.EntityId);
            }

            /// <summary>
            /// The long task of that id, or a new one (not yet kept) for id 0 or an id that is gone.
            /// </summary>
            public static CLongProcessTask GetLongProcessTask(int taskId)
            {
                var scope = UnitOfWorkScope.Current;
                return scope.Repository<CLongProcessTask>().GetById(taskId) ?? new CLongProcessTask(scope);
            }

            /// <summary>
            /// Starts a long task's progress anew under its name.
            /// </summary>
            public static CLongProcessTask CreateNewLongTaskProgress(int taskName, int? interval = null, int? taskId = null)
            {
                var scope = UnitOfWorkScope.Current;
                var task = new CLongProcessTask(scope) { Name = ((LongTasks)taskName).ToString(), Interval = interval.GetValueOrDefault() };
                scope.Repository<CLongProcessTask>().Insert(task);
                return task;
            }
        }

        /// <summary>
        /// A bulk run's results: the mailboxes that failed and why.
        /// </summary>
        internal class ProgressResult
        {
            public int LongTaskName { get; set; }
            public int Name { get; set; }
            public string Value { get; set; }
        }

        internal class ProgressCounter
        {
            public List<ProgressResult> BadResult { get; set; } = new List<ProgressResult>();

            /// <summary>
            /// Hands each progress value (with the task it is of) to the report it was made with, one at a time.
            /// </summary>
            public class AtomicProgressReporter
            {
                private readonly Action<int> _report;
                private readonly object _lock = new object();

                public AtomicProgressReporter(Action<int> report)
                {
                    _report = report;
                }

                public void SubmitProgress(int value, int taskId = 0)
                {
                    lock (_lock)
                    {
                        _report(value);
                    }
                }
            }
        }

        /// <summary>
        /// Writes a long task's progress (and its count of failures) to its record.
        /// </summary>
        internal static class ProgressReporter
        {
            public static void ReportProgress(int value, LongTasks task, int taskId)
            {
                Report(taskId, t => t.Progress = value);
            }

            public static void ReportBadProgress(int value, LongTasks task, int taskId)
            {
                Report(taskId, t => t.BadProgress = value);
            }

            private static void Report(int taskId, Action<CLongProcessTask> change)
            {
                var scope = UnitOfWorkScope.Current;
                var task = scope.Repository<CLongProcessTask>().GetById(taskId);
                if (task != null)
                {
                    change(task);
                    scope.Repository<CLongProcessTask>().Update(task);
                }
            }
        }

        /// <summary>
        /// The search index of the records: a made record is logged for it.
        /// </summary>
        internal static class EntityIndexHelper
        {
            public static void LogEntityIndex(int? entityId, AppSession.EntityIndexAction action, AppSession.ActionEnvironment environment, string key)
            {
                NLog.LogManager.GetCurrentClassLogger().Info("{0} {1} {2} from {3}".FormatWith(action, key, entityId, environment));
            }
        }

        /// <summary>
        /// The back end's settings (appSettings).
        /// </summary>
        internal static class ConfigAppSettings
        {
            public static string Read(string key)
            {
                return ConfigurationManager.AppSettings[key];
            }
        }

        internal static class AppConfigConstants
        {
            public const string ListItemsCount = "ListItemsCount";
        }

        internal static class ValidationMessage
        {
            public const string InvalidInputForObject = "Invalid input for {0}.";
        }

        internal static class WorkflowExchangeMessages
        {
            public const string NoHoldingMailboxAvailable = "No mailbox of the holding pool is available under this address.";
            public const string MailboxNotFound = "The mailbox was not found.";
            public const string OrganizationNotFound = "The organization was not found.";
            public const string ListNotFound = "The distribution list was not found.";
            public const string BulkBlockExceeded = "A bulk run takes at most {0} mailboxes.";
        }

        internal static class WorkflowExchangeSuccessMessages
        {
            public const string UserMailboxDeletedSuccess = "The mailbox was deleted.";
        }

        internal static class UIErrorCodeConstants
        {
            public const string MailboxAlreadyUsed = "MailboxAlreadyUsed";
        }

        /// <summary>
        /// The mailbox transaction's errors: a refusal of the Exchange server, and its own.
        /// </summary>
        internal class HCException : BRARENEX.Workflow.Apis.Helpers.Exceptions.HCException
        {
            public HCException(string message)
                : base(message)
            {
            }
        }

        internal class PowerShellScriptException : HCException
        {
            public PowerShellScriptException(string message)
                : base(message)
            {
            }
        }

        /// <summary>
        /// Makes initial passwords: 12 characters with upper and lower case letters, digits and a symbol.
        /// </summary>
        internal class PasswordHelper
        {
            private static readonly System.Security.Cryptography.RandomNumberGenerator _random = System.Security.Cryptography.RandomNumberGenerator.Create();

            public string Generate()
            {
                const string upper = "ABCDEFGHJKLMNPQRSTUVWXYZ", lower = "abcdefghijkmnopqrstuvwxyz", digits = "23456789", symbols = "!@#$%*-_";
                var all = upper + lower + digits + symbols;
                var chars = new[] { Pick(upper), Pick(lower), Pick(digits), Pick(symbols) }.Concat(Enumerable.Range(0, 8).Select(i => Pick(all))).ToList();
                return new string(chars.OrderBy(c => Pick(all)).ToArray());
            }

            private static char Pick(string from)
            {
                var b = new byte[4];
                _random.GetBytes(b);
                return from[(int)(BitConverter.ToUInt32(b, 0) % (uint)from.Length)];
            }
        }

        internal static class InputValidationHelper
        {
            /// <summary>
            /// Whether the text holds any run of that many characters of the value (ignoring case).
            /// </summary>
            public static bool StringContains(string text, string value, int length)
            {
                if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(value) || value.Length < length)
                {
                    return false;
                }
                return Enumerable.Range(0, value.Length - length + 1).Any(i => text.IndexOf(value.Substring(i, length), StringComparison.OrdinalIgnoreCase) >= 0);
            }
        }

        /// <summary>
        /// The Exchange version the back end drives: a call's definition is the settings object the
        /// agent is asked with, to which the mailbox and its server are added.
        /// </summary>
        internal static class Exchange
        {
            public static BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto GetExchangeDefinition()
            {
                return new BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto();
            }
        }

        #endregion
    }
}
