using System;
using System.ServiceModel;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.ActiveDirectory;
using BRARENEX.Common.Provisioning.Dtos.Exchange;
using BRARENEX.Provisioning.Endpoints.ActiveDirectoryService;
using BRARENEX.Provisioning.Endpoints.Interfaces;

namespace BRARENEX.Provisioning.Endpoints.Windows
{
    /// <summary>
    /// Windows implementation of the endpoint: each operation is sent to the Active Directory agent
    /// through its WCF client, and the agent's answer is returned as it comes.
    /// </summary>
    public class WinActiveDirectoryEndpoint : IActiveDirectoryEndpoint, IDisposable
    {
        #region Properties

        /// <summary>
        /// The agent's client: created by ConnectTo, closed by Dispose.
        /// </summary>
        private ActiveDirectoryServiceClient _client;

        #endregion

        #region IActiveDirectoryEndpoint Members

        /// <summary>
        /// Creates the client for the agent at the service detail's host address.
        /// </summary>
        public void ConnectTo(ServiceDetailDto serviceDetail)
        {
            _client = new ActiveDirectoryServiceClient(BindingHelper.GetBinding(),
                new EndpointAddress(serviceDetail.HostAddress + ServicePathConstants.ActiveDirectoryEndpointService));
        }

        public OrganizationalUnitListPDto GetChildOUs(ActiveDirectorySettingsPDto activeDirectorySettingsPDto, string parentOU)
        {
            return _client.GetChildOUs(activeDirectorySettingsPDto, parentOU);
        }

        public ExchangeRecipientListPDto GetOrganizationADUsers(ActiveDirectoryOrganizationPDto orgInfo)
        {
            return _client.GetExchangeOrganizationADUsers(orgInfo);
        }

        public ExchangeRecipientListPDto GetOrganizationADGroups(ActiveDirectoryOrganizationPDto orgInfo, string listType)
        {
            return _client.GetExchangeOrganizationADGroups(orgInfo, listType);
        }

        public StatusPDto CheckADConnectivity(ActiveDirectorySettingsPDto activeDirectorySettingsPDto)
        {
            return _client.CheckADConnectivity(activeDirectorySettingsPDto);
        }

        public OrganizationUnitDnPDto GetADDomainDN(ActiveDirectorySettingsPDto activeDirectorySettingsPDto)
        {
            return _client.GetADDomainDN(activeDirectorySettingsPDto);
        }

        public BRARENEX.Common.Provisioning.Dtos.ActiveDirectory.DomainControllerListPDto GetDomainControllers(ActiveDirectorySettingsPDto activeDirectorySettingsPDto)
        {
            return _client.GetDomainControllers(activeDirectorySettingsPDto);
        }

        public StatusPDto CreateActiveDirectoryOrganization(ActiveDirectoryOrganizationPDto orgInfo)
        {
            return _client.CreateActiveDirectoryOrganization(orgInfo);
        }

        public StatusPDto SetUserPassword(ActiveDirectoryUserPDto orgInfo)
        {
            return _client.SetUserPassword(orgInfo);
        }

        public ActiveDirectoryUserPropertiesPDto GetUserProperties(ActiveDirectoryUserPDto orgInfo)
        {
            return _client.GetUserProperties(orgInfo);
        }

        public StatusPDto UpdateUserProperties(ActiveDirectoryUserPropertiesPDto orgInfo)
        {
            return _client.UpdateUserProperties(orgInfo);
        }

        public StatusPDto DeleteActiveDirectoryOrganization(ActiveDirectoryOrganizationPDto organization)
        {
            return _client.DeleteActiveDirectoryOrganization(organization);
        }

        public StatusPDto CheckOrganizationExists(ActiveDirectoryOrganizationPDto organization)
        {
            return _client.CheckOrganizationExists(organization);
        }

        public ActiveDirectoryUsersListPDto GetOrganizationUsers(ActiveDirectoryOrganizationPDto orgInfo)
        {
            return _client.GetOrganizationUsers(orgInfo);
        }

        public ActiveDirectoryUsersListPDto GetExistingOrganizationUsers(ExistingUsersPDto orgInfo)
        {
            return _client.GetExistingOrganizationUsers(orgInfo);
        }

        public ActiveDirectoryUserPDto CreateActiveDirectoryUser(ActiveDirectoryUserPDto adUser)
        {
            return _client.CreateActiveDirectoryUser(adUser);
        }

        public StatusPDto DeleteActiveDirectoryUser(ActiveDirectoryUserPDto userPDto)
        {
            return _client.DeleteActiveDirectoryUser(userPDto);
        }

        public StatusPDto UpdatePasswordSettings(ActiveDirectoryPasswordPropertiesPDto passwordPDto)
        {
            return _client.UpdatePasswordSettings(passwordPDto);
        }

        public ActiveDirectoryUsersListPDto GetObjectsByProperty(ActiveDirectorySearchPDto search)
        {
            return _client.GetObjectsByProperty(search);
        }

        public ActiveDirectoryObjectPDto CreateActiveDirectoryObject(ActiveDirectoryObjectPDto adObject)
        {
            return _client.CreateActiveDirectoryObject(adObject);
        }

        public StatusPDto DeleteActiveDirectoryObject(ActiveDirectoryObjectPDto userPDto)
        {
            return _client.DeleteActiveDirectoryObject(userPDto);
        }

        public StatusPDto UpdateGroupMembers(ActiveDirectoryGroupUpdatePDto group)
        {
            return _client.UpdateGroupMembers(group);
        }

        public StatusPDto DisableUserAccount(ActiveDirectoryUserPDto adUser)
        {
            return _client.DisableUserAccount(adUser);
        }

        public StatusPDto EnableUserAccount(ActiveDirectoryUserPDto adUser)
        {
            return _client.EnableUserAccount(adUser);
        }

        public ActiveDirectoryGroupMembersPDto GetGroupMembers(ActiveDirectoryGroupMemberInputPDto input)
        {
            return _client.GetGroupMembers(input);
        }

        public StatusPDto UpdateGroupAdmin(ActiveDirectoryGroupAdminPDto group)
        {
            return _client.UpdateGroupAdmin(group);
        }

        #endregion

        /// <summary>
        /// Closes the client, if ConnectTo opened one.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (_client != null && _client.State != CommunicationState.Closed)
                {
                    _client.Close();
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
