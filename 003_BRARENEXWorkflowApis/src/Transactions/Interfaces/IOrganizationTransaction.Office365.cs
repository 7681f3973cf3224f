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
    /// The Office 365 tenants, offers, customers and partners of the organizations transaction.
    /// </summary>
    public partial interface IOrganizationTransaction
    {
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

        ExchangePfMailboxesDto GetAllOffice365OrganizationPfMailboxes(Office365PfMailboxSearchDto o365PfMailboxSearchDto);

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

        O365CustomerListDto GetAllO365Customers(GetO365CustomerDto customerDto);

        O365OrganizationDto ImportO365Customers(O365CustomerDto customerDto);

        Office365PartnerListDto GetPartners(int serverRoleId);

        /// <summary>
        /// Looks up a partner by its MPN id within the given server role.
        /// </summary>
        Office365PartnerMpnProfileDto GetPartnerByMpnId(int serverRoleId, string mpnId);

        /// <summary>
        /// ownerId names the owner the organization goes to.
        /// </summary>
        TransferO365OrganizationResponseDto TransferO365Organization(int ownerId, O365OrganizationDto organizationDetails);

        O365ResellerRelationshipUrlDto GetResellerRelationshipUrl(int serverRoleId);
    }
}
