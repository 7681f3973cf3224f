/*
 * Declares Skype for Business server calls in two forms. The first form returns list DTOs; the
 * route forms in the region return plain IList results. Both cover connectivity checks, registrar
 * pools, user policies, application services and time zones, read either from connection settings
 * or by server role id. They also assign pools, policies and services to users. A server's user
 * count is kept through separate increment and decrement calls.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Skype;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface ISkypeServerTransaction
    {
        /// <summary>
        /// Works from connection settings rather than a server role id, like GetRegistrarPools and
        /// GetApplicationServices.
        /// </summary>
        StatusDto CheckSkypeConnectivity(SkypeSettingsDto skypeSettingsDto);

        SkypeRegistrarPoolListDto GetRegistrarPools(SkypeSettingsDto skypeSettingsDto);

        SkypeRegistrarPoolListDto GetServerRegistrarPools(int serverRoleId);

        SkypeRegistrarPoolListDto GetUserAssignedServerPools(UserServerPoolSearchDto poolSearch);

        StatusDto AssignServerPools2User(AssignSkypeServerPoolListDto assignServerPoolDto);

        /// <summary>
        /// The only call here with an isHost flag, which is false when omitted.
        /// </summary>
        SkypeUserPoliciesListDto GetSkypeUserPolicies(UsersSkypeUserPolicySearch skypeUserPolicy, bool isHost=false);

        StatusDto AssignSkypeUserPolicies2User(AssignSkypeUserPolicyListDto assignSkypeUserPolicy);

        SkypeApplicationServicesListDto GetServerApplicationServices(int serverRoleId);

        SkypeApplicationServicesListDto GetUserAssignedApplicationServices(UserServerApplicationServiceSearchDto searchDto);

        StatusDto AssignSkypeApplicationServices2User(AssignSkypeApplicationServiceListDto assignApplicationServiceListDto);

        SkypeApplicationServicesListDto GetApplicationServices(SkypeSettingsDto skypeSettingsDto);

        SkypeTimeZoneListDto GetTimeZones(int serverRoleId);

        /// <summary>
        /// Connects to the Skype for Business server at the address and login given; throws when it can't.
        /// </summary>
        StatusDto ConnectToSkypeServer(SkypeServerDto skypeServer);

        /// <summary>
        /// The organization's response group server at that address, or null.
        /// </summary>
        SkypeServerDto GetSkypeServerByIp(int organizationId, string ip);

        #region The skype-server routes' forms

        StatusDto CheckServerConnectivity(SkypeSettingsDto skypeSettings);

        /// <summary>
        /// Settings-based overload; the next one reads the same pools by server role id.
        /// </summary>
        IList<SkypeRegistrarPoolDto> ListRegistrarPools(SkypeSettingsDto skypeSettings);

        IList<SkypeRegistrarPoolDto> ListRegistrarPools(int serverRoleId);

        /// <summary>
        /// Pools assigned to a user are read by server role and user id; AssignRegistrarServerPools
        /// is the matching write.
        /// </summary>
        IList<AssignSkypeServerPoolDto> ListUserAssignedServerPools(int serverRoleId, int userId);

        StatusDto AssignRegistrarServerPools(AssignSkypeServerPoolListDto assignServerPoolDto);

        IList<SkypeTimeZoneDto> ListServerTimeZones(int serverRoleId);

        /// <summary>
        /// userId is 0 when a caller omits it.
        /// </summary>
        IList<SkypeUserPoliciesListDto> ListUserSkypePolicies(int serverRoleId, int userId = 0);

        StatusDto AssignUserSkypePolicies(AssignSkypeUserPolicyListDto assignSkypeUserPolicy);

        /// <summary>
        /// Settings-based overload; the next one reads by server role id.
        /// </summary>
        IList<SkypeApplicationServiceDto> ListApplicationServices(SkypeSettingsDto skypeSettings);

        IList<SkypeApplicationServiceDto> ListApplicationServices(int serverRoleId);

        IList<AssignSkypeApplicationServiceDto> ListUserAssignedApplicationServices(int serverRoleId, int userId);

        StatusDto AssignApplicationServices(AssignSkypeApplicationServiceListDto assignApplicationServiceListDto);

        #endregion

        /// <summary>
        /// The server users are enabled on, with its SIP domain and count of users (none when there is no such server).
        /// </summary>
        SkypeServerDto GetSkypeServerById(int serverId);

        /// <summary>
        /// Returns nothing, so a caller has no result to check. The matching decrement is a
        /// separate call.
        /// </summary>
        void IncrementTotalUsers(int serverId);

        /// <summary>
        /// Counterpart of IncrementTotalUsers for the same server id.
        /// </summary>
        void DecrementTotalUsers(int serverId);
    }
}
