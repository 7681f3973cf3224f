using BRARENEX.Common.Hooks.Interfaces;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using AutoMapper;
using AutoMapper.QueryableExtensions;
using BRARENEX.DAL.Core;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Every member here returns null, so callers get null rather than an empty DTO or a failed
    /// StatusDto and must check for null before reading any result.
    /// </summary>
    public class ExgConfTransaction : TransactionBase, IExgConfTransaction
    {

        #region Configurations

        /// <summary>
        /// This field is never assigned or read, and the Endpoints property below keeps its own
        /// separate value, so setting Endpoints leaves this field null.
        /// </summary>
        private IEndpointsTransaction _endpoints;

        /// <summary>
        /// Auto-property with a public setter; its value does not flow into the _endpoints field.
        /// </summary>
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

            // The search argument is not read, so a null or empty search gives the same null
            // result as any other.
            return null;
        }

        /// <summary>
        /// Add mailbox database
        /// </summary>
        /// <param name="exchangePfMailboxDto"></param>
        /// <returns></returns>
        public StatusDto AddMailboxDatabase(ExgAddMailboxDatabaseDto exchangePfMailboxDto)
        {

            // No database is created; a null StatusDto comes back instead of a success or failure
            // status.
            return null;
        }

        /// <summary>
        /// Update mailbox database
        /// </summary>
        /// <param name="exchangePfMailboxDto"></param>
        /// <returns></returns>
        public StatusDto UpdateMailboxDatabase(ExgUpdateMailboxDatabaseDto exchangePfMailboxDto)
        {
            return null;
        }

        /// <summary>
        /// Delete mailbox database
        /// </summary>
        /// <param name="exchangePfMailboxDto"></param>
        /// <returns></returns>
        public StatusDto DeleteMailboxDatabase(ExgUpdateMailboxDatabaseDto exchangePfMailboxDto)
        {

            return null;
        }

        /// <summary>
        /// Assing mailbox database to a user
        /// </summary>
        /// <param name="exgDB"></param>
        /// <returns></returns>
        public StatusDto AssignMailboxDatabase2User(AssignExgMailboxDatabasesDto exgDB)
        {
            // The input is ignored and no assignment is made, so a null or duplicate request is
            // not rejected.
            return null;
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

            // serverRoleId is not checked, so zero, negative or unknown role ids all yield null.
            return null;
        }

        /// <summary>
        /// Get ActiveSync Policy
        /// </summary>
        /// <param name="exchangeDto"></param>
        /// <returns></returns>
        public ActiveSyncPolicyDto GetActiveSyncPolicy(DefaultASyncPolicyDto exchangeDto)
        {

            // Returns null, so a caller cannot tell a missing policy from any other outcome.
            return null;
        }

        /// <summary>
        /// Add active sync policy
        /// </summary>
        /// <param name="exchangeDto"></param>
        /// <returns></returns>
        public StatusDto AddActiveSyncPolicy(ActiveSyncPolicyDto exchangeDto)
        {
            return null;
        }

        /// <summary>
        /// Update active sync policy
        /// </summary>
        /// <param name="exchangeDto"></param>
        /// <returns></returns>
        public StatusDto UpdateActiveSyncPolicy(ActiveSyncPolicyDto exchangeDto)
        {
           
            return null;
        }

        /// <summary>
        /// Set active sync policy as default
        /// </summary>
        /// <param name="exchangeDto"></param>
        /// <returns></returns>
        public StatusDto SetActiveSyncPolicyAsDefault(DefaultASyncPolicyDto exchangeDto)
        {

            // No policy becomes default, so an earlier default is neither replaced nor cleared.
            return null;
        }

        /// <summary>
        /// Delete active sync policy
        /// </summary>
        /// <param name="exchangeDto"></param>
        /// <returns></returns>
        public StatusDto DeleteActiveSyncPolicy(DefaultASyncPolicyDto exchangeDto)
        {
            // Nothing is deleted, and null is returned whether or not the policy exists.
            return null;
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

            // The search DTO is not read; paging or filtering values have no effect on the null
            // result.
            return null;
        }

        /// <summary>
        ///  Add Exchange public folder mailbox
        /// </summary>
        /// <param name="exchangePfMailboxDto"></param>
        /// <returns></returns>
        public StatusDto AddExchangePfMailbox(ExchangePfMailboxDto exchangePfMailboxDto)
        {

            return null;
        }

        /// <summary>
        ///  Update Exchange public folder mailbox
        /// </summary>
        /// <param name="exchangePfMailboxDto"></param>
        /// <returns></returns>
        public StatusDto UpdateExchangePfMailbox(UpdateExchangePfMailboxDto exchangePfMailboxDto)
        {

            return null;
        }

        /// <summary>
        /// Delete Exchange public folder mailbox
        /// </summary>
        /// <param name="exchangePfMailboxDto"></param>
        /// <returns></returns>
        public StatusDto DeleteExchangePfMailbox(ExchangePfMailboxDto exchangePfMailboxDto)
        {

            return null;
        }

        /// <summary>
        /// Assing public folder mailbox to a user
        /// </summary>
        /// <param name="exchangePfMailboxDto"></param>
        /// <returns></returns>
        public StatusDto AssignExchangePfMailbox2User(AssignExchangePfMailboxDto exchangePfMailboxDto)
        {

            // No mailbox is assigned; the argument is ignored even when null.
            return null;
        }

        #endregion

        #region Outlook Availability

        /// <summary>
        /// No Outlook Anywhere setting is changed; the result is null rather than a status.
        /// </summary>
        public StatusDto UpdateOutlookAnywhere(OutlookAnywhrDto outlookAnywhrDto)
        {
            return null;
        }

        /// <summary>
        /// Private helper that GetOutlookAnywhereServers does not call; it ignores its argument and
        /// returns null.
        /// </summary>
        private OutlookAnywhrListDto GetOutlookAnywhrList(BRARENEX.Common.Provisioning.Dtos.Exchange.OutlookAnywhrPDto outlookAnywhrs)
        {

            return null;
        }

        /// <summary>
        /// Returns null directly without building a list, so an empty server list and a missing
        /// result look the same.
        /// </summary>
        public OutlookAnywhrListDto GetOutlookAnywhereServers(OutlookAnywhrDto outlookAnywhrDto)
        {

            return null;
        }
        #endregion

        #endregion

        #region AdSync
        /// <summary>
        /// The search argument is ignored, so no organizations are listed and no paging is applied.
        /// </summary>
        public OrganizationsSyncDto GetAllExchangeOrganizations(OrganizationSyncSearchDto orgSearch)
        {
            return null;

        }

        /// <summary>
        /// organizationId is not looked up, so an unknown or zero id returns the same null as a
        /// valid one.
        /// </summary>
        public OrganizationSyncDto GetOrganizationDetails(int organizationId)
        {
            return null;
        }

        /// <summary>
        /// The organization's sync status is left unchanged; null is returned for any input.
        /// </summary>
        public StatusDto UpdateOrganizationSyncStatus(ExgUpdateOrganizationADSyncDto inputDto)
        {
            return null;
        }
        #endregion
    }
}
