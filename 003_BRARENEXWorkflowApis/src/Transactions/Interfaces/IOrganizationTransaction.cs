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
    /// <summary>
    /// Tenant organizations across mail, directory, team site, chat and cloud server roles, plus
    /// cloud offers, customers and partners.
    /// </summary>
    public interface IOrganizationTransaction
    {
        /// <summary>
        /// The id of the user the transaction works for.
        /// </summary>
        int UserId { get; set; }

        OrganizationsDto GetAllOrganizations(OrganizationSearchDto orgSearch);

        /// <summary>
        /// Add calls for each role take the role's server details with the organization DTO, so the
        /// caller must look up the server role first.
        /// </summary>
        OrganizationDto AddVirtualOrganization(OrganizationDto orgInfo, ServerRoleDto serverRoleDetails);

        StatusDto DeleteVirtualOrganization(OrganizationDto organizationDetails);

        StatusDto CheckVirtualOrganizationExistence(OrganizationDto organizationDetails);

        OrganizationDto GetOrganizationDetails(int organizationId);

        /// <summary>
        /// Overload that also takes a role name.
        /// </summary>
        OrganizationDto GetOrganizationDetails(int organizationId, string roleName);

        ExchangeRecipientListDto GetOrganizationADUsers(int serverRoleId, string orgnizationName);
       
        /// <summary>
        /// adTrustId picks the directory trust the existing users are read through.
        /// </summary>
        ActiveDirectoryUsersListDto GetExistingOrganizationUsers(int serverRoleId, int orgnizationId, int adTrustId);

        ExchangeRecipientListDto GetOrganizationADGroups(OrganizationExistingRecipientsDto recipientsDto);

        StatusDto DeleteExchangeOrganization(OrganizationDeleteDto orgDelDto);

        O365OrganizationDto AddOffice365Organization(O365OrganizationDto orgInfo, ServerRoleDto serverRoleDetails);

        O365OrganizationsDto GetAllO365Organizations(O365OrganizationSearchDto orgSearch);

        O365OrganizationDto GetOffice365OrganizationDetails(int organizationId);

        /// <summary>
        /// Needs apiUserId as well as the id.
        /// </summary>
        StatusDto DeleteOffice365Organization(int organizationId, int apiUserId);

        /// <summary>
        /// Exists alongside GetOffice365OrganizationDetails with the same signature shape; both
        /// take only the organization id.
        /// </summary>
        O365OrganizationDto GetO365OrganizationDetails(int organizationId);

        /// <summary>
        /// Connectivity is checked against the given server address and role details.
        /// </summary>
        StatusDto CheckOffice365Connectivity(string serverIp, Office365ServerRole serverDetails);

        ActiveSyncPoliciesDto GetOrganizationAllActiveSyncPolicies(int organizationId);

        ExchangePfMailboxesDto GetAllOffice365OrganizationPfMailboxes(Office365PfMailboxSearchDto o365PfMailboxSearchDto);

        SharePointOrganizationDto AddSharePointOrganization(SharePointOrganizationDto orgInfo, ServerRoleDto serverRoleDetails);

        StatusDto DeleteSharePointOrganization(OrganizationDeleteDto orgDelDto);

        SkypeOrganizationDto AddSkypeOrganization(SkypeOrganizationDto orgInfo, ServerRoleDto serverRoleDetails);

        ActiveDirectoryOrganizationDto AddActiveDirectoryOrganization(ActiveDirectoryOrganizationDto orgInfo, ServerRoleDto serverRoleDetails);

        StatusDto DeleteSkypeOrganization(OrganizationDeleteDto orgDelDto);

        /// <summary>
        /// Offers are scoped by category and server role; UpdateOffersBillingCycle uses the same
        /// pair.
        /// </summary>
        Office365OffersDto GetOffice365Offers(string category, int serverRoleId);

        Office365OfferDto AddUpdateOffice365Offers(Office365OffersDto offersList);

        StatusDto UpdateOffersBillingCycle(string category, int serverRoleId);

        /// <summary>
        /// Offers are deleted by their string offer id under an owner.
        /// </summary>
        StatusDto DeleteOffice365Offers(string offerId, int ownerId);

        ExchangeRecipientListDto GetAllListsOfUserMailboxWithDetails(int serverRoleId, string organizationName, string OuPath);

        O365CustomerListDto GetAllO365Customers(GetO365CustomerDto customerDto);

        O365OrganizationDto ImportO365Customers(O365CustomerDto customerDto);

        Office365PartnerListDto GetPartners(int serverRoleId);

        /// <summary>
        /// Looks up a partner by its MPN id within the given server role.
        /// </summary>
        Office365PartnerMpnProfileDto GetPartnerByMpnId(int serverRoleId, string mpnId);

        /// <summary>
        /// Imports an organization that already exists on the given server role.
        /// </summary>
        ImportOrganizationDto ImportOrganization(ImportOrganizationDto orgInfo, ServerRoleDto serverRoleDetails);

        StatusDto DeleteActiveDirectoryOrganization(OrganizationDeleteDto orgDelDto);

        ActiveDirectorySubOrganizationDto AddActiveDirectorySubOrganization(
            ActiveDirectorySubOrganizationDto orgInfo, ServerRoleDto serverRoleDetails);

        /// <summary>
        /// ownerId names the owner the organization goes to.
        /// </summary>
        TransferO365OrganizationResponseDto TransferO365Organization(int ownerId, O365OrganizationDto organizationDetails);

        O365ResellerRelationshipUrlDto GetResellerRelationshipUrl(int serverRoleId);
    }
}
