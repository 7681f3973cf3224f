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

        /// <summary>
        /// The directory objects a resources sync loaded (SkypeServicesTransaction), each with its server and owner
        /// (null when gone), and the OUs of those objects on each server.
        /// </summary>
        System.Collections.Generic.IList<ActiveDirectoryObjectDto> ActiveDirectoryObjects { get; set; }
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<string>> ServersOUSearcherData { get; set; }

        System.Collections.Generic.IList<ActiveDirectoryObjectDto> GetAllActiveDirectoryData();
        System.Collections.Generic.IList<ActiveDirectoryObjectDto> GetActiveDirectoryDataByOrgId(int organizationId);

        /// <summary>
        /// Writes the OUs of each server to the log, under the time stamp given.
        /// </summary>
        void LogOnlineServerOU(System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<string>> serversOUs, string timeStamp);

        /// <summary>
        /// Removes the directory objects whose server is gone and those whose owner is gone.
        /// </summary>
        void DeleteServersOrUsersOUs(System.Collections.Generic.List<ActiveDirectoryObjectDto> withoutServer, System.Collections.Generic.List<ActiveDirectoryObjectDto> withoutUser);

    
        void SetOrganizationPath(string organizationPath);
    }
}
