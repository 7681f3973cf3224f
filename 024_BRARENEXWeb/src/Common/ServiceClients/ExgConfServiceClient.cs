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
            return HttpRequestHelper<StatusModel, ExgAddMailboxDatabaseModel>.Instance.Urlsetting(url, exchangeDetail)
                                   .HttpMethod(HttpMethod.Post).Run();
        }

        public StatusModel UpdateMailboxDatabase(ExgUpdateMailboxDatabaseModel exchangeDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExgConfController.UpdateMailboxDatabase);
            return HttpRequestHelper<StatusModel, ExgUpdateMailboxDatabaseModel>.Instance.Urlsetting(url, exchangeDetail)
                                   .HttpMethod(HttpMethod.Put).Run();
        }

        public StatusModel DeleteMailboxDatabase(ExgUpdateMailboxDatabaseModel exchangeDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ExgConfController.DeleteMailboxDatabase);
            url.AddParameter("serverRoleId", exchangeDetail.ServerRoleId);
            url.AddParameter("mailboxDatabaseName", exchangeDetail.MailboxDatabaseName);
            return HttpRequestHelper<StatusModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Delete).Run();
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
            return HttpRequestHelper<StatusModel, ActiveSyncPolicyModel>.Instance.Urlsetting(url, exchangeDetail)
                                   .HttpMethod(HttpMethod.Post).Run();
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
    }
}
