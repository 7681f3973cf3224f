using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.Roles;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Servers;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Contract for servers, their roles, credentials, licensing detail and usage summaries.
    /// </summary>
    public interface IServersTransaction
    {
        /// <summary>
        /// The id of the user the transaction works for.
        /// </summary>
        int UserId { get; set; }

        /// <summary>
        /// The records of the cloud virtual machines and of their snapshots.
        /// </summary>
        IVMTransaction VMTransaction { get; }

        ISnapShotTransaction SnapShotTransaction { get; }

        /// <summary>
        /// Listing includes licensing detail by default, while GetServerDetails leaves it out
        /// unless asked.
        /// </summary>
        ServersDto GetAllServers(ServersSearchDto server = null, bool withLicensingDetail=true);

        DownServersDto GetAllDownServers();

        ServerDto GetServerDetails(int serverId, bool withLicensingDetail = false);

        /// <summary>
        /// The version of the server's last backup (how many of its backups have completed).
        /// </summary>
        int DetectRsNextBackupVersionNo(int serverId);

        /// <summary>
        /// The server of this id when it holds one of the roles given (role ids); else null.
        /// </summary>
        ServerDto GetServer(int ownerId, int? serverId, int apiUserId, List<int> roleIds);

        /// <summary>
        /// How the server at this address answers for the folder siteName under folderName on its
        /// share: 200 reachable, 404 not there, 403 refused, 500 failed; null with no server to ask.
        /// </summary>
        int? ValidateSiteAccess(int? serverId, string ipAddress, string folderName, string siteName, int apiUserId);

        /// <summary>
        /// The server with this id, with its bindings of the given kind (remote or not); null when
        /// there is none. withBindings false leaves Bindings unset.
        /// </summary>
        ServerDto GetServerByServerId(int serverId, bool isRemote, bool withBindings);

        /// <summary>
        /// The registered server at this address, with its bindings of the given kind; null when
        /// no server has it.
        /// </summary>
        ServerDto GetServerDetailsByServerIp(string serverIp, bool isRemoteRole = false);

        /// <summary>
        /// The server that holds a binding of this name, with its bindings; null when none does.
        /// </summary>
        ServerDto GetServerDetailsByServerBinding(string bindingName);

        ServerDto AddUpdateServer(ServerDto server);

        StatusDto DeleteServer(int serverId,int apiUserId);

        /// <summary>
        /// roleName defaults to empty and clusterEnabled to false, so omitting them leaves both
        /// unset.
        /// </summary>
        RolesDto GetRolesNew(string rolesType, string roleName = "", bool clusterEnabled = false);

        /// <summary>
        /// roleId 0 and configuredOnly false are the defaults, so omitting them gives the
        /// unnarrowed list.
        /// </summary>
        ServerRolesDto GetAllServerRoles(int serverId, int roleId = 0, bool configuredOnly=false);

        StatusDto DeleteServerRole(int serverId, int roleId, int apiUserId);

        ServerRoleDto AddUpdateServerRole(ServerRoleDto serverRole, int roleId, string roleName);

        ServerRoleDto GetServerRoleDetails(int serverId, int roleId);

        /// <summary>
        /// This overload looks up by the server role id itself rather than by server and role pair.
        /// </summary>
        ServerRoleDto GetServerRoleDetails(int serverRoleId);

        /// <summary>
        /// The settings of the Exchange role kept under the id (its passwords left out), read for
        /// a signed-in user; null when there is no such role or no user.
        /// </summary>
        IEnumerable<ServerSettingDto> GetServerSettingListEx(int serverRoleId, int userId);

        StatusDto UpdateServerCredentials(ServerUpdateDto updateServerDto);

        string GetRoleNameByRoleId(int userId, int roleId);

        StatusDto UpdateServerInfo(ServerUpdateDto updateServerDto);

        /// <summary>
        /// manualLoadBalancing selects which load balancing mode the server list is built for.
        /// </summary>
        ServersDto LoadBalancerServersList(ServersSearchDto server, bool manualLoadBalancing);

        DotNetFrameworkVersionsDto GetDotNetFrameworkVersions(int serverId);

        ServerRolesStatsListDto ListStats(StatsSearchDto statsSearchDto);
 
        ServersDto RbxServersList();

        /// <summary>
        /// The server with its host name, credentials and connection gateway, as the caller sees
        /// it; null when there is none.
        /// </summary>
        ServerExDto GetServerByIdEx(int serverId, int apiUserId);

        RamSummaryDto GetRamUsageSummary(int serverId);

        SystemSummaryDto GetProcessorUsageSummary(int serverId);

        SystemDto GetServerSummary(int serverId);

        StatusDto RestartServer(int serverId);

        ServerScriptDto RunScript(int serverId, ServerScriptDto script);

        /// <summary>
        /// OK when the server exists, NotFound when it does not.
        /// </summary>
        HCHttpResult<ActionResultDto> IsValidServer(int serverId, TransactionMode mode = TransactionMode.Read);

        /// <summary>
        /// OK when the server holds the role (serverId 0: the server role with the id roleId exists),
        /// NotFound when it does not. Server roles are the host's: the customers the caller may reach
        /// do not narrow them.
        /// </summary>
        HCHttpResult<ActionResultDto> IsValidRole(int serverId, int roleId, List<int> customerIds);

        /// <summary>
        /// Conflict when another role of the server is reached at the same remote desktop port.
        /// </summary>
        HCHttpResult<ActionResultDto> IsValidRdpPort(int serverId, int serverRoleId, int rdpPort);

        /// <summary>
        /// BadRequest when the role the server holds is not the database server role.
        /// </summary>
        HCHttpResult<ActionResultDto> IsValidDatabaseServerRole(int serverId, int roleId);

        /// <summary>
        /// The servers the caller may put an organization's resources on (null: any).
        /// </summary>
        List<int> GetAllowedServerIds(int organizationId, BRARENEX.Workflow.Apis.Models.ApiUserDto apiUser);

        List<int> GetAllServersUnderApiUser(int organizationId, BRARENEX.Workflow.Apis.Models.ApiUserDto apiUser);

        /// <summary>
        /// The data centers of the servers, or messages saying why they could not be had.
        /// </summary>
        BRARENEX.Workflow.Apis.Models.ServerResourcesReport.DataCenterIdsDto GetAllExternalVirtualRoles(List<int> serverIds);

        /// <summary>
        /// The servers not disabled whose providers name the search parameter (with an id, that server only).
        /// </summary>
        ServersDto GetAllEnabledServersWithOwnerNameAndSearchParameter(int id, string searchParameter);

        /// <summary>
        /// Hands the kept key pairs to each server's server-info agent; throws when one refuses.
        /// </summary>
        void SyncKeyPairsToServer(BRARENEX.DAL.Entities.Servers[] servers, int userRoleId, int userId);

        #region Host messages

        /// <summary>
        /// The servers holding a role of that server type (the roles' ServerType), each once.
        /// </summary>
        List<ServerDto> GetServerDetailListFiteredOnServerType(string serverType);

        /// <summary>
        /// Every server with its name and type (its first role).
        /// </summary>
        List<ServerDto> GetAllServerDetailList();

        /// <summary>
        /// The events the component (a source of the error log) logged since its last collection, by
        /// severity, as a host message of its kind; null when there are none.
        /// </summary>
        MessageCenterDto GetWindowsServiceSystemEvents(string source);

        MessageCenterDto GetWebServiceSystemEvents(string source);

        MessageCenterDto GetWindowsUtilitySystemEvents(string source);

        MessageCenterDto GetNativeUtilitySystemEvents(string source);

        MessageCenterDto GetVMSystemEvents(string source);

        #endregion

        #region Load balancing

        /// <summary>
        /// Each server role of the role (system name) with its capacity and what is placed on it.
        /// </summary>
        List<ServerDto> GetServerInformationByRole(string serverRole);

        List<ServerDto> GetDedicatedServerInformationByRole(string serverRole);

        List<DataCenterOVHDetailModel> GetWithServerRoleId(int serverRoleId, string providerName);

        List<ServerDto> GetWithServerRoleId(int serverRoleId);

        BRARENEX.Workflow.Apis.Models.Website.WebsiteDto[] GetWebserverIdOfUserWebsites(int profileId);

        ServerDto GetServerInformationById(int serverId);

        List<ServerDto> GetServerInformationById(int[] serverIds);

        ServerDto GetServerByUserAssumedNodes(int serverId, string serverRole, string siteServerIds, bool withAvailableSpace, int[] sites);

        System.Threading.Tasks.Task<Dictionary<string, int>> GetTemplates();

        List<int> GetWithBaseOsTemplate(string baseOsType, int roleId);

        List<ServerDto> GetServerByOsTemplateTypeId(List<int> templates, int baseOsTypeId, List<ServerDto> servers);

        List<ServerDto> FilterWithAvailableSpace(int reqHardDriveSize, int reqRamSize, int reqCpuCores, IEnumerable<ServerDto> servers);

        List<int> GetIdewebserverIdBasedOnProfile(int profileId);

        System.Linq.IGrouping<string, ServerRelatedSiteEntityDetailDto>[] GetCentralizedFarmsCluster(int profileId);

        ServerDto GetServerInformationByCusomerForProviderName(int userId, int serverRoleId);

        List<CustomerVirtualMachineDto> GetVirtualMachinesByProfileId(int profileId);

        ServerForVirtualMachineDto GetServerByServerRoleIdWithUserPreference(int serverId, int serverRoleId, string preferredProvider, string installationIds);

        ServerForVirtualMachineDto GetVmServerByUserAssumedNodes(int serverId, string installationIds);

        #endregion

        /// <summary>
        /// The servers a resources sync loaded (SkypeServicesTransaction); null until then.
        /// </summary>
        ServersDto Servers { get; set; }

        System.Collections.Generic.IEnumerable<int> GetSharedSeversByUserId(int userId, System.Collections.Generic.List<int> userIds);

        void UpdateDNSRecord(string ipAddress, out System.Exception exception);
    
        IEnumerable<Models.ExchangeServer.ExchangeServerDto> GetServers();
        IEnumerable<Models.ExchangeServer.ExchangeServerDto> GetServersWithServerRoles(int apiUserId);
        Models.Exchange.ExchangeServerStateDto CheckServerState(Models.ExchangeServer.ExchangeServerDto srvr);
        StatusDto CheckServerStateFullAccess(Models.ExchangeServer.ExchangeServerDto srvr, string password);
        void SynchServerTransportInformation(ServerDto server, bool logging = false);
    }
}
