using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Configuration;
using System.Web.Mvc;
using BRARENEX.Common.Configurations;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Common.Logging;
using BRARENEX.Web.Models.ExchangeServer;
using BRARENEX.Web.Models.Shared;
using Newtonsoft.Json;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Web.Models.User;
using BRARENEX.Web.Common.Constants;
using BRARENEX.Web.Resources.Controllers;
using HttpMethod = BRARENEX.Common.HttpRequest.Method.HttpMethod;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Exchange configuration through the back end: mailbox databases, public folder mailboxes,
    /// ActiveSync policies, Outlook Anywhere and the organizations' sync settings of an Exchange
    /// server role. Each call returns the back end's answer (a list, a detail or a status).
    /// </summary>
    public class ExgConfServiceClient : ServiceClientBase
    {
        #region MailboxDatabase

        public ExgMailboxDatabasesModel GetAllExchangeMailBoxDbes(ExgMailboxDatabaseSearchModel exchangeDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExgConfController.GetAllMailboxDatabases);
            return HttpRequestHelper<ExgMailboxDatabasesModel, ExgMailboxDatabaseSearchModel>.Instance.Urlsetting(url, exchangeDetail)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public ExgMailboxDatabasesModel GetAllAssignedExgMailBoxDbes(ExgMailboxDatabaseSearchModel exchangeDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExgConfController.GetAllUserMailboxDatabases);
            return HttpRequestHelper<ExgMailboxDatabasesModel, ExgMailboxDatabaseSearchModel>.Instance.Urlsetting(url, exchangeDetail)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public StatusModel AddMailboxDatabase(ExgAddMailboxDatabaseModel exchangeDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExgConfController.AddMailboxDatabase);
            url.AddParameter("serverRoleId", exchangeDetail.ServerRoleId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Post, url, exchangeDetail);
        }

        public StatusModel UpdateMailboxDatabase(ExgUpdateMailboxDatabaseModel exchangeDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExgConfController.UpdateMailboxDatabase);
            url.AddParameter("serverRoleId", exchangeDetail.ServerRoleId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, url, exchangeDetail);
        }

        public StatusModel DeleteMailboxDatabase(ExgUpdateMailboxDatabaseModel exchangeDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExgConfController.DeleteMailboxDatabase);
            url.AddParameter("serverRoleId", exchangeDetail.ServerRoleId);
            url.AddParameter("mailboxDatabaseName", exchangeDetail.MailboxDatabaseName);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Delete, url);
        }

        /// <summary>
        /// Takes the whole database list model rather than a single item: its UserId picks the
        /// user and its MailboxDatabases are sent as the assignment.
        /// </summary>
        public StatusModel AssignMailboxDB2User(ExgMailboxDatabasesModel mailSettingsList)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExgConfController.AssignMailboxDatabases);
            return HttpRequestHelper<StatusModel, ExgMailboxDatabasesModel>.Instance.Urlsetting(url, mailSettingsList)
                                   .HttpMethod(HttpMethod.Post).Run();
        }

        #endregion

        #region PfMailbox

        /// <summary>
        /// Get public folder mailboxes
        /// </summary>
        public ExchangePfMailboxesModel GetAllPfMailboxes(ExchangePfMailboxSearchModel exchangeDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExgConfController.GetAllPfMailboxes);
            return HttpRequestHelper<ExchangePfMailboxesModel, ExchangePfMailboxSearchModel>.Instance.Urlsetting(url, exchangeDetail)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// Add public folder mailbox
        /// </summary>
        public StatusModel AddPfMailbox(ExchangePfMailboxModel exchangeDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExgConfController.AddPfMailbox);
            return HttpRequestHelper<StatusModel, ExchangePfMailboxModel>.Instance.Urlsetting(url, exchangeDetail)
                                   .HttpMethod(HttpMethod.Post).Run();
        }

        /// <summary>
        /// Update public folder mailbox
        /// </summary>
        public StatusModel UpdatePfMailbox(UpdateExchangePfMailboxModel exchangeDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExgConfController.UpdatePfMailbox);
            return HttpRequestHelper<StatusModel, UpdateExchangePfMailboxModel>.Instance.Urlsetting(url, exchangeDetail)
                                   .HttpMethod(HttpMethod.Put).Run();
        }

        /// <summary>
        /// Delete public folder mailbox
        /// </summary>
        public StatusModel DeletePfMailbox(ExchangePfMailboxModel exchangeDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExgConfController.DeletePfMailbox);
            url.AddParameter("serverRoleId", exchangeDetail.ServerRoleId);
            url.AddParameter("pfMailboxName", exchangeDetail.PfMailboxName);
            return HttpRequestHelper<StatusModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Delete).Run();
        }
        /// <summary>
        /// Assign public folder mailbox
        /// </summary>
        public StatusModel AssignPfMailbox(AssignExchangePfMailboxModel exchangeDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExgConfController.AssignPfMailboxes);
            return HttpRequestHelper<StatusModel, AssignExchangePfMailboxModel>.Instance.Urlsetting(url, exchangeDetail)
                                   .HttpMethod(HttpMethod.Put).Run();
        }
        /// <summary>
        /// Get Office 365 organization public folder mailboxes
        /// </summary>
        public ExchangePfMailboxesModel GetAllOffice365OrgPfMailboxes(Office365PfMailboxSearchModel o365Detail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExgConfController.GetAllOffice365OrgPfMailboxes);
            url.AddParameter("organizationId", o365Detail.OrganizationId);
            return HttpRequestHelper<ExchangePfMailboxesModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }
        #endregion

        #region ActiveSyncPolicy

        public ActiveSyncPoliciesModel GetAllActiveSyncPolicies(int serverRoleId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExgConfController.GetAllActiveSyncPolicies);
            url.AddParameter("serverRoleId", serverRoleId);
            return HttpRequestHelper<ActiveSyncPoliciesModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// The policy named policyName of the Exchange server role serverRoleId.
        /// </summary>
        public ActiveSyncPolicyModel GetActiveSyncPolicySetting(int serverRoleId, string policyName)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExgConfController.GetActiveSyncPolicy);
            url.AddParameter("serverRoleId", serverRoleId);
            url.AddParameter("policyName", policyName);
            return HttpRequestHelper<ActiveSyncPolicyModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public StatusModel AddActiveSyncPolicy(ActiveSyncPolicyModel exchangeDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExgConfController.AddActiveSyncPolicy);
            url.AddParameter("serverRoleId", exchangeDetail.ServerRoleId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Post, url, exchangeDetail);
        }

        /// <summary>
        /// Makes the policy named in policyModel the server role's default.
        /// </summary>
        public StatusModel SetActiveSyncPolicyAsDefault(DefaultActiveSyncPolicyModel policyModel)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExgConfController.SetDefaultActiveSyncPolicy);
            return HttpRequestHelper<StatusModel, DefaultActiveSyncPolicyModel>.Instance.Urlsetting(url, policyModel)
                                   .HttpMethod(HttpMethod.Put).Run();
        }

        public StatusModel UpdateActiveSyncPolicy(ActiveSyncPolicyModel exchangeDetail)
        {

            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExgConfController.UpdateActiveSyncPolicy);
            return HttpRequestHelper<StatusModel, ActiveSyncPolicyModel>.Instance.Urlsetting(url, exchangeDetail)
                                   .HttpMethod(HttpMethod.Put).Run();
        }

        public StatusModel DeleteActiveSyncPolicy(DefaultActiveSyncPolicyModel exchangeDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExgConfController.DeleteActiveSyncPolicy);
            url.AddParameter("serverRoleId", exchangeDetail.ServerRoleId);
            url.AddParameter("policyName", exchangeDetail.Name);
            return HttpRequestHelper<StatusModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Delete).Run();
        }
        #endregion

        #region Outlook Anywhere

        /// <summary>
        /// The Outlook Anywhere settings of the role's CAS servers; a null or empty casSevver gives
        /// all of them.
        /// </summary>
        public OutlookAnywhrListModel GetOutlookAnywhereServers(int serverRoleId, string casSevver)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExgConfController.GetOutlookAnywhereServers);
            url.AddParameter("serverRoleId", serverRoleId);
            url.AddParameter("casServer", casSevver);
            return HttpRequestHelper<OutlookAnywhrListModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public StatusModel UpdateOutlookAnywhere(OutlookAnywhrModel outLookDetails)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExgConfController.UpdateOutlookAnywhere);
            return HttpRequestHelper<StatusModel, OutlookAnywhrModel>.Instance.Urlsetting(url, outLookDetails)
                                   .HttpMethod(HttpMethod.Put).Run();
        }



        #endregion

        #region organization sync
        public OrganizationsSyncModel GetAllExchangeOrganizations(OrganizationSyncSearchModel orgSearch)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExgConfController.GetAllExchangeOrganizations);
            return HttpRequestHelper<OrganizationsSyncModel, OrganizationSyncSearchModel>.Instance.Urlsetting(url, orgSearch)
                                   .HttpMethod(HttpMethod.Get).Run();
        }
        /// <summary>
        /// The sync settings of one organization.
        /// </summary>
        public OrganizationSyncModel GetExchangeOrganizationsDetail(int organizationId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExgConfController.GetOrganizationSyncDetails);
            url.AddParameter("organizationId", organizationId);
            return HttpRequestHelper<OrganizationSyncModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public StatusModel SaveSyncMailboxDatabase(ExgUpdateOrganizationSyncModel input)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExgConfController.SaveSyncMailboxDatabase);
            return HttpRequestHelper<StatusModel, ExgUpdateOrganizationSyncModel>.Instance.Urlsetting(url, input)
                                   .HttpMethod(HttpMethod.Put).Run();
        }

        /// <summary>
        /// Shares its input model with SaveSyncMailboxDatabase and UpdateResourceSyncStatus; each
        /// of the three calls its own route.
        /// </summary>
        public StatusModel UpdateADSyncStatus(ExgUpdateOrganizationSyncModel inputModel)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExgConfController.UpdateADSyncStatus);
            return HttpRequestHelper<StatusModel, ExgUpdateOrganizationSyncModel>.Instance.Urlsetting(url, inputModel)
                                   .HttpMethod(HttpMethod.Put).Run();
        }

        public StatusModel UpdateResourceSyncStatus(ExgUpdateOrganizationSyncModel inputModel)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExgConfController.UpdateResourceSyncStatus);
            return HttpRequestHelper<StatusModel, ExgUpdateOrganizationSyncModel>.Instance.Urlsetting(url, inputModel)
                                   .HttpMethod(HttpMethod.Put).Run();
        }
        #endregion

        #region Panel lists and actions

        // The panel's pages key mailbox databases and public folder mailboxes by number, while the
        // back end keys them by name: an object's number is its place (from 1) in the list the back
        // end answers for its server role, and each action below looks the name up from that list.

        /// <summary>
        /// The Exchange server roles as the panel's servers (serverRoleId 0), or the Exchange servers
        /// of one role.
        /// </summary>
        public IEnumerable<T> GetAllExchangeServers<T>(Func<ExchangeMailboxServerModel, T> map, int serverRoleId)
        {
            return new ExchangeServerServiceClient().GetAllExchangeServers(map, serverRoleId);
        }

        /// <summary>
        /// The mailbox databases of the server role (those assigned to the user when userId is given).
        /// </summary>
        public IEnumerable<T> GetAllMailboxDatabases<T>(Func<ExgMailboxDatabaseModel, T> map, int serverRoleId, int userId = 0)
        {
            return MailboxDatabasesOf(serverRoleId, userId).Select(map).ToList();
        }

        /// <summary>
        /// The mailbox databases of the server role with those the named user has marked as assigned.
        /// </summary>
        public IEnumerable<T> GetUserMailboxDatabases<T>(Func<ExgMailboxDatabaseModel, T> map, string userName, int serverRoleId)
        {
            var userId = UserIdOf(userName);
            var assigned = userId > 0 ? MailboxDatabasesOf(serverRoleId, userId) : new List<ExgMailboxDatabaseModel>();
            return MailboxDatabasesOf(serverRoleId).Select(d =>
            {
                d.UserId = userId;
                d.UserName = userName;
                d.PrimaryActiveUserCount = assigned.Count(a => string.Equals(a.MailboxDatabaseName, d.MailboxDatabaseName, StringComparison.OrdinalIgnoreCase));
                return d;
            }).Select(map).ToList();
        }

        /// <summary>
        /// The user's assigned mailbox databases of the server role, as the user's rows.
        /// </summary>
        public IEnumerable<T> GetUserMailboxDatabases<T>(Func<UserExchangeMailboxDBForSync, T> map, int userId, int serverRoleId)
        {
            return MailboxDatabasesOf(serverRoleId, userId).Select(d => map(new UserExchangeMailboxDBForSync
            {
                UserId = d.UserId, ExgMailboxServerId = d.ServerRoleId, ExgMailboxServerName = d.MailboxDatabaseName,
                IsDBProvisioned = d.Mounted, MailboxDBId = d.ID, FullName = d.UserName
            })).ToList();
        }

        public IEnumerable<T> AddNewExgMailBoxDB<T>(Func<SharedModel, T> map, int serverRoleId, string name, string databasePath, string logFolderPath, int coldStandbyHost, string mailboxServer, bool isProvision, bool mount, string userName)
        {
            var status = AddMailboxDatabase(new ExgAddMailboxDatabaseModel { ServerRoleId = serverRoleId, MailboxDatabaseName = name, DatabasePath = databasePath, LogFolderPath = logFolderPath, MailboxSever = mailboxServer, Mount = mount });
            return new[] { map(Shared(status, Succeeded(status) ? MailboxDatabasesOf(serverRoleId).FirstOrDefault(d => d.Name == name)?.ID ?? 0 : 0)) };
        }

        /// <summary>
        /// Mounts or dismounts the database numbered id (the back end changes nothing else of it).
        /// </summary>
        public IEnumerable<T> UpdateExgMailBoxDB<T>(Func<SharedModel, T> map, int id, int serverRoleId, string name, string databasePath, string logFolderPath, string layeredHost, int coldStandbyHost, bool isProvision, bool mount, string userName)
        {
            var database = MailboxDatabasesOf(serverRoleId).FirstOrDefault(d => d.ID == id);
            if (database == null) return new[] { map(NotFound()) };
            return new[] { map(Shared(UpdateMailboxDatabase(new ExgUpdateMailboxDatabaseModel { ServerRoleId = serverRoleId, MailboxDatabaseName = database.MailboxDatabaseName, Mount = mount }), id)) };
        }

        public IEnumerable<T> DeleteExgMailBoxDB<T>(Func<SharedModel, T> map, int id, int serverRoleId, string userName)
        {
            var database = MailboxDatabasesOf(serverRoleId).FirstOrDefault(d => d.ID == id);
            if (database == null) return new[] { map(NotFound()) };
            var status = DeleteMailboxDatabase(new ExgUpdateMailboxDatabaseModel { ServerRoleId = serverRoleId, MailboxDatabaseName = database.MailboxDatabaseName });
            return new[] { map(Shared(status, MailboxDatabasesOf(serverRoleId).Any(d => d.Name == database.Name) ? 0 : id)) };
        }

        /// <summary>
        /// Assigns the database numbered mailboxDBId of the server role to the user (selected), or
        /// takes the user's databases of the role away (not selected).
        /// </summary>
        public IEnumerable<T> AssignExchangePfMailbox<T>(Func<SharedModel, T> map, int mailboxDBId, int userId, int serverRoleId, string userName, bool selected = true)
        {
            var database = MailboxDatabasesOf(serverRoleId).FirstOrDefault(d => d.ID == mailboxDBId);
            if (selected && database == null) return new[] { map(NotFound()) };
            var databases = selected ? new List<ExgMailboxDatabaseModel> { database } : new List<ExgMailboxDatabaseModel>();
            return new[] { map(Shared(AssignMailboxDB2User(new ExgMailboxDatabasesModel { UserId = userId, ServerRoleId = serverRoleId, MailboxDatabases = databases }), mailboxDBId)) };
        }

        /// <summary>
        /// The public folder mailboxes of the server role.
        /// </summary>
        public IEnumerable<T> GetPfMailboxesList<T>(Func<ExchangePfMailboxModel, T> map, int serverRoleId)
        {
            return PfMailboxesOf(serverRoleId, 0).Select(map).ToList();
        }

        /// <summary>
        /// The public folder mailboxes of the server role, marked as assigned to the named user.
        /// </summary>
        public IEnumerable<T> GetUsersPfMailboxesList<T>(Func<ExchangePfMailboxModel, T> map, string userName, int serverRoleId)
        {
            return PfMailboxesOf(serverRoleId, UserIdOf(userName)).Select(map).ToList();
        }

        /// <summary>
        /// Adds the public folder mailbox named pfMailboxName on the mailbox database of that name.
        /// </summary>
        public IEnumerable<T> AddNewExchangePfMailbox<T>(Func<SharedModel, T> map, string pfMailboxName, int serverRoleId, string mailboxDatabase, int userId, string userName)
        {
            var status = AddPfMailbox(new ExchangePfMailboxModel { ServerRoleId = serverRoleId, PfMailboxName = pfMailboxName, MailboxDatabase = mailboxDatabase });
            return new[] { map(Shared(status, Succeeded(status) ? PfMailboxesOf(serverRoleId, 0).FirstOrDefault(p => p.PfMailboxName == pfMailboxName)?.Id ?? 0 : 0)) };
        }

        /// <summary>
        /// Saves the public folder mailbox numbered id again as the back end holds it.
        /// </summary>
        public IEnumerable<T> EditExchangePfMailbox<T>(Func<SharedModel, T> map, int id, int serverRoleId, int mailboxDBId, int userId, string userName)
        {
            var pfMailbox = PfMailboxesOf(serverRoleId, 0).FirstOrDefault(p => p.Id == id);
            if (pfMailbox == null) return new[] { map(NotFound()) };
            return new[] { map(Shared(UpdatePfMailbox(new UpdateExchangePfMailboxModel { ServerRoleId = serverRoleId, PfMailboxName = pfMailbox.PfMailboxName, ExcludeFromServingHierarchy = pfMailbox.ExcludeFromServingHierarchy }), id)) };
        }

        public IEnumerable<T> DeleteExchangePfMailbox<T>(Func<SharedModel, T> map, int id, int serverRoleId, string userName)
        {
            var pfMailbox = PfMailboxesOf(serverRoleId, 0).FirstOrDefault(p => p.Id == id);
            if (pfMailbox == null) return new[] { map(NotFound()) };
            return new[] { map(Shared(DeletePfMailbox(new ExchangePfMailboxModel { ServerRoleId = serverRoleId, PfMailboxName = pfMailbox.PfMailboxName }), id)) };
        }

        /// <summary>
        /// The Exchange organizations with their sync settings, as the panel's organization rows.
        /// </summary>
        public IEnumerable<T> GetExgOrganizationsSyncList<T>(Func<ExgOrganizationModel, T> map, string userName, string dd, int ownerId, string flag, int currentPage)
        {
            var organizations = GetAllExchangeOrganizations(new OrganizationSyncSearchModel { OwnerId = ownerId, Flag = flag, DD = dd, CurrentPage = currentPage, PageSize = WebConstants.DefaultPageSize });
            return (organizations?.Organizations ?? new List<OrganizationSyncModel>()).Select(o => map(new ExgOrganizationModel
            {
                ID = o.OrganizationId, OrganizationName = o.SystemName, SubDomainName = o.SystemName,
                ADSyncInd = o.IsADSync, ResourceSyncInd = o.IsResourceSync
            })).ToList();
        }

        /// <summary>
        /// The organization's sync settings as the panel's rows (its primary mailbox database).
        /// </summary>
        public IEnumerable<T> GetOrganizationSync<T>(Func<ExgOrganizationSyncModel, T> map, int organizationId, string flag)
        {
            var organization = GetExchangeOrganizationsDetail(organizationId);
            if (organization == null || organization.OrganizationId == 0) return new List<T>();
            return new[] { map(new ExgOrganizationSyncModel
            {
                ID = organization.OrganizationId, OrganizationName = organization.SystemName, SubDomainName = organization.SystemName,
                PrimaryMailBoxServerId = organization.ServerRoleId, PrimaryMailBoxDB = organization.MailboxDatabaseName, PrimaryMailBoxDBRef = organization.MailboxDatabaseName,
                ExchangeSyncStatusId = organization.IsDatabaseSync ? 1 : 2
            }) };
        }

        /// <summary>
        /// Saves the organization's primary mailbox database (the back end keeps one database).
        /// </summary>
        public IEnumerable<T> UpdateOrganizationSync<T>(Func<SharedModel, T> map, int organizationId, int primaryServerRoleId, int ddServerRoleId, int? archiveServerRoleId,
            string primaryDescription, string primaryDatabase, string ddDescription, string ddDatabase, string archiveDescription, string archiveDatabase, string userName, string flag)
        {
            var status = SaveSyncMailboxDatabase(new ExgUpdateOrganizationSyncModel { OrganizationId = organizationId, ServerRoleId = primaryServerRoleId, MailboxDatabaseName = primaryDatabase });
            return new[] { map(Shared(status, organizationId)) };
        }

        private IList<ExgMailboxDatabaseModel> MailboxDatabasesOf(int serverRoleId, int userId = 0)
        {
            var databases = (userId > 0 ? GetAllAssignedExgMailBoxDbes(new ExgMailboxDatabaseSearchModel { ServerRoleId = serverRoleId, UserId = userId })
                : GetAllExchangeMailBoxDbes(new ExgMailboxDatabaseSearchModel { ServerRoleId = serverRoleId }))?.MailboxDatabases ?? new List<ExgMailboxDatabaseModel>();
            var id = 0;
            foreach (var database in databases)
            {
                database.ID = ++id;
                database.ServerRoleId = serverRoleId;
            }
            return databases;
        }

        private IList<ExchangePfMailboxModel> PfMailboxesOf(int serverRoleId, int userId)
        {
            var pfMailboxes = GetAllPfMailboxes(new ExchangePfMailboxSearchModel { ServerRoleId = serverRoleId, UserId = userId })?.PfMailboxes ?? new List<ExchangePfMailboxModel>();
            var databases = MailboxDatabasesOf(serverRoleId);
            var id = 0;
            foreach (var pfMailbox in pfMailboxes)
            {
                pfMailbox.Id = ++id;
                pfMailbox.ServerRoleId = serverRoleId;
                pfMailbox.MailboxServerID = databases.FirstOrDefault(d => string.Equals(d.MailboxDatabaseName, pfMailbox.MailboxDatabase, StringComparison.OrdinalIgnoreCase))?.ID ?? 0;
                pfMailbox.UserID = userId;
            }
            return pfMailboxes;
        }

        /// <summary>
        /// The id of the user of that name (0 when there is none).
        /// </summary>
        private static int UserIdOf(string userName)
        {
            if (string.IsNullOrWhiteSpace(userName)) return 0;
            var users = new UsersServiceClient().GetAllUsers(new UsersSearchModel { UserName = userName, CurrentPage = 1, PageSize = 1000 })?.Users ?? new List<UserModel>();
            return users.FirstOrDefault(u => string.Equals(u.UserName, userName, StringComparison.OrdinalIgnoreCase))?.UserId ?? 0;
        }

        private static SharedModel Shared(StatusModel status, int id)
        {
            var succeeded = Succeeded(status);
            var shared = new SharedModel { ID = succeeded ? id : 0 };
            shared.Status = status;
            shared.IsSuccess = succeeded;
            return shared;
        }

        /// <summary>
        /// Whether the back end made the change: it answers success by its status code and leaves
        /// IsSuccess out, so the calls read IsSuccess from the status (a refusal without a reason, as
        /// a model the back end found invalid, is no success).
        /// </summary>
        internal static bool Succeeded(StatusModel status)
        {
            return status != null && status.IsSuccess;
        }

        private static SharedModel NotFound()
        {
            return Shared(StatusModel.ErrorStatus("RecordNotFound"), 0);
        }

        #endregion
    }
}
