/*
 * Declares Exchange configuration calls for mailbox databases, public folder mailboxes, ActiveSync
 * policies, Outlook Anywhere and organization sync status. Each group has its own DTO types, and
 * several operations in a group share one type between them. Most calls return a StatusDto. The
 * list reads return collection DTOs.
 */
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IExgConfTransaction
    {
        ExgMailboxDatabasesDto GetAllExchangeMailboxDatabases(ExgMailboxDatabaseSearchDto exchange);
        StatusDto AddMailboxDatabase(ExgAddMailboxDatabaseDto exchangePfMailboxDto);
        /// <summary>
        /// Update and delete take the same ExgUpdateMailboxDatabaseDto, while add has its own DTO
        /// type.
        /// </summary>
        StatusDto UpdateMailboxDatabase(ExgUpdateMailboxDatabaseDto exchangePfMailboxDto);
        StatusDto DeleteMailboxDatabase(ExgUpdateMailboxDatabaseDto exchangePfMailboxDto);
        StatusDto AssignMailboxDatabase2User(AssignExgMailboxDatabasesDto exchange);
        StatusDto AddExchangePfMailbox(ExchangePfMailboxDto exchangePfMailboxDto);
        StatusDto UpdateExchangePfMailbox(UpdateExchangePfMailboxDto exchangePfMailboxDto);
        StatusDto DeleteExchangePfMailbox(ExchangePfMailboxDto exchangePfMailboxDto);
        ExchangePfMailboxesDto GetAllExchangePfMailboxes(ExchangePfMailboxSearchDto exchangePfMailboxSearchDto);
        StatusDto AssignExchangePfMailbox2User(AssignExchangePfMailboxDto exchangePfMailboxDto);
        ActiveSyncPoliciesDto GetAllActiveSyncPolicies(int serverRoleId);
        /// <summary>
        /// Get, set-as-default and delete all take DefaultASyncPolicyDto. Add and update take the
        /// full ActiveSyncPolicyDto.
        /// </summary>
        ActiveSyncPolicyDto GetActiveSyncPolicy(DefaultASyncPolicyDto exchangeDto);
        StatusDto AddActiveSyncPolicy(ActiveSyncPolicyDto exchangeDto);
        StatusDto UpdateActiveSyncPolicy(ActiveSyncPolicyDto exchangeDto);
        StatusDto SetActiveSyncPolicyAsDefault(DefaultASyncPolicyDto exchangeDto);
        StatusDto DeleteActiveSyncPolicy(DefaultASyncPolicyDto exchangeDto);
        /// <summary>
        /// The update and the server list read take the same OutlookAnywhrDto.
        /// </summary>
        StatusDto UpdateOutlookAnywhere(OutlookAnywhrDto outlookAnywhrDto);
        OutlookAnywhrListDto GetOutlookAnywhereServers(OutlookAnywhrDto outlookAnywhrDto);
        OrganizationsSyncDto GetAllExchangeOrganizations(OrganizationSyncSearchDto orgSearch);
        OrganizationSyncDto GetOrganizationDetails(int organizationId);
        StatusDto UpdateOrganizationSyncStatus(ExgUpdateOrganizationADSyncDto inputDto);
    }
}
