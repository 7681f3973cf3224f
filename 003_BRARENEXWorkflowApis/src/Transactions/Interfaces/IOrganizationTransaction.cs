/*
 * Declares the organization transaction. Its members create, import, check, read and delete
 * organizations across Exchange, SharePoint, Skype and Active Directory, and read their users,
 * groups and policies. Further members work directly on data-layer entities for quota packages,
 * summaries, user cleanup and logging. The UserId property records the user the transaction works
 * for. The adds each take the organization's info together with a ServerRoleDto.
 */
using System.ComponentModel.Design;
using BRARENEX.Workflow.Apis.Models.ActiveDirectory;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Office365;
using BRARENEX.Workflow.Apis.Models.Office365Skype;
using BRARENEX.Workflow.Apis.Models.Organization;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public partial interface IOrganizationTransaction
    {
        /// <summary>
        /// The id of the user the transaction works for.
        /// </summary>
        int UserId { get; set; }

        OrganizationsDto GetAllOrganizations(OrganizationSearchDto orgSearch);

        /// <summary>
        /// Like the other adds, this takes the ServerRoleDto alongside the organization dto and
        /// returns the organization dto type it was given.
        /// </summary>
        OrganizationDto AddVirtualOrganization(OrganizationDto orgInfo, ServerRoleDto serverRoleDetails);

        /// <summary>
        /// The deletes differ in their input. This one takes an OrganizationDto, while the
        /// Exchange, SharePoint, Skype and Active Directory deletes take an OrganizationDeleteDto.
        /// </summary>
        StatusDto DeleteVirtualOrganization(OrganizationDto organizationDetails);

        /// <summary>
        /// Existence is reported as a StatusDto, not a bool.
        /// </summary>
        StatusDto CheckVirtualOrganizationExistence(OrganizationDto organizationDetails);

        OrganizationDto GetOrganizationDetails(int organizationId);

        /// <summary>
        /// Overloads the lookup by organization id with a role name.
        /// </summary>
        OrganizationDto GetOrganizationDetails(int organizationId, string roleName);

        ExchangeRecipientListDto GetOrganizationADUsers(int serverRoleId, string orgnizationName);
       
        /// <summary>
        /// Users are looked up by server role, organization id and AD trust id, while
        /// GetOrganizationADUsers uses the server role and the organization's name.
        /// </summary>
        ActiveDirectoryUsersListDto GetExistingOrganizationUsers(int serverRoleId, int orgnizationId, int adTrustId);

        ExchangeRecipientListDto GetOrganizationADGroups(OrganizationExistingRecipientsDto recipientsDto);

        StatusDto DeleteExchangeOrganization(OrganizationDeleteDto orgDelDto);

        ActiveSyncPoliciesDto GetOrganizationAllActiveSyncPolicies(int organizationId);

        SharePointOrganizationDto AddSharePointOrganization(SharePointOrganizationDto orgInfo, ServerRoleDto serverRoleDetails);

        StatusDto DeleteSharePointOrganization(OrganizationDeleteDto orgDelDto);

        SkypeOrganizationDto AddSkypeOrganization(SkypeOrganizationDto orgInfo, ServerRoleDto serverRoleDetails);

        ActiveDirectoryOrganizationDto AddActiveDirectoryOrganization(ActiveDirectoryOrganizationDto orgInfo, ServerRoleDto serverRoleDetails);

        StatusDto DeleteSkypeOrganization(OrganizationDeleteDto orgDelDto);

        ExchangeRecipientListDto GetAllListsOfUserMailboxWithDetails(int serverRoleId, string organizationName, string OuPath);

        ImportOrganizationDto ImportOrganization(ImportOrganizationDto orgInfo, ServerRoleDto serverRoleDetails);

        StatusDto DeleteActiveDirectoryOrganization(OrganizationDeleteDto orgDelDto);

        /// <summary>
        /// Besides the organization and server role, this delete takes the sub-organization's
        /// distinguished name as the string ouDn.
        /// </summary>
        StatusDto DeleteActiveDirectorySubOrganization(OrganizationDto organization, string ouDn, ServerRoleDto serverRoleDetails);

        ActiveDirectorySubOrganizationDto AddActiveDirectorySubOrganization(
            ActiveDirectorySubOrganizationDto orgInfo, ServerRoleDto serverRoleDetails);

        /// <summary>
        /// The first organization that matches, or null.
        /// </summary>
        BRARENEX.DAL.Entities.Organization Retrieve(System.Linq.Expressions.Expression<System.Func<BRARENEX.DAL.Entities.Organization, bool>> where);

        /// <summary>
        /// Returns rows of type usp_GetOrganizationUsers_Result. DeleteAllOrgUsers takes the same
        /// type back, so users fetched here can be passed straight to it.
        /// </summary>
        System.Collections.Generic.IEnumerable<BRARENEX.DAL.usp_GetOrganizationUsers_Result> GetAllOrgUsersByOrganizationId(int organizationId);

        /// <summary>
        /// Reports the outcome as a bool rather than a StatusDto.
        /// </summary>
        bool DeleteAllOrgUsers(System.Collections.Generic.IEnumerable<BRARENEX.DAL.usp_GetOrganizationUsers_Result> users);
    
        /// <summary>
        /// Returns void, so a caller has nothing to await or check.
        /// </summary>
        void LogOrgActionAsync(string logData, int apiUserId, int organizationId, System.DateTime date, string actionType);
        System.Collections.Generic.IEnumerable<BRARENEX.DAL.Entities.Organization> GetOrganizationsOnServer(int serverId);
        /// <summary>
        /// Returns the data-layer Organization entity for an id and api user, not a dto.
        /// </summary>
        BRARENEX.DAL.Entities.Organization GetFullOrganizationByOrgId(int organizationId, int apiUserId);
        void UpdateOrganizationQuotaPackage(int apiUserId, BRARENEX.DAL.Entities.ExchangeQuotaPackage quotaPackage);
        void ChangeQuotaPackage(int apiUserId, int quotaPackageId, int organizationId);
        StatusDto SyncExchangeOrgSummary(int exchangeServerId, int organizationId);
        /// <summary>
        /// The usage, soft quota and hard quota are passed as doubles in one call.
        /// </summary>
        void LogOrganizationExchangeQuotaReportAsync(int organizationId, double usage, double softQuota, double hardQuota);
        /// <summary>
        /// The caller supplies the UnitOfWork and an array of QuotaResourceDto, and a bool reports
        /// the result.
        /// </summary>
        bool InsertOrganizationQuotableItems(BRARENEX.DAL.Core.UnitOfWork unitOfWork, int apiUserId, Models.Report.QuotaResourceDto[] quotaResources);
    }
}
