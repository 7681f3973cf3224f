using System;
using System.ServiceModel;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Skype;
using BRARENEX.Provisioning.Endpoints.SkypeService;
using BRARENEX.Provisioning.Endpoints.Interfaces;

namespace BRARENEX.Provisioning.Endpoints.Windows
{
    /// <summary>
    /// Windows implementation of the endpoint: each operation is sent to the Skype for Business
    /// agent through its WCF client, and the agent's answer is returned as it comes.
    /// </summary>
    public class WinSkypeEndpoint : ISkypeEndpoint, IDisposable
    {
        #region Properties

        /// <summary>
        /// The agent's client: created by ConnectTo, closed by Dispose.
        /// </summary>
        private SkypeServiceClient _client;

        #endregion

        #region ISkypeEndpoint Members

        /// <summary>
        /// Creates the client for the agent at the service detail's host address.
        /// </summary>
        public void ConnectTo(ServiceDetailDto serviceDetail)
        {
            _client = new SkypeServiceClient(BindingHelper.GetBinding(),
                new EndpointAddress(serviceDetail.HostAddress + ServicePathConstants.SkypeEndpointService));
        }

        public StatusPDto CheckConnectivity(SkypeServerSettingsPDto skypeSettingsPDto)
        {
            return _client.CheckConnectivity(skypeSettingsPDto);
        }

        public SkypeRegistrarPoolListPDto GetRegistrarPools(SkypeServerSettingsPDto skypeSettingsPDto)
        {
            return _client.GetRegistrarPools(skypeSettingsPDto);
        }

        public StatusPDto AddFederatedSipDomain(SkypeFederatedDomainPDto domain)
        {
            return _client.AddFederatedSipDomain(domain);
        }

        public StatusPDto DeleteFederatedSipDomain(SkypeFederatedDomainPDto domain)
        {
            return _client.DeleteFederatedSipDomain(domain);
        }

        public SkypeFederatedDomainListPDto GetFederatedSipDomains(SkypeServerSettingsPDto skypeSettingsPDto)
        {
            return _client.GetFederatedSipDomains(skypeSettingsPDto);
        }

        public StatusPDto AddSipDomain(SkypeSipDomainPDto domain)
        {
            return _client.AddSipDomain(domain);
        }

        public StatusPDto AddSimpleUrl(SkypeSipDomainPDto domain)
        {
            return _client.AddSimpleUrl(domain);
        }

        public StatusPDto DeleteSipDomain(SkypeSipDomainPDto domain)
        {
            return _client.DeleteSipDomain(domain);
        }

        public StatusPDto RemoveSimpleUrl(SkypeSipDomainPDto domain)
        {
            return _client.RemoveSimpleUrl(domain);
        }

        public SkypeUserPoliciesListPDto GetSkypeUserPolicies(SkypeServerSettingsPDto skypeSettingsPDto)
        {
            return _client.GetSkypeUserPolicies(skypeSettingsPDto);
        }

        public StatusPDto AddSkypeUser(SkypeUserAdvancedSettingsPDto user)
        {
            return _client.AddSkypeUser(user);
        }

        public StatusPDto UpdateSkypeUserAdvancedSettings(SkypeUserAdvancedSettingsPDto user)
        {
            return _client.UpdateSkypeUserAdvancedSettings(user);
        }

        public StatusPDto DeleteSkypeUser(SkypeUserPDto user)
        {
            return _client.DeleteSkypeUser(user);
        }

        public StatusPDto UpdateSkypeUserForwardingSettings(SkypeUserForwardingSettingsPDto user)
        {
            return _client.UpdateSkypeUserForwardingSettings(user);
        }

        public StatusPDto UpdateSkypeUserStatus(SkypeUserStatusPDto user)
        {
            return _client.UpdateSkypeUserStatus(user);
        }

        public SkypeUserAdvancedSettingsPDto GetSkypeUserAdvancedSettings(SkypeUserPDto user)
        {
            return _client.GetSkypeUserAdvancedSettings(user);
        }

        public SkypeUserForwardingSettingsPDto GetSkypeUserForwardingSettings(SkypeUserPDto user)
        {
            return _client.GetSkypeUserForwardingSettings(user);
        }

        public SkypeBulkUsersListPDto GetBulkUserCreationFeasibility(SkypeBulkUsersListPDto bulkUsers)
        {
            return _client.GetBulkUserCreationFeasibility(bulkUsers);
        }

        public SkypeBulkUsersListPDto CreateBulkUsers(SkypeBulkUsersListPDto bulkUsers)
        {
            return _client.CreateBulkUsers(bulkUsers);
        }

        public StatusPDto AddResponseGroup(SkypeResponseGroupPDto group)
        {
            return _client.AddResponseGroup(group);
        }

