using System.Web.Configuration;
using System.Web.Mvc;
using BRARENEX.Common.Logging;
using BRARENEX.Web.Models.ExchangeServer;
using BRARENEX.Web.Models.Shared;
using Newtonsoft.Json;
using BRARENEX.Web.Models.Exchange;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Every member returns null whatever the input, including the StatusModel results, so callers
    /// must check for null before reading a status or list.
    /// </summary>
    public class ExgConfServiceClient : ServiceClientBase
    {
        #region MailboxDatabase

        public ExgMailboxDatabasesModel GetAllExchangeMailBoxDbes(ExgMailboxDatabaseSearchModel exchangeDetail)
        {
            return null;
        }

        public ExgMailboxDatabasesModel GetAllAssignedExgMailBoxDbes(ExgMailboxDatabaseSearchModel exchangeDetail)
        {
            return null;
        }

        public StatusModel AddMailboxDatabase(ExgAddMailboxDatabaseModel exchangeDetail)
        {
            return null;
        }

        public StatusModel UpdateMailboxDatabase(ExgUpdateMailboxDatabaseModel exchangeDetail)
        {
            return null;
        }

        public StatusModel DeleteMailboxDatabase(ExgUpdateMailboxDatabaseModel exchangeDetail)
        {
            return null;
        }

        /// <summary>
        /// Takes the whole database list model rather than a single item; the result is null for
        /// any list, including an empty one.
        /// </summary>
        public StatusModel AssignMailboxDB2User(ExgMailboxDatabasesModel mailSettingsList)
        {
            return null;
        }

        #endregion

        #region PfMailbox

        /// <summary>
        /// Get public folder mailboxes
        /// </summary>
        public ExchangePfMailboxesModel GetAllPfMailboxes(ExchangePfMailboxSearchModel exchangeDetail)
        {
            return null;
        }

        /// <summary>
        /// Add public folder mailbox
        /// </summary>
        public StatusModel AddPfMailbox(ExchangePfMailboxModel exchangeDetail)
        {
            return null;
        }

        /// <summary>
        /// Update public folder mailbox
        /// </summary>
        public StatusModel UpdatePfMailbox(UpdateExchangePfMailboxModel exchangeDetail)
        {
            return null;
        }

        /// <summary>
        /// Delete public folder mailbox
        /// </summary>
        public StatusModel DeletePfMailbox(ExchangePfMailboxModel exchangeDetail)
        {
            return null;
        }
        /// <summary>
        /// Assign public folder mailbox
        /// </summary>
        public StatusModel AssignPfMailbox(AssignExchangePfMailboxModel exchangeDetail)
        {
            return null;
        }
        /// <summary>
        /// Get Office 365 organization public folder mailboxes
        /// </summary>
        public ExchangePfMailboxesModel GetAllOffice365OrgPfMailboxes(Office365PfMailboxSearchModel o365Detail)
        {
            return null;
        }
        #endregion

        #region ActiveSyncPolicy

        public ActiveSyncPoliciesModel GetAllActiveSyncPolicies(int serverRoleId)
        {
            return null;
        }

        /// <summary>
        /// Returns null for any role id and policy name, including a null or empty name.
        /// </summary>
        public ActiveSyncPolicyModel GetActiveSyncPolicySetting(int serverRoleId, string policyName)
        {
            return null;
        }

        public StatusModel AddActiveSyncPolicy(ActiveSyncPolicyModel exchangeDetail)
        {
            return null;
        }

        /// <summary>
        /// Returns null, so callers cannot confirm from the result which policy became the default.
        /// </summary>
        public StatusModel SetActiveSyncPolicyAsDefault(DefaultActiveSyncPolicyModel policyModel)
        {
            return null;
        }

        public StatusModel UpdateActiveSyncPolicy(ActiveSyncPolicyModel exchangeDetail)
        {

            return null;
        }

        public StatusModel DeleteActiveSyncPolicy(DefaultActiveSyncPolicyModel exchangeDetail)
        {
            return null;
        }
        #endregion

        #region Outlook Anywhere

        /// <summary>
        /// Returns null for any role id and CAS server name, including a null name.
        /// </summary>
        public OutlookAnywhrListModel GetOutlookAnywhereServers(int serverRoleId, string casSevver)
        {
            return null;
        }

        public StatusModel UpdateOutlookAnywhere(OutlookAnywhrModel outLookDetails)
        {
            return null;
        }



        #endregion

        #region organization sync
        public OrganizationsSyncModel GetAllExchangeOrganizations(OrganizationSyncSearchModel orgSearch)
        {
            return null;
        }
        /// <summary>
        /// Returns null for any organization id, so a null result does not mean the id is unknown.
        /// </summary>
        public OrganizationSyncModel GetExchangeOrganizationsDetail(int organizationId)
        {
            return null;
        }

        public StatusModel SaveSyncMailboxDatabase(ExgUpdateOrganizationSyncModel input)
        {
            return null;
        }

        /// <summary>
        /// Shares its input model with SaveSyncMailboxDatabase and UpdateResourceSyncStatus; all
        /// three return null.
        /// </summary>
        public StatusModel UpdateADSyncStatus(ExgUpdateOrganizationSyncModel inputModel)
        {
            return null;
        }

        public StatusModel UpdateResourceSyncStatus(ExgUpdateOrganizationSyncModel inputModel)
        {
            return null;
        }
        #endregion
    }
}
