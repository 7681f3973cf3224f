namespace BRARENEX.Provisioning.Endpoints.Windows
{
    using System;
    using System.Linq;
    using BRARENEX.Common.Provisioning.Dtos;
    using BRARENEX.Provisioning.Endpoints.ExchangeServerService;
    using BRARENEX.Provisioning.Endpoints.Interfaces;
    using BRARENEX.Provisioning.Endpoints;
    using System.ServiceModel;
    using BRARENEX.Common.Provisioning.Dtos.Exchange;  

    /// <summary>
    /// Windows implementation of the endpoint: each operation is sent to the Exchange server agent
    /// through its WCF client, and the agent's answer is returned as it comes.
    /// </summary>
    public class WinExchangeServerEndpoint : IExchangeServerEndpoint, IDisposable
    {
        private ExchangeServerServiceClient exchangeServerServiceClient;

        /// <summary>
        /// Connects to the specified service.
        /// </summary>
        /// <param name="serviceDetail">The service detail.</param>
        public void ConnectTo(ServiceDetailDto serviceDetail)
        {
            exchangeServerServiceClient = new ExchangeServerServiceClient(BindingHelper.GetBinding(),
                new EndpointAddress(serviceDetail.HostAddress + ServicePathConstants.ExchangeServerEndpointService));
        }

        /// <summary>
        /// Gets the domain controllers.
        /// </summary>
        /// <param name="exchangeSettingsPDto">The ExchangeSettingsPDto.</param>
        /// <returns>DomainControllerListPDto.</returns>
        public DomainControllerListPDto GetDomainControllers(ExchangeSettingsPDto exchangeSettingsPDto)
        {
            return exchangeServerServiceClient.GetDomainControllers(exchangeSettingsPDto);
        }
        
        /// <summary>
        /// Gets the exchange servers.
        /// </summary>
        /// <param name="exchangeSettingsPDto">The ExchangeSettingsPDto.</param>
        /// <returns>ExchangeServerListPDto.</returns>
        public ExchangeServerListPDto GetExchangeServers(ExchangeSettingsPDto exchangeSettingsPDto)
        {
            return exchangeServerServiceClient.GetExchangeServers(exchangeSettingsPDto);
        }

        /// <summary>
        /// Gets the client access servers.
        /// </summary>
        /// <param name="exchangeSettingsPDto">The ExchangeSettingsPDto.</param>
        /// <returns>ExchangeServerListPDto.</returns>
        public ExchangeServerListPDto GetClientAccessServers(ExchangeSettingsPDto exchangeSettingsPDto)
        {
            return exchangeServerServiceClient.GetClientAccessServers(exchangeSettingsPDto);
        }

        /// <summary>
        /// Gets the mailbox servers.
        /// </summary>
        /// <param name="exchangeSettingsPDto">The ExchangeSettingsPDto.</param>
        /// <returns>ExchangeServerListPDto.</returns>
        public ExchangeServerListPDto GetMailboxServers(ExchangeSettingsPDto exchangeSettingsPDto)
        {
            return exchangeServerServiceClient.GetMailboxServers(exchangeSettingsPDto);
        }

        /// <summary>
        /// Gets the public folder servers.
        /// </summary>
        /// <param name="exchangeSettingsPDto">The ExchangeSettingsPDto.</param>
        /// <returns>ExchangeServerListPDto.</returns>
        public ExchangeServerListPDto GetPublicFolderServers(ExchangeSettingsPDto exchangeSettingsPDto)
        {
            return exchangeServerServiceClient.GetPublicFolderServers(exchangeSettingsPDto);
        }

        /// <summary>
        /// Creates the virtual organization.
        /// </summary>
        /// <param name="orgInfo">The Orgunit info.</param>
        /// <returns>Status.</returns>
        public StatusPDto CreateVirtualOrganization(ExchangeOrganizationPDto orgInfo)
        {
            return exchangeServerServiceClient.CreateVirtualOrganization(orgInfo);
        }

        /// <summary>
        /// Deletes the virtual organization.
        /// </summary>
        /// <param name="orgInfo">The Orgunit info.</param>
        /// <returns>Status.</returns>
        public StatusPDto DeleteVirtualOrganization(ExchangeOrganizationPDto orgInfo)
        {
            return exchangeServerServiceClient.DeleteVirtualOrganization(orgInfo);
        }

        /// <summary>
        /// Checks the virtual organization exists.
        /// </summary>
        /// <param name="orgInfo">The Orgunit info.</param>
        /// <returns>Status.</returns>
        public StatusPDto CheckVirtualOrganizationExists(ExchangeOrganizationPDto orgInfo)
        {
            return exchangeServerServiceClient.CheckVirtualOrganizationExists(orgInfo);
        }        
        
        /// <summary>
        /// Checks the mail domain exists.
        /// </summary>
        /// <param name="domainInfo">The domain info.</param>
        /// <returns>Status.</returns>
        public StatusPDto CheckMailDomainExists(ExchangeMailDomainPDto domainInfo)
        {
            return exchangeServerServiceClient.CheckMailDomainExists(domainInfo);
        }     
       
        /// <summary>
        /// Adds the organization mail domain.
        /// </summary>
        /// <param name="domainInfo">The domain info.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddOrganizationMailDomain(ExchangeMailDomainPDto domainInfo)
        {
            return exchangeServerServiceClient.AddOrganizationMailDomain(domainInfo);
        }

        /// <summary>
        /// Deletes the organization mail domain.
        /// </summary>
        /// <param name="domainInfo">The domain info.</param>
        /// <returns>Status.</returns>
        public StatusPDto DeleteOrganizationMailDomain(ExchangeMailDomainPDto domainInfo)
        {
            return exchangeServerServiceClient.DeleteOrganizationMailDomain(domainInfo);
        }
       
        /// <summary>
        /// Deletes the mail domain recipients.
        /// </summary>
        /// <param name="domainInfo">The domain info.</param>
        /// <returns>Status.</returns>
        public StatusPDto DeleteMailDomainRecipients(ExchangeMailDomainPDto domainInfo)
        {
            return exchangeServerServiceClient.DeleteMailDomainRecipients(domainInfo);
        }

        /// <summary>
        /// Updates the type of the mail domain.
        /// </summary>
        /// <param name="domainInfo">The domain info.</param>
        /// <returns>Status.</returns>
        public StatusPDto UpdateMailDomainType(ExchangeMailDomainPDto domainInfo)
        {
            return exchangeServerServiceClient.UpdateMailDomainType(domainInfo);
        }
        
        /// <summary>
        /// Imports the organization mail domain.
        /// </summary>
        /// <param name="domainInfo">The domain info.</param>
        /// <returns>Status.</returns>
        public StatusPDto ImportOrganizationMailDomain(ExchangeMailDomainPDto domainInfo)
        {
            return exchangeServerServiceClient.ImportOrganizationMailDomain(domainInfo);
        }

        /// <summary>
        /// Updates the user active sync settings.
        /// </summary>        
        /// <param name="asSettingsPDto">The as settings PDto.</param>
        /// <returns>Status.</returns>
        public StatusPDto UpdateUserActiveSyncSettings(MailboxActiveSyncSettingsPDto asSettingsPDto)
        {
            return exchangeServerServiceClient.UpdateUserActiveSyncSettings(asSettingsPDto);
        }

        /// <summary>
        /// Gets the user active sync settings.
        /// </summary> 
        /// <param name="mbxSettingsPDto">The mbx settings PDto.</param>
        /// <returns>MailboxActiveSyncSettingsListPDto.</returns>
        public MailboxActiveSyncSettingsListPDto GetUserActiveSyncSettings(ExchangeMailboxSettingsPDto mbxSettingsPDto)
        {
            return exchangeServerServiceClient.GetUserActiveSyncSettings(mbxSettingsPDto);
        }
        
        /// <summary>
        /// Gets the mailbox databases.
        /// </summary>
        /// <param name="exchangeSettingsPDto">The ExchangeSettingsPDto.</param>
        /// <returns>ExchangeDatabaseListPDto.</returns>
        public ExchangeDatabaseListPDto GetMailboxDatabases(ExchangeSettingsPDto exchangeSettingsPDto)
        {
            return exchangeServerServiceClient.GetMailboxDatabases(exchangeSettingsPDto);
        }

        /// <summary>
        /// Runs a remote PowerShell command on the Exchange server.
        /// </summary>
        public ExchangeCommandResultPDto InvokeExchangeCommand(ExchangeCommandPDto command)
        {
            return exchangeServerServiceClient.InvokeExchangeCommand(command);
        }

        /// <summary>
        /// Check Connectivity
        /// </summary>
        /// <param name="exchangeSettingsPDto">The ExchangeSettingsPDto</param>
        /// <returns>Status</returns>
        public StatusPDto CheckConnectivity(ExchangeSettingsPDto exchangeSettingsPDto)
        {
            return exchangeServerServiceClient.CheckConnectivity(exchangeSettingsPDto);
        }

        /// <summary>
        /// Creates the user.
        /// </summary>        
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>Mailbox account</returns>
        public MailboxStatusPDto CreateUser(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return exchangeServerServiceClient.CreateUser(mailboxInfo);
        }

        /// <summary>
        /// Deletes the user.
        /// </summary>       
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>Mailbox service status</returns>
        public StatusPDto DeleteUser(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return exchangeServerServiceClient.DeleteUser(mailboxInfo);
        }

        /// <summary>
        /// Gets the user general settings.
        /// </summary>        
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>ExchGeneralPropertiesPDto</returns>
        public ExchGeneralPropertiesPDto GetUserGeneralSettings(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return exchangeServerServiceClient.GetUserGeneralSettings(mailboxInfo);
        }

        /// <summary>
        /// Updates the user general settings.
        /// </summary>        
        /// <param name="mailboxInfo">The mailbox infor.</param>
        /// <param name="oProperties">The o properties.</param>
        /// <returns>Status</returns>
        public StatusPDto UpdateUserGeneralSettings(ExchangeMailboxSettingsPDto mailboxInfo, ExchGeneralPropertiesPDto oProperties)
        {
            return exchangeServerServiceClient.UpdateUserGeneralSettings(mailboxInfo, oProperties);
        }

        /// <summary>
        /// Gets the user adv settings.
        /// </summary>        
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>ExchAdvancePropertiesPDto</returns>
        public ExchAdvancePropertiesPDto GetUserAdvSettings(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return exchangeServerServiceClient.GetUserAdvSettings(mailboxInfo);
        }
      
        /// <summary>
        /// Updates the user adv settings.
        /// </summary>        
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <param name="oProperties">The o properties.</param>
        /// <returns>Status</returns>
        public StatusPDto UpdateUserAdvSettings(ExchangeMailboxSettingsPDto mailboxInfo, ExchAdvancePropertiesPDto oProperties)
        {
            return exchangeServerServiceClient.UpdateUserAdvSettings(mailboxInfo, oProperties);
        }       

        /// <summary>
        /// Creates the archive mailbox.
        /// </summary>          
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>Status</returns>
        public StatusPDto CreateArchiveMailbox(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return exchangeServerServiceClient.CreateArchiveMailbox(mailboxInfo);
        }

        /// <summary>
        /// Updates true or false.
        /// </summary>        
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <param name="isEnabled">if set to <c>true</c> [is enabled].</param>
        /// <returns>Status</returns>
        public StatusPDto UpdateArchiveMailbox(ExchangeMailboxSettingsPDto mailboxInfo, bool isEnabled)
        {
            return exchangeServerServiceClient.UpdateArchiveMailbox(mailboxInfo, isEnabled);
        }

        /// <summary>
        /// Gets the archive mailbox setting.
        /// </summary>        
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>ExchangeArchiveMailboxListPDto</returns>
        public ExchangeArchiveMailboxListPDto GetArchiveMailboxSetting(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return exchangeServerServiceClient.GetArchiveMailboxSetting(mailboxInfo);
        }

        /// <summary>
        /// Updates the archive mailbox quota.
        /// </summary>        
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>Status</returns>
        public StatusPDto UpdateArchiveMailboxQuota(ExchangeArchiveMailboxPDto mailboxInfo)
        {
            return exchangeServerServiceClient.UpdateArchiveMailboxQuota(mailboxInfo);
        }

        /// <summary>
        /// Disables the mailbox.
        /// </summary>  
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>ExchangeMailboxDetailsPDto.</returns>
        public ExchangeMailboxDetailsPDto DisableMailbox(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return exchangeServerServiceClient.DisableMailbox(mailboxInfo);
        }

        /// <summary>
        /// Enables the mailbox.
        /// </summary>  
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>Status.</returns>
        public StatusPDto EnableMailbox(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return exchangeServerServiceClient.EnableMailbox(mailboxInfo);
        }

        /// <summary>
        /// Gets the user email addresses.
        /// </summary>        
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>EmailAddressListPDto</returns>
        public EmailAddressListPDto GetUserEmailAddresses(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return exchangeServerServiceClient.GetUserEmailAddresses(mailboxInfo);
        }

        /// <summary>
        /// Adds the user email address.
        /// </summary>        
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>Status</returns>
        public StatusPDto AddUserEmailAddress(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return exchangeServerServiceClient.AddUserEmailAddress(mailboxInfo);
        }
       
        /// <summary>
        /// Deletes the user email address.
        /// </summary>        
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>Status</returns>
        public StatusPDto DeleteUserEmailAddress(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return exchangeServerServiceClient.DeleteUserEmailAddress(mailboxInfo);
        }

        /// <summary>
        /// Sets the primary email address.
        /// </summary>        
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>Status</returns>
        public StatusPDto SetPrimaryEmailAddress(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return exchangeServerServiceClient.SetPrimaryEmailAddress(mailboxInfo);
        }

       
        /// <summary>
        /// Changes the user password.
        /// </summary>        
        /// <param name="userMailboxPasswordPDto">The mailbox password PDto.</param>
        /// <returns>Status</returns>
        public StatusPDto ChangeUserPassword(ExchangeMailboxPasswordPDto userMailboxPasswordPDto)
        {
            return exchangeServerServiceClient.ChangeUserPassword(userMailboxPasswordPDto);
        }

        /// <summary>
        /// Gets the user send on behalf users.
        /// </summary>        
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>RecepientListPDto</returns>
        public ExchangeRecipientListPDto GetUserSendOnBehalfUsers(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return exchangeServerServiceClient.GetUserSendOnBehalfUsers(mailboxInfo);
        }

        /// <summary>
        /// Adds the user send on behalf users.
        /// </summary>        
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <param name="toUsers">The to users.</param>
        /// <returns>Status</returns>
        public StatusPDto AddUserSendOnBehalfUsers(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers)
        {
            return exchangeServerServiceClient.AddUserSendOnBehalfUsers(mailboxInfo, toUsers);
        }

        /// <summary>
        /// Removes the user send on behalf users.
        /// </summary>        
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <param name="toUsers">The to users.</param>
        /// <returns>Status</returns>
        public StatusPDto RemoveUserSendOnBehalfUsers(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers)
        {
            return exchangeServerServiceClient.RemoveUserSendOnBehalfUsers(mailboxInfo, toUsers);
        }

        /// <summary>
        /// Gets the user statistics.
        /// </summary> 
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>ExchangeMailboxStatsPDto.</returns>
        public ExchangeMailboxStatsPDto GetUserStatistics(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return exchangeServerServiceClient.GetUserStatistics(mailboxInfo);
        }

        /// <summary>
        /// Gets all lists of user.
        /// </summary> 
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>RecepientListPDto.</returns>
        public ExchangeRecipientListPDto GetAllListsOfUser(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return exchangeServerServiceClient.GetAllListsOfUser(mailboxInfo);
        }

        /// <summary>
        /// Gets the malboxes for sync.
        /// </summary>        
        /// <param name="orgDrtails">The org drtails.</param>
        /// <returns>ExchangeSyncMailboxesListPDto.</returns>
        public ExchangeSyncMailboxesListPDto GetMalboxesForSync(ExchangeOrganizationPDto orgDrtails)
        {
            return exchangeServerServiceClient.GetMalboxesForSync(orgDrtails);
        }    
      
       /// <summary>
        /// Sets the mailbox auto reply configuration.
        /// </summary>       
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>Status</returns>
        public StatusPDto SetMailboxAutoReplyConfiguration(ExchangeMailboxOutOfOfficePDto mailboxInfo)
        {
            return exchangeServerServiceClient.SetMailboxAutoReplyConfiguration(mailboxInfo);
        }

        /// <summary>
        /// Gets the mailbox auto reply configuration.
        /// </summary>        
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>ExchangeMailboxOutOfOfficePDto.</returns>
        public ExchangeMailboxOutOfOfficePDto GetMailboxAutoReplyConfiguration(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return exchangeServerServiceClient.GetMailboxAutoReplyConfiguration(mailboxInfo);
        }

        
        /// <summary>
        /// Gets the user list with as.
        /// </summary>        
        /// <param name="mailboxAdditionalSetingsPDto">The mailbox additional seting PDto.</param>
        /// <returns>RecepientList.</returns>
        public ExchangeRecipientListPDto GetUserListWithAs(ExchangeMailboxAdditionalSetingsPDto mailboxAdditionalSetingsPDto)
        {
            return exchangeServerServiceClient.GetUserListWithAs(mailboxAdditionalSetingsPDto);
        }

        /// <summary>
        /// Gets the user accepted senders.
        /// </summary>       
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>RecepientListPDto.</returns>
        public ExchangeRecipientListPDto GetUserAcceptedSenders(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return exchangeServerServiceClient.GetUserAcceptedSenders(mailboxInfo);
        }

        /// <summary>
        /// Adds the user accepted senders.
        /// </summary>      
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <param name="toUsers">The mailbox users.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddUserAcceptedSenders(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers)
        {
            return exchangeServerServiceClient.AddUserAcceptedSenders(mailboxInfo, toUsers);
        }

        /// <summary>
        /// Removes the user accepted senders.
        /// </summary>       
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <param name="toUsers">The to users.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemoveUserAcceptedSenders(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers)
        {
            return exchangeServerServiceClient.RemoveUserAcceptedSenders(mailboxInfo, toUsers);
        }

        /// <summary>
        /// Gets the user rejected senders.
        /// </summary>       
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>RecepientListPDto.</returns>
        public ExchangeRecipientListPDto GetUserRejectedSenders(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return exchangeServerServiceClient.GetUserRejectedSenders(mailboxInfo);
        }

        /// <summary>
        /// Adds the user rejected senders.
        /// </summary>      
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <param name="toUsers">The mailbox users.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddUserRejectedSenders(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers)
        {
            return exchangeServerServiceClient.AddUserRejectedSenders(mailboxInfo, toUsers);
        }

        /// <summary>
        /// Removes the user rejected senders.
        /// </summary>       
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <param name="toUsers">The to users.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemoveUserRejectedSenders(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers)
        {
            return exchangeServerServiceClient.RemoveUserRejectedSenders(mailboxInfo, toUsers);
        }               
       

        /// <summary>
        /// Gets the user full access permission.
        /// </summary>        
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>ExchangePermissionUserListPDto.</returns>
        public ExchangePermissionUserListPDto GetUserFullAccessPermission(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return exchangeServerServiceClient.GetUserFullAccessPermission(mailboxInfo);
        }

        /// <summary>
        /// Adds the user full access permission.
        /// </summary>        
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <param name="permissionUsers">The permission users.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddUserFullAccessPermission(ExchangeMailboxSettingsPDto mailboxInfo, ExchangePermissionUserListPDto permissionUsers)
        {
            return exchangeServerServiceClient.AddUserFullAccessPermission(mailboxInfo, permissionUsers);
        }

        /// <summary>
        /// Removes the user full access permission.
        /// </summary>        
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <param name="permissionUsers">The permission users.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemoveUserFullAccessPermission(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto permissionUsers)
        {
            return exchangeServerServiceClient.RemoveUserFullAccessPermission(mailboxInfo, permissionUsers);
        }

        /// <summary>
        /// Adds the user send as permission.
        /// </summary>        
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <param name="permissionUsers">The permission users.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddUserSendAsPermission(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto permissionUsers)
        {
            return exchangeServerServiceClient.AddUserSendAsPermission(mailboxInfo, permissionUsers);
        }

        /// <summary>
        /// Removes the user send as permission.
        /// </summary>        
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <param name="permissionUsers">The permission users.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemoveUserSendAsPermission(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto permissionUsers)
        {
            return exchangeServerServiceClient.RemoveUserSendAsPermission(mailboxInfo, permissionUsers);
        }

        /// <summary>
        /// Gets the user send as permission.
        /// </summary>        
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>ExchangePermissionUserListPDto.</returns>
        public ExchangePermissionUserListPDto GetUserSendAsPermission(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return exchangeServerServiceClient.GetUserSendAsPermission(mailboxInfo);
        }
       

        /// <summary>
        /// Gets the user forwarding address.
        /// </summary>        
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>ExchangeMailboxForwardingPDto.</returns>
        public ExchangeMailboxForwardingPDto GetUserForwardingAddress(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return exchangeServerServiceClient.GetUserForwardingAddress(mailboxInfo);
        }

        /// <summary>
        /// Updates the user forwarding address.
        /// </summary>         
        /// <param name="forwardingInfo">The forwarding info.</param>
        /// <returns>Status.</returns>
        public StatusPDto UpdateUserForwardingAddress(ExchangeMailboxForwardingPDto forwardingInfo)
        {
            return exchangeServerServiceClient.UpdateUserForwardingAddress(forwardingInfo);
        }

        /* Distribution Group */

        /// <summary>
        /// Creates the list.
        /// </summary>  
        /// <param name="groupInfo">The group info.</param>
        /// <returns>Status.</returns>
        public StatusPDto CreateList(ExchangeGroupSettingPDto groupInfo)
        {
            return exchangeServerServiceClient.CreateList(groupInfo);
        }

        /// <summary>
        /// Removes the list.
        /// </summary>  
        /// <param name="groupInfo">The group info.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemoveList(ExchangeGroupSettingPDto groupInfo)
        {
            return exchangeServerServiceClient.RemoveList(groupInfo);
        }

        /// <summary>
        /// Adds the member to list.
        /// </summary>  
        /// <param name="groupInfo">The group info.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddMemberToList(ExchangeGroupSettingPDto groupInfo)
        {
            return exchangeServerServiceClient.AddMemberToList(groupInfo);
        }

        /// <summary>
        /// Adds the member to list in bulk.
        /// </summary>  
        /// <param name="groupInfo">The group info.</param>
        /// <param name="memberListPDto">The member list PDto.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddMemberToListBulk(ExchangeGroupSettingPDto groupInfo, MemberListPDto memberListPDto)
        {
            return exchangeServerServiceClient.AddMemberToListBulk(groupInfo, memberListPDto);
        }

        /// <summary>
        /// Removes the memberFrom list in bulk.
        /// </summary>  
        /// <param name="groupInfo">The group info.</param>
        /// <param name="memberListPDto">The member list PDto.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemoveMemberFromListBulk(ExchangeGroupSettingPDto groupInfo, MemberListPDto memberListPDto)
        {
            return exchangeServerServiceClient.RemoveMemberFromListBulk(groupInfo, memberListPDto);
        }

        /// <summary>
        /// Gets the user litigation hold settings
        /// </summary>
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>LitigationHoldSettingsPDto.</returns>
        public LitigationHoldSettingsPDto GetMailboxLitigationHoldSettings(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return exchangeServerServiceClient.GetMailboxLitigationHoldSettings(mailboxInfo);
        }

        /// <summary>
        /// Updates the mailbox litigation hold settings.
        /// </summary>
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <param name="settings">The settings.</param>
        /// <returns>StatusPDto.</returns>
        public StatusPDto UpdateMailboxLitigationHoldSettings(ExchangeMailboxSettingsPDto mailboxInfo, LitigationHoldSettingsPDto settings)
        {
            return exchangeServerServiceClient.UpdateMailboxLitigationHoldSettings(mailboxInfo, settings);
        }

        /// <summary>
        /// Removes the member from list.
        /// </summary>  
        /// <param name="groupInfo">The group info.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemoveMemberFromList(ExchangeGroupSettingPDto groupInfo)
        {
            return exchangeServerServiceClient.RemoveMemberFromList(groupInfo);
        }

        /// <summary>
        /// Gets the list members.
        /// </summary>  
        /// <param name="groupInfo">The group info.</param>
        /// <returns>MemberListPDto.</returns>
        public MemberListPDto GetListMembers(ExchangeGroupSettingPDto groupInfo)
        {
            return exchangeServerServiceClient.GetListMembers(groupInfo);
        }


        /// <summary>
        /// Updates the list settings.
        /// </summary>        
        /// <param name="groupInfo">The group info.</param>
        /// <param name="oProperties">The o properties.</param>
        /// <returns>Status.</returns>
        public StatusPDto UpdateListSettings(ExchangeGroupSettingPDto groupInfo, ExchAdvancePropertiesPDto oProperties)
        {
            return exchangeServerServiceClient.UpdateListSettings(groupInfo, oProperties);
        }

        /// <summary>
        /// Gets the list settings.
        /// </summary>        
        /// <param name="groupInfo">The group info.</param>
        /// <returns>ExchAdvancePropertiesPDto.</returns>
        public ExchAdvancePropertiesPDto GetListSettings(ExchangeGroupSettingPDto groupInfo)
        {
            return exchangeServerServiceClient.GetListSettings(groupInfo);
        }

        /// <summary>
        /// Determines whether the user is a member of a group.
        /// </summary> 
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>Status.</returns>
        public StatusPDto IsUserMemberOfGroup(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return exchangeServerServiceClient.IsUserMemberOfGroup(mailboxInfo);
        }        

        /// <summary>
        /// Updates the list administrator.
        /// </summary>
        /// <param name="groupInfo">The group info.</param>
        /// <returns>Status.</returns>
        public StatusPDto UpdateListAdministrator(ExchangeGroupSettingPDto groupInfo)
        {
            return exchangeServerServiceClient.UpdateListAdministrator(groupInfo);
        }

        /// <summary>
        /// Adds the list administrators.
        /// </summary>
        /// <param name="groupInfo">The group info.</param>
        /// <param name="toUsers">The to users.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddListAdministrators(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers)
        {
            return exchangeServerServiceClient.AddListAdministrators(groupInfo, toUsers);
        }

        /// <summary>
        /// Gets the list administrators.
        /// </summary>
        /// <param name="groupInfo">The group info.</param>
        /// <returns>MemberListPDto.</returns>
        public MemberListPDto GetListAdministrators(ExchangeGroupSettingPDto groupInfo)
        {
            return exchangeServerServiceClient.GetListAdministrators(groupInfo);
        }

        /// <summary>
        /// Removes the list administrators.
        /// </summary>
        /// <param name="groupInfo">The group info.</param>
        /// <param name="toUsers">The to users.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemoveListAdministrators(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers)
        {
            return exchangeServerServiceClient.RemoveListAdministrators(groupInfo, toUsers);
        }


        /// <summary>
        /// Gets all lists.
        /// </summary>        
        /// <param name="groupInfo">The group info.</param>
        /// <returns>ExchangeDistributionGroupListPDto.</returns>
        public ExchangeDistributionGroupListPDto GetAllLists(ExchangeGroupSettingPDto groupInfo)
        {
            return exchangeServerServiceClient.GetAllLists(groupInfo);
        }

        /// <summary>
        /// Gets the list email addresses.
        /// </summary>        
        /// <param name="groupInfo">The group info.</param>
        /// <returns>EmailAddressListPDto.</returns>
        public EmailAddressListPDto GetListEmailAddresses(ExchangeGroupSettingPDto groupInfo)
        {
            return exchangeServerServiceClient.GetListEmailAddresses(groupInfo);
        }

        /// <summary>
        /// Adds the list email address.
        /// </summary>        
        /// <param name="groupInfo">The group info.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddListEmailAddress(ExchangeGroupSettingPDto groupInfo)
        {
            return exchangeServerServiceClient.AddListEmailAddress(groupInfo);
        }

        /// <summary>
        /// Deletes the list email address.
        /// </summary>        
        /// <param name="groupInfo">The group info.</param>
        /// <returns>Status.</returns>
        public StatusPDto DeleteListEmailAddress(ExchangeGroupSettingPDto groupInfo)
        {
            return exchangeServerServiceClient.DeleteListEmailAddress(groupInfo);
        }

        /// <summary>
        /// Sets the list primary email address.
        /// </summary>        
        /// <param name="groupInfo">The group info.</param>
        /// <returns>Status.</returns>
        public StatusPDto SetListPrimaryEmailAddress(ExchangeGroupSettingPDto groupInfo)
        {
            return exchangeServerServiceClient.SetListPrimaryEmailAddress(groupInfo);
        }

        /// <summary>
        /// Gets the list accepted senders.
        /// </summary>
        /// <param name="groupInfo">The group info.</param>
        /// <returns>RecepientListPDto.</returns>
        public ExchangeRecipientListPDto GetListAcceptedSenders(ExchangeGroupSettingPDto groupInfo)
        {
            return exchangeServerServiceClient.GetListAcceptedSenders(groupInfo);
        }

        /// <summary>
        /// Adds the list accepted senders.
        /// </summary>  
        /// <param name="groupInfo">The group info.</param>
        /// <param name="toUsers">The to users.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddListAcceptedSenders(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers)
        {
            return exchangeServerServiceClient.AddListAcceptedSenders(groupInfo, toUsers);
        }

        /// <summary>
        /// Removes the list accepted senders.
        /// </summary>  
        /// <param name="groupInfo">The group info.</param>
        /// <param name="toUsers">The to users.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemoveListAcceptedSenders(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers)
        {
            return exchangeServerServiceClient.RemoveListAcceptedSenders(groupInfo, toUsers);
        }

        /// <summary>
        /// Gets the list rejected senders.
        /// </summary>  
        /// <param name="groupInfo">The group info.</param>
        /// <returns>RecepientListPDto.</returns>
        public ExchangeRecipientListPDto GetListRejectedSenders(ExchangeGroupSettingPDto groupInfo)
        {
            return exchangeServerServiceClient.GetListRejectedSenders(groupInfo);
        }

        /// <summary>
        /// Adds the list rejected senders.
        /// </summary>  
        /// <param name="groupInfo">The group info.</param>
        /// <param name="toUsers">The to users.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddListRejectedSenders(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers)
        {
            return exchangeServerServiceClient.AddListRejectedSenders(groupInfo, toUsers);
        }

        /// <summary>
        /// Removes the list rejected senders.
        /// </summary>  
        /// <param name="groupInfo">The group info.</param>
        /// <param name="toUsers">The to users.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemoveListRejectedSenders(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers)
        {
            return exchangeServerServiceClient.RemoveListRejectedSenders(groupInfo, toUsers);
        }

        /// <summary>
        /// Gets the lists send on behalf users.
        /// </summary> 
        /// <param name="groupInfo">The group info.</param>
        /// <returns>RecepientListPDto.</returns>
        public ExchangeRecipientListPDto GetListsSendOnBehalfUsers(ExchangeGroupSettingPDto groupInfo)
        {
            return exchangeServerServiceClient.GetListsSendOnBehalfUsers(groupInfo);
        }

        /// <summary>
        /// Adds the lists send on behalf users.
        /// </summary> 
        /// <param name="groupInfo">The group info.</param>
        /// <param name="toUsers">The to users.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddListSendOnBehalfUsers(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers)
        {
            return exchangeServerServiceClient.AddListSendOnBehalfUsers(groupInfo, toUsers);
        }

        /// <summary>
        /// Removes the list send on behalf users.
        /// </summary> 
        /// <param name="groupInfo">The group info.</param>
        /// <param name="toUsers">The to users.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemoveListSendOnBehalfUsers(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers)
        {
            return exchangeServerServiceClient.RemoveListSendOnBehalfUsers(groupInfo, toUsers);
        }

        /// <summary>
        /// Adds the list send as permission.
        /// </summary> 
        /// <param name="groupInfo">The group info.</param>
        /// <param name="permissionUsers">The permission users.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddListSendAsPermission(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto permissionUsers)
        {
            return exchangeServerServiceClient.AddListSendAsPermission(groupInfo, permissionUsers);
        }

        /// <summary>
        /// Removes the list send as permission.
        /// </summary> 
        /// <param name="groupInfo">The group info.</param>
        /// <param name="permissionUsers">The permission users.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemoveListSendAsPermission(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto permissionUsers)
        {
            return exchangeServerServiceClient.RemoveListSendAsPermission(groupInfo, permissionUsers);
        }

        /// <summary>
        /// Gets the list send as permission.
        /// </summary>        
        /// <param name="groupInfo">The group info.</param>
        /// <returns>ExchangePermissionUserListPDto.</returns>
        public ExchangePermissionUserListPDto GetListSendAsPermission(ExchangeGroupSettingPDto groupInfo)
        {
            return exchangeServerServiceClient.GetListSendAsPermission(groupInfo);
        }


        /* End of Distribution Group */

        /* Contact */

        /// <summary>
        /// Creates the contact.
        /// </summary>
        /// <param name="contactInfo">The contact info.</param>
        /// <returns>ExchGeneralPropertiesPDto.</returns>
        public ExchGeneralPropertiesPDto CreateContact(ExchangeContactSettingPDto contactInfo)
        {
            return exchangeServerServiceClient.CreateContact(contactInfo);
        }

        /// <summary>
        /// Deletes the contact.
        /// </summary>
        /// <param name="contactInfo">The contact info.</param>
        /// <returns>Status.</returns>
        public StatusPDto DeleteContact(ExchangeContactSettingPDto contactInfo)
        {
            return exchangeServerServiceClient.DeleteContact(contactInfo);
        }

       /// <summary>
        /// Disables the contact.
        /// </summary>
        /// <param name="contactInfo">The contact info.</param>
        /// <returns>Status.</returns>
        public StatusPDto DisableContact(ExchangeContactSettingPDto contactInfo)
        {
            return exchangeServerServiceClient.DisableContact(contactInfo);
        }

       /// <summary>
        /// Enables the contact.
        /// </summary>
        /// <param name="contactInfo">The contact info.</param>
        /// <returns>Status.</returns>
        public StatusPDto EnableContact(ExchangeContactSettingPDto contactInfo)
        {
            return exchangeServerServiceClient.EnableContact(contactInfo);
        }

        /// <summary>
        /// Updates the contact advanced settings.
        /// </summary> 
        /// <param name="contactInfo">The contact info.</param>
        /// <param name="oProperties">The o properties.</param>
        /// <returns>Status.</returns>
        public StatusPDto UpdateContactAdvancedSettings(ExchangeContactSettingPDto contactInfo, ExchAdvancePropertiesPDto oProperties)
        {
            return exchangeServerServiceClient.UpdateContactAdvancedSettings(contactInfo, oProperties);
        }

        /// <summary>
        /// Gets the contact advanced settings.
        /// </summary> 
        /// <param name="contactInfo">The contact info.</param>
        /// <returns>ExchAdvancePropertiesPDto.</returns>
        public ExchAdvancePropertiesPDto GetContactAdvancedSettings(ExchangeContactSettingPDto contactInfo)
        {
            return exchangeServerServiceClient.GetContactAdvancedSettings(contactInfo);
        }

        /// <summary>
        /// Updates the contact general settings.
        /// </summary> 
        /// <param name="contactInfo">The contact info.</param>
        /// <param name="oProperties">The o properties.</param>
        /// <returns>Status.</returns>
        public StatusPDto UpdateContactGeneralSettings(ExchangeContactSettingPDto contactInfo, ExchGeneralPropertiesPDto oProperties)
        {
            return exchangeServerServiceClient.UpdateContactGeneralSettings(contactInfo, oProperties);
        }

        /// <summary>
        /// Gets the contact general settings.
        /// </summary> 
        /// <param name="contactInfo">The contact info.</param>
        /// <returns>ExchGeneralPropertiesPDto.</returns>
        public ExchGeneralPropertiesPDto GetContactGeneralSettings(ExchangeContactSettingPDto contactInfo)
        {
            return exchangeServerServiceClient.GetContactGeneralSettings(contactInfo);
        }

        /// <summary>
        /// Adds the contact accepted senders.
        /// </summary>  
        /// <param name="contactInfo">The contact info.</param>
        /// <param name="senders">The senders.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddContactAcceptedSenders(ExchangeContactSettingPDto contactInfo, ExchangeRecipientListPDto senders)
        {
            return exchangeServerServiceClient.AddContactAcceptedSenders(contactInfo, senders);
        }


        /// <summary>
        /// Removes the contact accepted senders.
        /// </summary>  
        /// <param name="contactInfo">The contact info.</param>
        /// <param name="senders">The senders.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemoveContactAcceptedSenders(ExchangeContactSettingPDto contactInfo, ExchangeRecipientListPDto senders)
        {
            return exchangeServerServiceClient.RemoveContactAcceptedSenders(contactInfo, senders);
        }

        /// <summary>
        /// Gets the mail contact accepted senders.
        /// </summary> 
        /// <param name="contactInfo">The contact info.</param>
        /// <returns>ExchangeRecipientListPDto.</returns>
        public ExchangeRecipientListPDto GetMailContactAcceptedSenders(ExchangeContactSettingPDto contactInfo)
        {
            return exchangeServerServiceClient.GetMailContactAcceptedSenders(contactInfo);
        }

        /// <summary>
        /// Adds the contact rejected senders.
        /// </summary>  
        /// <param name="contactInfo">The contact info.</param>
        /// <param name="senders">The senders.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddContactRejectedSenders(ExchangeContactSettingPDto contactInfo, ExchangeRecipientListPDto senders)
        {
            return exchangeServerServiceClient.AddContactRejectedSenders(contactInfo, senders);
        }

        /// <summary>
        /// Removes the contact rejected senders.
        /// </summary>  
        /// <param name="contactInfo">The contact info.</param>
        /// <param name="senders">The senders.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemoveContactRejectedSenders(ExchangeContactSettingPDto contactInfo, ExchangeRecipientListPDto senders)
        {
            return exchangeServerServiceClient.RemoveContactRejectedSenders(contactInfo, senders);
        }

        /// <summary>
        /// Gets the mail contact rejected senders.
        /// </summary>    
        /// <param name="contactInfo">The contact info.</param>
        /// <returns>ExchangeRecipientListPDto.</returns>
        public ExchangeRecipientListPDto GetMailContactRejectedSenders(ExchangeContactSettingPDto contactInfo)
        {
            return exchangeServerServiceClient.GetMailContactRejectedSenders(contactInfo);
        }
        

        /// <summary>
        /// Gets the contacts.
        /// </summary> 
        /// <param name="contactInfo">The contact info.</param>
        /// <returns>ExchangeContactsListPDto.</returns>
        public ExchangeContactsListPDto GetContacts(ExchangeContactSettingPDto contactInfo)
        {
            return exchangeServerServiceClient.GetContacts(contactInfo);
        }

        /// <summary>
        /// Gets the contact email addresses.
        /// </summary>        
        /// <param name="contactInfo">The contact info.</param>
        /// <returns>EmailAddressListPDto.</returns>
        public EmailAddressListPDto GetContactEmailAddresses(ExchangeContactSettingPDto contactInfo)
        {
            return exchangeServerServiceClient.GetContactEmailAddresses(contactInfo);
        }

        /// <summary>
        /// Adds the contact email address.
        /// </summary>        
        /// <param name="contactInfo">The contact info.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddContactEmailAddress(ExchangeContactSettingPDto contactInfo)
        {
            return exchangeServerServiceClient.AddContactEmailAddress(contactInfo);
        }

        /// <summary>
        /// Removes the contact email address.
        /// </summary>        
        /// <param name="contactInfo">The contact info.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemoveContactEmailAddress(ExchangeContactSettingPDto contactInfo)
        {
            return exchangeServerServiceClient.RemoveContactEmailAddress(contactInfo);
        }

        /// <summary>
        /// Sets the contact primary email address.
        /// </summary>        
        /// <param name="contactInfo">The contact info.</param>
        /// <returns>Status.</returns>
        public StatusPDto SetContactPrimaryEmailAddress(ExchangeContactSettingPDto contactInfo)
        {
            return exchangeServerServiceClient.SetContactPrimaryEmailAddress(contactInfo);
        }

        /* End of Contact */

        /* Organization Admin */

        /// <summary>
        /// Setups the organization journal rule.
        /// </summary>  
        /// <param name="journalRulePDto">The journal rule PDto.</param>
        /// <returns>MailboxStatusPDto.</returns>
        public MailboxStatusPDto SetupOrganizationJournalRule(JournalRulePDto journalRulePDto)
        {
            return exchangeServerServiceClient.SetupOrganizationJournalRule(journalRulePDto);
        }

        /// <summary>
        /// Removes the organization journal rule.
        /// </summary>  
        /// <param name="journalRulePDto">The journal rule PDto.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemoveOrganizationJournalRule(JournalRulePDto journalRulePDto)
        {
            return exchangeServerServiceClient.RemoveOrganizationJournalRule(journalRulePDto);
        }

        /// <summary>
        /// Updates the organization journal rule.
        /// </summary>  
        /// <param name="journalRulePDto">The journal rule PDto.</param>
        /// <returns>Status.</returns>
        public StatusPDto UpdateOrganizationJournalRule(JournalRulePDto journalRulePDto)
        {
            return exchangeServerServiceClient.UpdateOrganizationJournalRule(journalRulePDto);
        }

        /// <summary>
        /// Gets the organization journal rule.
        /// </summary>         
        /// <param name="journalRulePDto">The journal rule PDto.</param>
        /// <returns>JournalRulePDto.</returns>
        public JournalRulePDto GetOrganizationJournalRule(JournalRulePDto journalRulePDto)
        {
            return exchangeServerServiceClient.GetOrganizationJournalRule(journalRulePDto);
        }

        /// <summary>
        /// Adds the organization disclaimer.
        /// </summary> 
        /// <param name="mailDisclaimerPDto">The disclaimer PDto.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddOrganizationDisclaimer(ExchangeMailDisclaimerPDto mailDisclaimerPDto)
        {
            return exchangeServerServiceClient.AddOrganizationDisclaimer(mailDisclaimerPDto);
        }

        /// <summary>
        /// Removes the organization disclaimer.
        /// </summary> 
        /// <param name="orgPdto">The org PDto.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemoveOrganizationDisclaimer(OrganizationPDto orgPdto)
        {
            return exchangeServerServiceClient.RemoveOrganizationDisclaimer(orgPdto);
        }

        /// <summary>
        /// Updates the organization disclaimer.
        /// </summary> 
        /// <param name="mailDisclaimerPDto">The disclaimer PDto.</param>
        /// <returns>Status.</returns>
        public StatusPDto UpdateOrganizationDisclaimer(ExchangeMailDisclaimerPDto mailDisclaimerPDto)
        {
            return exchangeServerServiceClient.UpdateOrganizationDisclaimer(mailDisclaimerPDto);
        }

        /// <summary>
        /// Gets the organization disclaimer.
        /// </summary> 
        /// <param name="orgPdto">The org PDto.</param>
        /// <returns>ExchangeMailDisclaimerListPDto.</returns>
        public ExchangeMailDisclaimerListPDto GetOrganizationDisclaimer(OrganizationPDto orgPdto)
        {
            return exchangeServerServiceClient.GetOrganizationDisclaimer(orgPdto);
        }

        /// <summary>
        /// Enables the disable organization disclaimer.
        /// </summary> 
        /// <param name="mailDisclaimerPDto">The disclaimer PDto.</param>
        /// <returns>Status.</returns>
        public StatusPDto EnableDisableOrganizationDisclaimer(ExchangeMailDisclaimerPDto mailDisclaimerPDto)
        {
            return exchangeServerServiceClient.EnableDisableOrganizationDisclaimer(mailDisclaimerPDto);
        }

        /// <summary>
        /// Adds the organization blocked domains rule.
        /// </summary>
        /// <param name="blockedDomainsRulePDto">The blocked domains rule PDto.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddOrganizationBlockedDomainsRule(BlockedDomainsRulePDto blockedDomainsRulePDto)
        {
            return exchangeServerServiceClient.AddOrganizationBlockedDomainsRule(blockedDomainsRulePDto);
        }

        /// <summary>
        /// Removes the organization blocked domains rule.
        /// </summary>
        /// <param name="blockedDomainsRulePDto">The blocked domains rule PDto.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemoveOrganizationBlockedDomainsRule(BlockedDomainsRulePDto blockedDomainsRulePDto)
        {
            return exchangeServerServiceClient.RemoveOrganizationBlockedDomainsRule(blockedDomainsRulePDto);
        }

        /// <summary>
        /// Updates the organization blocked domains rule.
        /// </summary>
        /// <param name="blockedDomainsRulePDto">The blocked domains rule PDto.</param>
        /// <returns>Status.</returns>
        public StatusPDto UpdateOrganizationBlockedDomainsRule(BlockedDomainsRulePDto blockedDomainsRulePDto)
        {
            return exchangeServerServiceClient.UpdateOrganizationBlockedDomainsRule(blockedDomainsRulePDto);
        }

        /// <summary>
        /// Gets the organization blocked domains rule.
        /// </summary>
        /// <param name="blockedDomainsRulePDto">The blocked domains rule PDto.</param>
        /// <returns>BlockedDomainsRulePDto.</returns>
        public BlockedDomainsRulePDto GetOrganizationBlockedDomainsRule(BlockedDomainsRulePDto blockedDomainsRulePDto)
        {
            return exchangeServerServiceClient.GetOrganizationBlockedDomainsRule(blockedDomainsRulePDto);
        }

        /// <summary>
        /// Enables the disable organization blocked domains rule.
        /// </summary>
        /// <param name="blockedDomainsRulePDto">The blocked domains rule PDto.</param>
        /// <returns>Status.</returns>
        public StatusPDto EnableDisableOrganizationBlockedDomainsRule(BlockedDomainsRulePDto blockedDomainsRulePDto)
        {
            return exchangeServerServiceClient.EnableDisableOrganizationBlockedDomainsRule(blockedDomainsRulePDto);
        }

        /* End of Organization Admin */

        /* Public Folders */

        /// <summary>
        /// Creates the public folder.
        /// </summary>
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>Status.</returns>
        public StatusPDto CreatePublicFolder(ExchangePFSettingPDto pfInfo)
        {
            return exchangeServerServiceClient.CreatePublicFolder(pfInfo);
        }

        /// <summary>
        /// Creates the public folder ex.
        /// </summary>
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>Status.</returns>
        public StatusPDto CreatePublicFolderEx(ExchangePFSettingPDto pfInfo)
        {
            return exchangeServerServiceClient.CreatePublicFolderEx(pfInfo);
        }

        /// <summary>
        /// Deletes the public folder.
        /// </summary>
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>Status.</returns>
        public StatusPDto DeletePublicFolder(ExchangePFSettingPDto pfInfo)
        {
            return exchangeServerServiceClient.DeletePublicFolder(pfInfo);
        }

        /// <summary>
        /// Adds the public folder client permission.
        /// </summary>
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddPublicFolderClientPermission(ExchangePFSettingPDto pfInfo)
        {
            return exchangeServerServiceClient.AddPublicFolderClientPermission(pfInfo);
        }        

        /// <summary>
        /// Removes the public folder client permission.
        /// </summary>
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemovePublicFolderClientPermission(ExchangePFSettingPDto pfInfo)
        {
            return exchangeServerServiceClient.RemovePublicFolderClientPermission(pfInfo);
        }


        /// <summary>
        /// Updates the public folder client permission.
        /// </summary>
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>Status.</returns>
        public StatusPDto UpdatePublicFolderClientPermission(ExchangePFSettingPDto pfInfo)
        {
            return exchangeServerServiceClient.UpdatePublicFolderClientPermission(pfInfo);
        }

        /// <summary>
        /// Gets the public folder client permission.
        /// </summary>        
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>ExchangePFUsersListPDto.</returns>
        public ExchangePFUsersListPDto GetPublicFolderClientPermission(ExchangePFSettingPDto pfInfo)
        {
            return exchangeServerServiceClient.GetPublicFolderClientPermission(pfInfo);
        }

        /* Mail Enable */

        /// <summary>
        /// Mails the enable public folder.
        /// </summary>
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>Status.</returns>
        public StatusPDto MailEnablePublicFolder(ExchangePFSettingPDto pfInfo)
        {
            return exchangeServerServiceClient.MailEnablePublicFolder(pfInfo);
        }

        /// <summary>
        /// Mails the disable public folder.
        /// </summary>
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>Status.</returns>
        public StatusPDto MailDisablePublicFolder(ExchangePFSettingPDto pfInfo)
        {
            return exchangeServerServiceClient.MailDisablePublicFolder(pfInfo);
        }

        /// <summary>
        /// Gets the PF email address.
        /// </summary>
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>EmailAddressPDto.</returns>
        public EmailAddressPDto GetPFEmailAddress(ExchangePFSettingPDto pfInfo)
        {
            return exchangeServerServiceClient.GetPFEmailAddress(pfInfo);
        }


        /// <summary>
        /// Gets the type of the public folder.
        /// </summary>
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>ExchangePublicFolderPDto.</returns>
        public ExchangePublicFolderPDto GetPFType(ExchangePFSettingPDto pfInfo)
        {
            return exchangeServerServiceClient.GetPFType(pfInfo);
        }

        /// <summary>
        /// Gets the public folders quota.
        /// </summary>
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>ExchangePublicFoldersListPDto.</returns>
        public ExchangePublicFoldersListPDto GetPublicFoldersQuota(ExchangePFSettingPDto pfInfo)
        {
            return exchangeServerServiceClient.GetPublicFoldersQuota(pfInfo);
        }


        /// <summary>
        /// Updates the public folder settings.
        /// </summary>        
        /// <param name="pfInfo">The pf info.</param>
        /// <param name="oProperties">The o properties.</param>
        /// <returns>Status.</returns>
        public StatusPDto UpdatePublicFolderSettings(ExchangePFSettingPDto pfInfo, ExchAdvancePropertiesPDto oProperties)
        {
            return exchangeServerServiceClient.UpdatePublicFolderSettings(pfInfo, oProperties);
        }

        /// <summary>
        /// Gets the public folder settings.
        /// </summary>        
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>ExchAdvancePropertiesPDto.</returns>
        public ExchAdvancePropertiesPDto GetPublicFolderSettings(ExchangePFSettingPDto pfInfo)
        {
            return exchangeServerServiceClient.GetPublicFolderSettings(pfInfo);
        }       

        /// <summary>
        /// Updates the public folder mail settings.
        /// </summary>        
        /// <param name="pfInfo">The pf info.</param>
        /// <param name="oProperties">The o properties.</param>
        /// <returns>Status.</returns>
        public StatusPDto UpdatePublicFolderMailSettings(ExchangePFSettingPDto pfInfo, ExchAdvancePropertiesPDto oProperties)
        {
            return exchangeServerServiceClient.UpdatePublicFolderMailSettings(pfInfo, oProperties);
        }

        /// <summary>
        /// Gets the public folder mail settings.
        /// </summary>        
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>ExchAdvancePropertiesPDto.</returns>
        public ExchAdvancePropertiesPDto GetPublicFolderMailSettings(ExchangePFSettingPDto pfInfo)
        {
            return exchangeServerServiceClient.GetPublicFolderMailSettings(pfInfo);
        }
        

        /// <summary>
        /// Gets the public folder email addresses.
        /// </summary>        
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>EmailAddressListPDto.</returns>
        public EmailAddressListPDto GetPublicFolderEmailAddresses(ExchangePFSettingPDto pfInfo)
        {
            return exchangeServerServiceClient.GetPublicFolderEmailAddresses(pfInfo);
        }

        /// <summary>
        /// Adds the public folder email address.
        /// </summary>        
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddPublicFolderEmailAddress(ExchangePFSettingPDto pfInfo)
        {
            return exchangeServerServiceClient.AddPublicFolderEmailAddress(pfInfo);
        }

        /// <summary>
        /// Deletes the public folder email address.
        /// </summary>        
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>Status.</returns>
        public StatusPDto DeletePublicFolderEmailAddress(ExchangePFSettingPDto pfInfo)
        {
            return exchangeServerServiceClient.DeletePublicFolderEmailAddress(pfInfo);
        }

        /// <summary>
        /// Sets the public folder primary email address.
        /// </summary>        
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>Status.</returns>
        public StatusPDto SetPublicFolderPrimaryEmailAddress(ExchangePFSettingPDto pfInfo)
        {
            return exchangeServerServiceClient.SetPublicFolderPrimaryEmailAddress(pfInfo);
        }

        /// <summary>
        /// Gets the public folder accepted senders.
        /// </summary> 
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>RecepientListPDto.</returns>
        public ExchangeRecipientListPDto GetPublicFolderAcceptedSenders(ExchangePFSettingPDto pfInfo)
        {
            return exchangeServerServiceClient.GetPublicFolderAcceptedSenders(pfInfo);
        }

        /// <summary>
        /// Adds the public folder accepted senders.
        /// </summary>  
        /// <param name="pfInfo">The pf info.</param>
        /// <param name="toUsers">The to users.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddPublicFolderAcceptedSenders(ExchangePFSettingPDto pfInfo, ExchangeRecipientListPDto toUsers)
        {
            return exchangeServerServiceClient.AddPublicFolderAcceptedSenders(pfInfo, toUsers);
        }

        /// <summary>
        /// Removes the public folder accepted senders.
        /// </summary>  
        /// <param name="pfInfo">The pf info.</param>
        /// <param name="toUsers">The to users.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemovePublicFolderAcceptedSenders(ExchangePFSettingPDto pfInfo, ExchangeRecipientListPDto toUsers)
        {
            return exchangeServerServiceClient.RemovePublicFolderAcceptedSenders(pfInfo, toUsers);
        }

        /// <summary>
        /// Gets the public folder rejected senders.
        /// </summary>  
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>RecepientListPDto.</returns>
        public ExchangeRecipientListPDto GetPublicFolderRejectedSenders(ExchangePFSettingPDto pfInfo)
        {
            return exchangeServerServiceClient.GetPublicFolderRejectedSenders(pfInfo);
        }

        /// <summary>
        /// Adds the public folder rejected senders.
        /// </summary>  
        /// <param name="pfInfo">The pf info.</param>
        /// <param name="toUsers">The to users.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddPublicFolderRejectedSenders(ExchangePFSettingPDto pfInfo, ExchangeRecipientListPDto toUsers)
        {
            return exchangeServerServiceClient.AddPublicFolderRejectedSenders(pfInfo, toUsers);
        }

        /// <summary>
        /// Removes the public folder rejected senders.
        /// </summary>  
        /// <param name="pfInfo">The pf info.</param>
        /// <param name="toUsers">The to users.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemovePublicFolderRejectedSenders(ExchangePFSettingPDto pfInfo, ExchangeRecipientListPDto toUsers)
        {
            return exchangeServerServiceClient.RemovePublicFolderRejectedSenders(pfInfo, toUsers);
        }

        /// <summary>
        /// Gets the public folder forwarding addresses.
        /// </summary>        
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>PfForwardingListPDto.</returns>
        public PfForwardingListPDto GetPublicFolderForwardingAddresses(ExchangePFSettingPDto pfInfo)
        {
            return exchangeServerServiceClient.GetPublicFolderForwardingAddresses(pfInfo);
        }

        /// <summary>
        /// Updates the public folder forwarding addresses.
        /// </summary>        
        /// <param name="pfInfo">The pf info.</param>
        /// <param name="forwardingInfo">The forwarding info.</param>
        /// <returns>Status.</returns>
        public StatusPDto UpdatePublicFolderForwardingAddresses(ExchangePFSettingPDto pfInfo, ExchangeMailboxForwardingPDto forwardingInfo)
        {
            return exchangeServerServiceClient.UpdatePublicFolderForwardingAddresses(pfInfo, forwardingInfo);
        }

        /// <summary>
        /// Creates the public folder mailbox.
        /// </summary> 
        /// <param name="pfInfo">The pf info.</param>
        /// <param name="bIsExcludedFromServingHierarchy">if set to <c>true</c> [b is excluded from serving hierarchy].</param>
        /// <returns>Status.</returns>
        public StatusPDto CreatePublicFolderMailbox(ExchangePFSettingPDto pfInfo, bool bIsExcludedFromServingHierarchy)
        {
            return exchangeServerServiceClient.CreatePublicFolderMailbox(pfInfo, bIsExcludedFromServingHierarchy);
        }

        /// <summary>
        /// Deletes the public folder mailbox.
        /// </summary> 
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>Status.</returns>
        public StatusPDto DeletePublicFolderMailbox(ExchangePFSettingPDto pfInfo)
        {
            return exchangeServerServiceClient.DeletePublicFolderMailbox(pfInfo);
        }

        /// <summary>
        /// Gets the PF mailbox settings.
        /// </summary>
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>ExchAdvancePropertiesPDto.</returns>
        public ExchAdvancePropertiesPDto GetPFMailboxSettings(ExchangePFSettingPDto pfInfo)
        {
            return exchangeServerServiceClient.GetPFMailboxSettings(pfInfo);
        }

        /// <summary>
        /// Updates the PF mailbox settings.
        /// </summary>
        /// <param name="pfInfo">The pf info.</param>
        /// <param name="oProperties">The o properties.</param>
        /// <returns>Status.</returns>
        public StatusPDto UpdatePFMailboxSettings(ExchangePFSettingPDto pfInfo, ExchAdvancePropertiesPDto oProperties)
        {
            return exchangeServerServiceClient.UpdatePFMailboxSettings(pfInfo, oProperties);
        }

        /// <summary>
        /// Gets the public folder mailboxes.
        /// </summary>
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>ExchangeRecipientListPDto.</returns>
        public ExchangeRecipientListPDto GetPublicFolderMailboxes(ExchangePFSettingPDto pfInfo)
        {
            return exchangeServerServiceClient.GetPublicFolderMailboxes(pfInfo);
        }

        /// <summary>
        /// Gets the public folder mailboxes ex.
        /// </summary>
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>ExchangeRecipientListPDto.</returns>
        public ExchangeRecipientListPDto GetPublicFolderMailboxesEx(ExchangePFSettingPDto pfInfo)
        {
            return exchangeServerServiceClient.GetPublicFolderMailboxesEx(pfInfo);
        }

        /// <summary>
        /// Creates the resource mailbox.
        /// </summary>
        /// <param name="mbxSettingsPDto">The mbx settings PDto.</param>
        /// <returns>MailboxStatusPDto.</returns>
        public MailboxStatusPDto CreateResourceMailbox(ExchangeMailboxSettingsPDto mbxSettingsPDto)
        {
            return exchangeServerServiceClient.CreateResourceMailbox(mbxSettingsPDto);
        }

        /// <summary>
        /// Checks the public folder exists.
        /// </summary>
        /// <param name="orgUnitPDto">The org unit PDto.</param>
        /// <returns>Status.</returns>
        public StatusPDto CheckPublicFolderExists(OrganizationalUnitPDto orgUnitPDto)
        {
            return exchangeServerServiceClient.CheckPublicFolderExists(orgUnitPDto);
        }

        /* End of Public Folders */

        /* Resource Mailbox */
        /// <summary>
        /// Gets the resource mailbox list.
        /// </summary>
        /// <param name="exgOrgPDto">The exg org PDto.</param>
        /// <returns>ResourceMailboxListPDto.</returns>
        public ResourceMailboxListPDto GetResourceMailboxList(ExchangeOrganizationPDto exgOrgPDto)
        {
            return exchangeServerServiceClient.GetResourceMailboxList(exgOrgPDto);
        }

        /// <summary>
        /// Adds the delegates for resource mailbox.
        /// </summary>
        /// <param name="exgMbxMailboxSettingsPDto">The exg MBX mailbox settings PDto.</param>
        /// <param name="toUsers">The to users.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddDelegatesForResourceMailbox(ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, ExchangeRecipientListPDto toUsers)
        {
            return exchangeServerServiceClient.AddDelegatesForResourceMailbox(exgMbxMailboxSettingsPDto, toUsers);
        }

        /// <summary>
        /// Gets the delegates for resource mailbox.
        /// </summary>
        /// <param name="exgMbxMailboxSettingsPDto">The exg MBX mailbox settings PDto.</param>
        /// <returns>ResourceDelegateListPDto.</returns>
        public ResourceDelegateListPDto GetDelegatesForResourceMailbox(ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto)
        {
            return exchangeServerServiceClient.GetDelegatesForResourceMailbox(exgMbxMailboxSettingsPDto);
        }

        /// <summary>
        /// Removes the delegates for resource mailbox.
        /// </summary>
        /// <param name="exgMbxMailboxSettingsPDto">The exg MBX mailbox settings PDto.</param>
        /// <param name="toUsers">The to users.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemoveDelegatesForResourceMailbox(ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, ExchangeRecipientListPDto toUsers)
        {
            return exchangeServerServiceClient.RemoveDelegatesForResourceMailbox(exgMbxMailboxSettingsPDto, toUsers);
        }

        /// <summary>
        /// Adds the resource mailbox book in policy request.
        /// </summary>        
        /// <param name="mbxSettingsPDto">The mbx settings PDto.</param>
        /// <param name="toUsers">The to users.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddResourceMailboxBookInPolicyRequest(ExchangeMailboxSettingsPDto mbxSettingsPDto, ExchangeRecipientListPDto toUsers)
        {
            return exchangeServerServiceClient.AddResourceMailboxBookInPolicyRequest(mbxSettingsPDto, toUsers);
        }

        /// <summary>
        /// Gets the resource mailbox book in policy users.
        /// </summary> 
        /// <param name="mbxSettingsPDto">The mbx settings PDto.</param>
        /// <returns>PolicyUserListPDto.</returns>
        public PolicyUserListPDto GetResourceMailboxBookInPolicyUsers(ExchangeMailboxSettingsPDto mbxSettingsPDto)
        {
            return exchangeServerServiceClient.GetResourceMailboxBookInPolicyUsers(mbxSettingsPDto);
        }

        /// <summary>
        /// Removes the resource mailbox book in policy users.
        /// </summary>        
        /// <param name="mbxSettingsPDto">The mbx settings PDto.</param>
        /// <param name="toUsers">The to users.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemoveResourceMailboxBookInPolicyUsers(ExchangeMailboxSettingsPDto mbxSettingsPDto, ExchangeRecipientListPDto toUsers)
        {
            return exchangeServerServiceClient.RemoveResourceMailboxBookInPolicyUsers(mbxSettingsPDto, toUsers);
        }

        /// <summary>
        /// Adds the resource mailbox request in policy users.
        /// </summary>        
        /// <param name="mbxSettingsPDto">The mbx settings PDto.</param>
        /// <param name="toUsers">The to users.</param>
        /// <returns>Status</returns>
        public StatusPDto AddResourceMailboxRequestInPolicyUsers(ExchangeMailboxSettingsPDto mbxSettingsPDto, ExchangeRecipientListPDto toUsers)
        {
            return exchangeServerServiceClient.AddResourceMailboxRequestInPolicyUsers(mbxSettingsPDto, toUsers);
        }

        /// <summary>
        /// Gets the resource mailbox request in policy users.
        /// </summary>        
        /// <param name="mbxSettingsPDto">The mbx settings PDto.</param>
        /// <returns>PolicyUserListPDto.</returns>
        public PolicyUserListPDto GetResourceMailboxRequestInPolicyUsers(ExchangeMailboxSettingsPDto mbxSettingsPDto)
        {
            return exchangeServerServiceClient.GetResourceMailboxRequestInPolicyUsers(mbxSettingsPDto);
        }

        /// <summary>
        /// Removes the resource mailbox request in policy users.
        /// </summary>        
        /// <param name="mbxSettingsPDto">The mbx settings PDto.</param>
        /// <param name="toUsers">The to users.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemoveResourceMailboxRequestInPolicyUsers(ExchangeMailboxSettingsPDto mbxSettingsPDto, ExchangeRecipientListPDto toUsers)
        {
            return exchangeServerServiceClient.RemoveResourceMailboxRequestInPolicyUsers(mbxSettingsPDto, toUsers);
        }

        /// <summary>
        /// Adds the resource mailbox out policy users.
        /// </summary>      
        /// <param name="mbxSettingsPDto">The mbx settings PDto.</param>
        /// <param name="toUsers">The to users.</param>
        /// <returns>Status</returns>
        public StatusPDto AddResourceMailboxOutPolicyUsers(ExchangeMailboxSettingsPDto mbxSettingsPDto, ExchangeRecipientListPDto toUsers)
        {
            return exchangeServerServiceClient.AddResourceMailboxOutPolicyUsers(mbxSettingsPDto, toUsers);
        }

        /// <summary>
        /// Gets the resource mailbox out policy users.
        /// </summary>        
        /// <param name="mbxSettingsPDto">The mbx settings PDto.</param>
        /// <returns>PolicyUserListPDto.</returns>
        public PolicyUserListPDto GetResourceMailboxOutPolicyUsers(ExchangeMailboxSettingsPDto mbxSettingsPDto)
        {
            return exchangeServerServiceClient.GetResourceMailboxOutPolicyUsers(mbxSettingsPDto);
        }

        /// <summary>
        /// Removes the resource mailbox out policy users.
        /// </summary>     
        /// <param name="mbxSettingsPDto">The mbx settings PDto.</param>
        /// <param name="toUsers">The to users.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemoveResourceMailboxOutPolicyUsers(ExchangeMailboxSettingsPDto mbxSettingsPDto, ExchangeRecipientListPDto toUsers)
        {
            return exchangeServerServiceClient.RemoveResourceMailboxOutPolicyUsers(mbxSettingsPDto, toUsers);
        }

        /// <summary>
        /// Updates the resource Maibox policy settings.
        /// </summary>        
        /// <param name="exgMbxMailboxSettingsPDto">The exg MBX mailbox settings PDto.</param>
        /// <param name="oProperties">The o properties.</param>
        /// <returns>Status.</returns>
        public StatusPDto UpdateResourceMaiboxPolicySettings(ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, ResourceMailboxPropertiesPDto oProperties)
        {
            return exchangeServerServiceClient.UpdateResourceMaiboxPolicySettings(exgMbxMailboxSettingsPDto, oProperties);
        }

        /// <summary>
        /// Gets the resource Maibox policy settings.
        /// </summary>        
        /// <param name="exgMbxMailboxSettingsPDto">The exg MBX mailbox settings PDto.</param>
        /// <returns>ResourceMailboxPropertiesPDto.</returns>
        public ResourceMailboxPropertiesPDto GetResourceMaiboxPolicySettings(ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto)
        {
            return exchangeServerServiceClient.GetResourceMaiboxPolicySettings(exgMbxMailboxSettingsPDto);
        }
        /* End of Resource Mailbox */

        /* Database */

        /// <summary>
        /// Creates the exchange database ex.
        /// </summary>
        /// <param name="mbxDatbasePDto">The mailbox database PDto.</param>
        /// <returns>StatusPDto.</returns>
        public StatusPDto CreateExchangeDatabaseEx(ExchangeDatabasePDto mbxDatbasePDto)
        {
            return exchangeServerServiceClient.CreateExchangeDatabaseEx(mbxDatbasePDto);
        }

        /// <summary>
        /// Deletes the exchange database.
        /// </summary>
        /// <param name="mbxDatbasePDto">The mailbox database PDto.</param>
        /// <returns>StatusPDto.</returns>
        public StatusPDto DeleteExchangeDatabase(ExchangeDatabasePDto mbxDatbasePDto)
        {
            return exchangeServerServiceClient.DeleteExchangeDatabase(mbxDatbasePDto);
        }

        /// <summary>
        /// Mounts the exchange database.
        /// </summary>
        /// <param name="mbxDatbasePDto">The mailbox database PDto.</param>
        /// <returns>StatusPDto.</returns>
        public StatusPDto MountExchangeDatabase(ExchangeDatabasePDto mbxDatbasePDto)
        {
            return exchangeServerServiceClient.MountExchangeDatabase(mbxDatbasePDto);
        }


        /// <summary>
        /// Dismounts the exchange database.
        /// </summary>
        /// <param name="mbxDatbasePDto">The mailbox database PDto.</param>
        /// <returns>StatusPDto.</returns>
        public StatusPDto DismountExchangeDatabase(ExchangeDatabasePDto mbxDatbasePDto)
        {
            return exchangeServerServiceClient.DismountExchangeDatabase(mbxDatbasePDto);
        }

       
        /// <summary>
        /// Synchronizes the org mailbox database.
        /// </summary>
        /// <param name="orgLis">The org list.</param>
        /// <returns>ExchangeOrganizationListPDto.</returns>
        public ExchangeOrganizationListPDto SyncOrgMailboxDatabase(ExchangeOrganizationListPDto orgLis)
        {
            return exchangeServerServiceClient.SyncOrgMailboxDatabase(orgLis);
        }

        /* End of Database */

        /* Generic Report */

        /// <summary>
        /// Creates the generic report.
        /// </summary>
        /// <param name="exgGenericReportPDto">The exg generic report PDto.</param>
        /// <returns>ExchangeGenericReportListPDto.</returns>
        public ExchangeGenericReportListPDto CreateGenericReport(ExchangeGenericReportInputPDto exgGenericReportPDto)
        {
            return exchangeServerServiceClient.CreateGenericReport(exgGenericReportPDto);
        }
        
        /* End of Generic Report */

        /// <summary>
        /// Gets the user list with Protocol details.
        /// </summary>  
        /// <param name="orgDetails">The org details.</param>
        /// <returns>ExchangeMailboxesProtocolListPDto.</returns>
        public ExchangeMailboxesProtocolListPDto GetUserListWithProtocolDetails(ExchangeOrganizationPDto orgDetails)
        {
            return exchangeServerServiceClient.GetUserListWithProtocolDetails(orgDetails);
        }


        /* AcitveSync Start */

        /// <summary>
        /// Gets all active sync policies settings.
        /// </summary>
        /// <param name="exchangeSettingsPDto">The exchange settings PDto.</param>
        /// <returns>ActiveSyncPolicyListPDto.</returns>
        public ActiveSyncPolicyListPDto GetAllActiveSyncPoliciesSettings(ExchangeSettingsPDto exchangeSettingsPDto)
        {
            return exchangeServerServiceClient.GetAllActiveSyncPoliciesSettings(exchangeSettingsPDto);
        }

        /// <summary>
        /// Gets the active sync policy settings.
        /// </summary>
        /// <param name="activeSyncPolicySto">The active sync policy sto.</param>
        /// <returns>ActiveSyncPolicyPDto.</returns>
        public ActiveSyncPolicyPDto GetActiveSyncPolicySettings(ActiveSyncPolicySettingPDto activeSyncPolicySto)
        {
            return exchangeServerServiceClient.GetActiveSyncPolicySettings(activeSyncPolicySto);
        }

        /// <summary>
        /// Updates the active sync policy settings.
        /// </summary> 
        /// <param name="activeSyncPolicySto">The active sync policy sto.</param>
        /// <param name="asProperties">The as properties.</param>
        /// <returns>Status</returns>
        public StatusPDto UpdateActiveSyncPolicySettings(ActiveSyncPolicySettingPDto activeSyncPolicySto, ActiveSyncPolicyPDto asProperties)
        {
            return exchangeServerServiceClient.UpdateActiveSyncPolicySettings(activeSyncPolicySto, asProperties);
        }

        /// <summary>
        /// Creates the active sync policy settings.
        /// </summary>  
        /// <param name="activeSyncPolicySto">The active sync policy sto.</param>
        /// <param name="asProperties">The as properties.</param>
        /// <returns>Status</returns>
        public StatusPDto CreateActiveSyncPolicy(ActiveSyncPolicySettingPDto activeSyncPolicySto, ActiveSyncPolicyPDto asProperties)
        {
            return exchangeServerServiceClient.CreateActiveSyncPolicy(activeSyncPolicySto, asProperties);
        }

        /// <summary>
        /// Deletes the active sync policy.
        /// </summary>
        /// <param name="activeSyncPolicySto">The active sync policy sto.</param>
        /// <returns>Status</returns>
        public StatusPDto DeleteActiveSyncPolicy(ActiveSyncPolicySettingPDto activeSyncPolicySto)
        {
            return exchangeServerServiceClient.DeleteActiveSyncPolicy(activeSyncPolicySto);
        }

        /// <summary>
        /// Makes the active sync policy as default.
        /// </summary>
        /// <param name="activeSyncPolicySto">The active sync policy sto.</param>
        /// <returns>Status</returns>
        public StatusPDto MakeActiveSyncPolicyAsDefault(ActiveSyncPolicySettingPDto activeSyncPolicySto)
        {
            return exchangeServerServiceClient.MakeActiveSyncPolicyAsDefault(activeSyncPolicySto);
        }
        /* AcitveSync End */

        /// <summary>
        /// Updates the out look anywhere.
        /// </summary>
        /// <param name="outLookPDto">The out look PDto.</param>
        /// <returns>Status</returns>
        public StatusPDto UpdateOutlookAnywhere(OutlookAnywhrPDto outLookPDto)
        {
            return exchangeServerServiceClient.UpdateOutlookAnywhere(outLookPDto);
        }

        /// <summary>
        /// Gets the outlook anywhere servers.
        /// </summary>
        /// <param name="outlookAnywhrPDto">The outlook anywhr PDto.</param>
        /// <returns>OutlookAnywhrListPDto</returns>
        public OutlookAnywhrListPDto GetOutlookAnywhereServers(OutlookAnywhrPDto outlookAnywhrPDto)
        {
            return exchangeServerServiceClient.GetOutlookAnywhereServers(outlookAnywhrPDto);
        }

        /// <summary>
        /// Sets the public folder permissions for user.
        /// </summary>
        /// <param name="mbxSettingsPDto">The mbx settings PDto.</param>
        /// <returns>Status.</returns>
        public StatusPDto SetPublicFolderPermissionsForUser(ExchangeMailboxSettingsPDto mbxSettingsPDto)
        {
            return exchangeServerServiceClient.SetPublicFolderPermissionsForUser(mbxSettingsPDto);
        }

        /// <summary>
        /// SETPFs the permission for domain users.
        /// </summary>  
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>Status.</returns>
        public StatusPDto SetPFPermissionForDomainUsers(ExchangePFSettingPDto pfInfo)
        {
            return exchangeServerServiceClient.SetPFPermissionForDomainUsers(pfInfo);
        }

        /// <summary>
        /// Adds the users to journal distribution group.
        /// </summary>
        /// <param name="journalRulePDto">The journal rule PDto.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddUsersToJournalDistributionGroup(JournalRulePDto journalRulePDto)
        {
            return exchangeServerServiceClient.AddUsersToJournalDistributionGroup(journalRulePDto);
        }
        
        /// <summary>
        /// Adds the users in blocked domains rule DG.
        /// </summary>
        /// <param name="orgPdto">The org PDto.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddUsersInBlockedDomainsRuleDG(ExchangeOrganizationPDto orgPdto)
        {
            return exchangeServerServiceClient.AddUsersInBlockedDomainsRuleDG(orgPdto);
        }

        /// <summary>
        /// Gets the bulk user creation feasibility.
        /// </summary>  
        /// <param name="exchangeSettingsPDto">The exchange settings PDto.</param>
        /// <param name="exchageListPDto">The exchage list PDto.</param>
        /// <returns>ExchangeBulkUserListPDto.</returns>
        public ExchangeBulkUserListPDto GetBulkUserCreationFeasibility(ExchangeSettingsPDto exchangeSettingsPDto, ExchangeRecipientListPDto exchageListPDto)
        {
            return exchangeServerServiceClient.GetBulkUserCreationFeasibility(exchangeSettingsPDto, exchageListPDto);
        }

        /// <summary>
        /// Creates the users in bulk.
        /// </summary> 
        /// <param name="bulkUsers">The bulk users.</param>
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <param name="oGProperties">The o G properties.</param>
        /// <param name="szOrgOU">The szOrg OU.</param>
        /// <returns>ExchangeBulkUserListPDto.</returns>
        public ExchangeBulkUserListPDto CreateUsersInBulk(ExchangeBulkUserListPDto bulkUsers, ExchangeMailboxSettingsPDto mailboxInfo, ExchGeneralPropertiesPDto oGProperties, string szOrgOU)
        {
            return exchangeServerServiceClient.CreateUsersInBulk(bulkUsers, mailboxInfo, oGProperties, szOrgOU);
        }

        /// <summary>
        /// Updates the bulk user settings.
        /// </summary>       
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>ExchangeBulkUpdateUserListPDto.</returns>
        public ExchangeBulkUpdateUserListPDto UpdateBulkUserSettings(ExchangeBulkUpdateUserListPDto mailboxInfo)
        {
            return exchangeServerServiceClient.UpdateBulkUserSettings(mailboxInfo);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (exchangeServerServiceClient != null && exchangeServerServiceClient.State != CommunicationState.Closed)
                {
                    exchangeServerServiceClient.Close();
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
