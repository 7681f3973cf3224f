using System;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Skype;

namespace BRARENEX.Provisioning.Endpoints.Interfaces
{
    /// <summary>
    /// this contract holds all the service operations exposed by Skype Server class.
    /// </summary>
    public interface ISkypeEndpoint : IDisposable
    {
        /// <summary>
        /// this method connects to service endpoint.
        /// </summary>
        /// <param name="serviceDetail">object contains service endpoint settings. endpoint could be replicated, external or local.</param>
        void ConnectTo(ServiceDetailDto serviceDetail);

        /// <summary>
        /// establishes a connection with the given Skype Server and checks if powershells exist.
        /// </summary>
        /// <param name="skypeSettingsPDto">server side settings object.</param>
        /// <returns>success or failure.</returns>
        StatusPDto CheckConnectivity(SkypeServerSettingsPDto skypeSettingsPDto);

        /// <summary>
        /// gets a list of skype registrar pools exists on skype server.
        /// </summary>
        /// <param name="skypeSettingsPDto">server side settings object</param>
        /// <returns>object contains a list of registrar pools.</returns>
        SkypeRegistrarPoolListPDto GetRegistrarPools(SkypeServerSettingsPDto skypeSettingsPDto);

        /// <summary>
        /// adds a federation domain to a federated url
        /// </summary>
        /// <param name="domain">object contains federation domain values.</param>
        /// <returns>success or failure.</returns>
        StatusPDto AddFederatedSipDomain(SkypeFederatedDomainPDto domain);

        /// <summary>
        /// deletes a federated domain from a federated url.
        /// </summary>
        /// <param name="domain">object contains federated domain and url values.</param>
        /// <returns>success or failure.</returns>
        StatusPDto DeleteFederatedSipDomain(SkypeFederatedDomainPDto domain);

        /// <summary>
        /// gets a list of domains exists in a federated url.
        /// </summary>
        /// <param name="skypeSettingsPDto">server side settings object</param>
        /// <returns>object contains a list of domains.</returns>
        SkypeFederatedDomainListPDto GetFederatedSipDomains(SkypeServerSettingsPDto skypeSettingsPDto);

        /// <summary>
        /// adds a sip domain.
        /// </summary>
        /// <param name="domain">object contains sip domain values.</param>
        /// <returns>success or failure.</returns>
        StatusPDto AddSipDomain(SkypeSipDomainPDto domain);

        /// <summary>
        /// adds a simple URL to a given SIP Domain. 
        /// Simple URLs direct all users in a domain to the web access page when joining/scheduling meetings on lync.
        /// </summary>
        /// <param name="domain">The domain to add a simple URL to.</param>
        /// <returns>success or failure.</returns>
        StatusPDto AddSimpleUrl(SkypeSipDomainPDto domain);

        /// <summary>
        /// deletes a sip domain.
        /// </summary>
        /// <param name="domain">object contains sip domain values</param>
        /// <returns>success or failure.</returns>
        StatusPDto DeleteSipDomain(SkypeSipDomainPDto domain);

        /// <summary>
        /// deletes a simple URL from a given SIP Domain.
        /// </summary>
        /// <param name="domain">The domain to remove the simple URL to.</param>
        /// <returns>success or failure.</returns>
        StatusPDto RemoveSimpleUrl(SkypeSipDomainPDto domain);

        /// <summary>
        /// gets a list user conference policies along with list of users associated with each.
        /// </summary>
        /// <param name="skypeSettingsPDto">server side settings object.</param>
        /// <returns>object contains a list of user polcies.</returns>
        SkypeUserPoliciesListPDto GetSkypeUserPolicies(SkypeServerSettingsPDto skypeSettingsPDto);

        /// <summary>
        /// adds a new skype user.
        /// </summary>
        /// <param name="user">object contains user parameters.</param>
        /// <returns>success or failure.</returns>
        StatusPDto AddSkypeUser(SkypeUserAdvancedSettingsPDto user);

        /// <summary>
        /// updates the advanced settings of a skype user.
        /// </summary>
        /// <param name="user">object contains user advanced settings.</param>
        /// <returns>success or failure.</returns>
        StatusPDto UpdateSkypeUserAdvancedSettings(SkypeUserAdvancedSettingsPDto user);

        /// <summary>
        /// deletes a skype user.
        /// </summary>
        /// <param name="user">object contains user parameters.</param>
        /// <returns>success or failure.</returns>
        StatusPDto DeleteSkypeUser(SkypeUserPDto user);

