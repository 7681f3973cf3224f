using BRARENEX.Workflow.Apis.Models.ActiveDirectory;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Directory connectivity, organizational unit browsing and trusted directory management.
    /// </summary>
    public interface IActiveDirectoryTransaction
    {
        /// <summary>
        /// There are two GetChildOUs overloads: this one takes connection settings and a parent OU,
        /// the other takes an OU object.
        /// </summary>
        OrganizationalUnitListDto GetChildOUs(ExchangeSettingsDto exchangeSettingsDto, string parentOu);
        StatusDto CheckADConnectivity(ExchangeSettingsDto exchangeSettingsDto);
        StatusDto GetADDomainDN(ExchangeSettingsDto exchangeSettingsDto);
        OrganizationalUnitListDto GetSubOUs(int organizationId, int ownerId);
        DomainControllerListDto GetDomainControllers(ActiveDirectorySettingsDto adSettingsDto);
        /// <summary>
        /// Add, edit, get and delete for trusts all use the adTrustId the trust was stored under.
        /// </summary>
        ActiveDirectoryDto AddTrustedActiveDirectory(ActiveDirectoryDto activeDirectoryDto);
        ActiveDirectoryListDto GetAllTrustedActiveDirectories(ActiveDirectorySearchDto searchDetails);
        ActiveDirectoryDto GetTrustedActiveDirectoryDetails(int adTrustId);

        StatusDto DeleteTrustedActiveDirectory(int adTrustId);

        ActiveDirectoryTrustOrganizationListDto GetActiveDirectoryTrustOrganizations(int adTrustId);
        /// <summary>
        /// Adds and removes trust organizations in one call from a single list.
        /// </summary>
        StatusDto AddRemoveTrustOrganizations(ActiveDirectoryTrustOrganizationListDto trustOrganizationList);
        ActiveDirectoryDto EditTrustedActiveDirectory(ActiveDirectoryDto activeDirectoryDto);
        OrganizationalUnitListDto GetChildOUs(OrganizationalUnitDto organizationalUnitDto);
        OrganizationalUnitListDto GetActiveDirectoryChildOUs(OrganizationalUnitDto organizationalUnitDto);

    }
}