        public StatusPDto DeleteResponseGroup(SkypeResponseGroupPDto group)
        {
            return _client.DeleteResponseGroup(group);
        }

        public StatusPDto UpdateResponseGroup(SkypeResponseGroupPDto group)
        {
            return _client.UpdateResponseGroup(group);
        }

        public SkypeResponseGroupPDto GetResponseGroup(SkypeResponseGroupPDto group)
        {
            return _client.GetResponseGroup(group);
        }

        public SkypeApplicationServiceListPDto GetApplicationServices(SkypeServerSettingsPDto skypeSettingsPDto)
        {
            return _client.GetApplicationServices(skypeSettingsPDto);
        }

        public StatusPDto AddResponseQueue(SkypeResponseQueuePDto queue)
        {
            return _client.AddResponseQueue(queue);
        }

        public StatusPDto DeleteResponseQueue(SkypeResponseQueuePDto queue)
        {
            return _client.DeleteResponseQueue(queue);
        }

        public StatusPDto UpdateResponseQueue(SkypeResponseQueuePDto queue)
        {
            return _client.UpdateResponseQueue(queue);
        }

        public SkypeResponseQueuePDto GetResponseQueue(SkypeResponseQueuePDto queue)
        {
            return _client.GetResponseQueue(queue);
        }

        public SkypeTimeZoneListPDto GetTimeZones(SkypeServerSettingsPDto skypeSettingsPDto)
        {
            return _client.GetTimeZones(skypeSettingsPDto);
        }

        public StatusPDto CreateWorkflow(SkypeCreateWorkflowPDto workflow)
        {
            return _client.CreateWorkflow(workflow);
        }

        public SkypeWorkflowDetailsPDto GetWorkflowDetails(SkypeWorkflowDetailsPDto workflow)
        {
            return _client.GetWorkflowDetails(workflow);
        }

        public StatusPDto UpdateWorkflowStatus(SkypeWorkflowStatusPDto workflow)
        {
            return _client.UpdateWorkflowStatus(workflow);
        }

        public StatusPDto UpdateWorkflowAnonymityStatus(SkypeWorkflowStatusPDto workflow)
        {
            return _client.UpdateWorkflowAnonymityStatus(workflow);
        }

        public StatusPDto UpdateWorkflowFederationStatus(SkypeWorkflowStatusPDto workflow)
        {
            return _client.UpdateWorkflowFederationStatus(workflow);
        }

        public StatusPDto UpdateSkypeUserTelephonySettings(SkypeUserTelephonySettingsPDto user)
        {
            return _client.UpdateSkypeUserTelephonySettings(user);
        }

        public StatusPDto UpdateSkypeUserPolicySettings(SkypeUserPolicySettingsPDto user)
        {
            return _client.UpdateSkypeUserPolicySettings(user);
        }

        public StatusPDto UpdateWorkflowIvrSettings(SkypeWorkflowIvrSettingsPDto workflow)
        {
            return _client.UpdateWorkflowIvrSettings(workflow);
        }

        public StatusPDto UpdateWorkflowGeneralSettings(SkypeWorkflowGeneralSettingsPDto workflow)
        {
            return _client.UpdateWorkflowGeneralSettings(workflow);
        }

        public StatusPDto DeleteWorkflow(SkypeWorkflowDeletePDto workflow)
        {
            return _client.DeleteWorkflow(workflow);
        }

        public SkypeAdvancedUsersListPDto GetSipDomainUsers(SkypeSipDomainPDto domain)
        {
            return _client.GetSipDomainUsers(domain);
        }

        public StatusPDto AddLineUri(SkypeLineUriPDto lineUri)
        {
            return _client.AddLineUri(lineUri);
        }

        public SkypeLineUriPDto GetLineUri(SkypeLineUriPDto lineUri)
        {
            return _client.GetLineUri(lineUri);
        }

        public StatusPDto DeleteLineUri(SkypeLineUriPDto lineUri)
        {
            return _client.DeleteLineUri(lineUri);
        }

        public StatusPDto AssignLineUri(SkypeLineUriPDto lineUri)
        {
            return _client.AssignLineUri(lineUri);
        }

        public StatusPDto SetLineUriLocation(SkypeLineUriPDto lineUri)
        {
            return _client.SetLineUriLocation(lineUri);
        }

        public SkypeUserPDto GetSkypeUser(SkypeUserPDto user)
        {
            return _client.GetSkypeUser(user);
        }

        public StatusPDto MoveSkypeUser(SkypeUserPDto user)
        {
            return _client.MoveSkypeUser(user);
        }

        public StatusPDto UpdateSkypeUserApplicationServices(SkypeUserPDto user)
        {
            return _client.UpdateSkypeUserApplicationServices(user);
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