        /// <summary>
        /// updates the forwarding settings of a skype user.
        /// </summary>
        /// <param name="user">object contains user forwarding settings.</param>
        /// <returns>success or failure.</returns>
        StatusPDto UpdateSkypeUserForwardingSettings(SkypeUserForwardingSettingsPDto user);

        /// <summary>
        /// updates the status of a skype user.
        /// </summary>
        /// <param name="user">object contains user status.</param>
        /// <returns>success or failure.</returns>
        StatusPDto UpdateSkypeUserStatus(SkypeUserStatusPDto user);

        /// <summary>
        /// gets the advanced settings of a skype user.
        /// </summary>
        /// <param name="user">object contains user parameters.</param>
        /// <returns>object contains user advanced settings.</returns>
        SkypeUserAdvancedSettingsPDto GetSkypeUserAdvancedSettings(SkypeUserPDto user);

        /// <summary>
        /// gets the forwarding settings of a skype user.
        /// </summary>
        /// <param name="user">object contains user parameters.</param>
        /// <returns>object contains user forwarding settings.</returns>
        SkypeUserForwardingSettingsPDto GetSkypeUserForwardingSettings(SkypeUserPDto user);

        /// <summary>
        /// checks whether a list of users can be created in bulk.
        /// </summary>
        /// <param name="bulkUsers">object contains a list of users.</param>
        /// <returns>object contains a list of users.</returns>
        SkypeBulkUsersListPDto GetBulkUserCreationFeasibility(SkypeBulkUsersListPDto bulkUsers);

        /// <summary>
        /// creates a list of users in bulk.
        /// </summary>
        /// <param name="bulkUsers">object contains a list of users.</param>
        /// <returns>object contains a list of users.</returns>
        SkypeBulkUsersListPDto CreateBulkUsers(SkypeBulkUsersListPDto bulkUsers);

        /// <summary>
        /// adds a response group.
        /// </summary>
        /// <param name="group">object contains response group parameters.</param>
        /// <returns>success or failure.</returns>
        StatusPDto AddResponseGroup(SkypeResponseGroupPDto group);

        /// <summary>
        /// deletes a response group.
        /// </summary>
        /// <param name="group">object contains response group parameters.</param>
        /// <returns>success or failure.</returns>
        StatusPDto DeleteResponseGroup(SkypeResponseGroupPDto group);

        /// <summary>
        /// updates a response group.
        /// </summary>
        /// <param name="group">object contains response group parameters.</param>
        /// <returns>success or failure.</returns>
        StatusPDto UpdateResponseGroup(SkypeResponseGroupPDto group);

        /// <summary>
        /// gets a response group.
        /// </summary>
        /// <param name="group">object contains response group parameters.</param>
        /// <returns>response group object.</returns>
        SkypeResponseGroupPDto GetResponseGroup(SkypeResponseGroupPDto group);

        /// <summary>
        /// gets a list of application services.
        /// </summary>
        /// <param name="skypeSettingsPDto">server side settings object.</param>
        /// <returns>object contains a list of application services.</returns>
        SkypeApplicationServiceListPDto GetApplicationServices(SkypeServerSettingsPDto skypeSettingsPDto);

        /// <summary>
        /// adds a response queue.
        /// </summary>
        /// <param name="queue">object contains response queue parameters.</param>
        /// <returns>success or failure.</returns>
        StatusPDto AddResponseQueue(SkypeResponseQueuePDto queue);

        /// <summary>
        /// deletes a response queue.
        /// </summary>
        /// <param name="queue">object contains response queue parameters.</param>
        /// <returns>success or failure.</returns>
        StatusPDto DeleteResponseQueue(SkypeResponseQueuePDto queue);

        /// <summary>
        /// updates a response queue.
        /// </summary>
        /// <param name="queue">object contains response queue parameters.</param>
        /// <returns>success or failure.</returns>
        StatusPDto UpdateResponseQueue(SkypeResponseQueuePDto queue);

        /// <summary>
        /// gets a response queue.
        /// </summary>
        /// <param name="queue">object contains response queue parameters.</param>
        /// <returns>response queue object.</returns>
        SkypeResponseQueuePDto GetResponseQueue(SkypeResponseQueuePDto queue);

        /// <summary>
        /// gets a list of time zones.
        /// </summary>
        /// <param name="skypeSettingsPDto">server side settings object.</param>
        /// <returns>object contains a list of time zones.</returns>
        SkypeTimeZoneListPDto GetTimeZones(SkypeServerSettingsPDto skypeSettingsPDto);

        /// <summary>
        /// adds a new work flow.
        /// </summary>
        /// <param name="workflow">object containing workflow parameters.</param>
        /// <returns>success or failure.</returns>
        StatusPDto CreateWorkflow(SkypeCreateWorkflowPDto workflow);

        /// <summary>
        /// gets workflow details such as name, state
        /// </summary>
        /// <param name="workflow">object containing workflow parameters.</param>
        /// <returns>WorkFlow object with all details.</returns>
        SkypeWorkflowDetailsPDto GetWorkflowDetails(SkypeWorkflowDetailsPDto workflow);

        /// <summary>
        /// updates a work flow status.
        /// </summary>
        /// <param name="workflow">object contains work flow parameters.</param>
        /// <returns>success or failure.</returns>
        StatusPDto UpdateWorkflowStatus(SkypeWorkflowStatusPDto workflow);

        /// <summary>
        /// updates a work flow anonymity status.
        /// </summary>
        /// <param name="workflow">object contains the work flow parameters.</param>
        /// <returns>success or failure.</returns>
        StatusPDto UpdateWorkflowAnonymityStatus(SkypeWorkflowStatusPDto workflow);

        /// <summary>
        /// updates a work flow federation status.
        /// </summary>
        /// <param name="workflow">object contains work flow parameters.</param>
        /// <returns>success or failure.</returns>
        StatusPDto UpdateWorkflowFederationStatus(SkypeWorkflowStatusPDto workflow);

        /// <summary>
        /// updates the telephony settings of a skype user.
        /// </summary>
        /// <param name="user">object contains user telephony settings.</param>
        /// <returns>success or failure.</returns>
        StatusPDto UpdateSkypeUserTelephonySettings(SkypeUserTelephonySettingsPDto user);

        /// <summary>
        /// updates the policy settings of a skype user.
        /// </summary>
        /// <param name="user">object contains user policy settings.</param>
        /// <returns>success or failure.</returns>
        StatusPDto UpdateSkypeUserPolicySettings(SkypeUserPolicySettingsPDto user);

        /// <summary>
        /// updates a given workflow IVR settings.
        /// </summary>
        /// <param name="workflow">object contains the workflow parameters.</param>
        /// <returns>success or failure.</returns>
        StatusPDto UpdateWorkflowIvrSettings(SkypeWorkflowIvrSettingsPDto workflow);

        /// <summary>
        /// updates a given workflow general settings.
        /// </summary>
        /// <param name="workflow">object contains the workflow parameters.</param>
        /// <returns>success or failure.</returns>
        StatusPDto UpdateWorkflowGeneralSettings(SkypeWorkflowGeneralSettingsPDto workflow);

        /// <summary>
        /// deletes a given workflow.
        /// </summary>
        /// <param name="workflow">object contains the workflow parameters.</param>
        /// <returns>success or failure.</returns>
        StatusPDto DeleteWorkflow(SkypeWorkflowDeletePDto workflow);

        /// <summary>
        /// gets the list of users to the deleting sipdomain
        /// </summary>
        /// <param name="domain">domain to check the users assigned to it</param>
        /// <returns>object contains a list of users.</returns>
        SkypeAdvancedUsersListPDto GetSipDomainUsers(SkypeSipDomainPDto domain);

        /// <summary>
        /// adds a line uri (telephone number) to the deployment's pool; one already there is refused.
        /// </summary>
        StatusPDto AddLineUri(SkypeLineUriPDto lineUri);

        /// <summary>
        /// gets a line uri of the pool, with its emergency location and the user it is assigned to (null when
        /// the pool does not hold it).
        /// </summary>
        SkypeLineUriPDto GetLineUri(SkypeLineUriPDto lineUri);

        /// <summary>
        /// removes a line uri from the pool.
        /// </summary>
        StatusPDto DeleteLineUri(SkypeLineUriPDto lineUri);

        /// <summary>
        /// assigns a line uri of the pool to the user named in AssignedTo.
        /// </summary>
        StatusPDto AssignLineUri(SkypeLineUriPDto lineUri);

        /// <summary>
        /// gives a line uri of the pool its emergency location.
        /// </summary>
        StatusPDto SetLineUriLocation(SkypeLineUriPDto lineUri);

        /// <summary>
        /// gets a skype user with the registrar pool it is homed on and the application services it is given.
        /// </summary>
        SkypeUserPDto GetSkypeUser(SkypeUserPDto user);

        /// <summary>
        /// moves a skype user to the registrar pool named in the user object.
        /// </summary>
        StatusPDto MoveSkypeUser(SkypeUserPDto user);

        /// <summary>
        /// gives a skype user the application services named in the user object (in place of its former ones).
        /// </summary>
        StatusPDto UpdateSkypeUserApplicationServices(SkypeUserPDto user);
    }
}
