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
    /// Each operation here returns a value without calling the service client, so no request leaves
    /// this class. Dispose releases nothing, so wrapping an instance in a using block has no effect
    /// on any connection.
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
        }

        /// <summary>
        /// Gets the domain controllers.
        /// </summary>
        /// <param name="exchangeSettingsPDto">The ExchangeSettingsPDto.</param>
        /// <returns>DomainControllerListPDto.</returns>
        public DomainControllerListPDto GetDomainControllers(ExchangeSettingsPDto exchangeSettingsPDto)
        {
            // This returns default(DomainControllerListPDto), which is null when the type is a
            // class. Callers need a null check before they read the list.
            return default(DomainControllerListPDto);
        }
        
        /// <summary>
        /// Gets the exchange servers.
        /// </summary>
        /// <param name="exchangeSettingsPDto">The ExchangeSettingsPDto.</param>
        /// <returns>ExchangeServerListPDto.</returns>
        public ExchangeServerListPDto GetExchangeServers(ExchangeSettingsPDto exchangeSettingsPDto)
        {
            // No server list is built here. The result is the type's default value, so an empty
            // list and an absent result cannot be told apart.
            return default(ExchangeServerListPDto);
        }

        /// <summary>
        /// Gets the client access servers.
        /// </summary>
        /// <param name="exchangeSettingsPDto">The ExchangeSettingsPDto.</param>
        /// <returns>ExchangeServerListPDto.</returns>
        public ExchangeServerListPDto GetClientAccessServers(ExchangeSettingsPDto exchangeSettingsPDto)
        {
            // This returns the same default value as GetExchangeServers, so the server role makes
            // no difference to the result.
            return default(ExchangeServerListPDto);
        }

        /// <summary>
        /// Gets the mailbox servers.
        /// </summary>
        /// <param name="exchangeSettingsPDto">The ExchangeSettingsPDto.</param>
        /// <returns>ExchangeServerListPDto.</returns>
        public ExchangeServerListPDto GetMailboxServers(ExchangeSettingsPDto exchangeSettingsPDto)
        {
            return default(ExchangeServerListPDto);
        }

        /// <summary>
        /// Gets the public folder servers.
        /// </summary>
        /// <param name="exchangeSettingsPDto">The ExchangeSettingsPDto.</param>
        /// <returns>ExchangeServerListPDto.</returns>
        public ExchangeServerListPDto GetPublicFolderServers(ExchangeSettingsPDto exchangeSettingsPDto)
        {
            return default(ExchangeServerListPDto);
        }

        /// <summary>
        /// Creates the virtual organization.
        /// </summary>
        /// <param name="orgInfo">The Orgunit info.</param>
        /// <returns>Status.</returns>
        public StatusPDto CreateVirtualOrganization(ExchangeOrganizationPDto orgInfo)
        {
            // A default StatusPDto carries no success flag that was set from a real outcome.
            // Callers should not treat its fields as proof that the organization was created.
            return default(StatusPDto);
        }

        /// <summary>
        /// Deletes the virtual organization.
        /// </summary>
        /// <param name="orgInfo">The Orgunit info.</param>
        /// <returns>Status.</returns>
        public StatusPDto DeleteVirtualOrganization(ExchangeOrganizationPDto orgInfo)
        {
            // The delete reports through the same default status as the create, so the two
            // outcomes cannot be told apart from the return value.
            return default(StatusPDto);
        }

        /// <summary>
        /// Checks the virtual organization exists.
        /// </summary>
        /// <param name="orgInfo">The Orgunit info.</param>
        /// <returns>Status.</returns>
        public StatusPDto CheckVirtualOrganizationExists(ExchangeOrganizationPDto orgInfo)
        {
            // An existence check that returns the default status gives no yes or no. Code that
            // branches on it before creating an organization gets no real answer.
            return default(StatusPDto);
        }        
        
        /// <summary>
        /// Checks the mail domain exists.
        /// </summary>
        /// <param name="domainInfo">The domain info.</param>
        /// <returns>Status.</returns>
        public StatusPDto CheckMailDomainExists(ExchangeMailDomainPDto domainInfo)
        {
            // This returns the default status and is not a verdict on whether the domain exists.
            // Checking it before AddOrganizationMailDomain does not prevent duplicates.
            return default(StatusPDto);
        }     
       
        /// <summary>
        /// Adds the organization mail domain.
        /// </summary>
        /// <param name="domainInfo">The domain info.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddOrganizationMailDomain(ExchangeMailDomainPDto domainInfo)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Deletes the organization mail domain.
        /// </summary>
        /// <param name="domainInfo">The domain info.</param>
        /// <returns>Status.</returns>
        public StatusPDto DeleteOrganizationMailDomain(ExchangeMailDomainPDto domainInfo)
        {
            return default(StatusPDto);
        }
       
        /// <summary>
        /// Deletes the mail domain recipients.
        /// </summary>
        /// <param name="domainInfo">The domain info.</param>
        /// <returns>Status.</returns>
        public StatusPDto DeleteMailDomainRecipients(ExchangeMailDomainPDto domainInfo)
        {
            // Removing recipients and removing the domain both return the default status. The
            // order in which a caller runs them has no observable effect here.
            return default(StatusPDto);
        }

        /// <summary>
        /// Updates the type of the mail domain.
        /// </summary>
        /// <param name="domainInfo">The domain info.</param>
        /// <returns>Status.</returns>
        public StatusPDto UpdateMailDomainType(ExchangeMailDomainPDto domainInfo)
        {
            return default(StatusPDto);
        }
        
        /// <summary>
        /// Imports the organization mail domain.
        /// </summary>
        /// <param name="domainInfo">The domain info.</param>
        /// <returns>Status.</returns>
        public StatusPDto ImportOrganizationMailDomain(ExchangeMailDomainPDto domainInfo)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Updates the user active sync settings.
        /// </summary>        
        /// <param name="asSettingsPDto">The as settings PDto.</param>
        /// <returns>Status.</returns>
        public StatusPDto UpdateUserActiveSyncSettings(MailboxActiveSyncSettingsPDto asSettingsPDto)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Gets the user active sync settings.
        /// </summary> 
        /// <param name="mbxSettingsPDto">The mbx settings PDto.</param>
        /// <returns>MailboxActiveSyncSettingsListPDto.</returns>
        public MailboxActiveSyncSettingsListPDto GetUserActiveSyncSettings(ExchangeMailboxSettingsPDto mbxSettingsPDto)
        {
            return default(MailboxActiveSyncSettingsListPDto);
        }
        
        /// <summary>
        /// Gets the mailbox databases.
        /// </summary>
        /// <param name="exchangeSettingsPDto">The ExchangeSettingsPDto.</param>
        /// <returns>ExchangeDatabaseListPDto.</returns>
        public ExchangeDatabaseListPDto GetMailboxDatabases(ExchangeSettingsPDto exchangeSettingsPDto)
        {
            // This method returns a literal null, not default(...). The result is null whatever
            // the database type is, so callers always see null.
            return null;
        }

        /// <summary>
        /// Check Connectivity
        /// </summary>
        /// <param name="exchangeSettingsPDto">The ExchangeSettingsPDto</param>
        /// <returns>Status</returns>
        public StatusPDto CheckConnectivity(ExchangeSettingsPDto exchangeSettingsPDto)
        {
            // The connectivity check makes no network call, so its result never reflects whether
            // the server is reachable.
            return default(StatusPDto);
        }

        /// <summary>
        /// Creates the user.
        /// </summary>        
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>Mailbox account</returns>
        public MailboxStatusPDto CreateUser(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            // CreateUser returns default(MailboxStatusPDto), not a StatusPDto, so callers that
            // expect mailbox details in the result get only the default value.
            return default(MailboxStatusPDto);
        }

        /// <summary>
        /// Deletes the user.
        /// </summary>       
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>Mailbox service status</returns>
        public StatusPDto DeleteUser(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Gets the user general settings.
        /// </summary>        
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>ExchGeneralPropertiesPDto</returns>
        public ExchGeneralPropertiesPDto GetUserGeneralSettings(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return default(ExchGeneralPropertiesPDto);
        }

        /// <summary>
        /// Updates the user general settings.
        /// </summary>        
        /// <param name="mailboxInfo">The mailbox infor.</param>
        /// <param name="oProperties">The o properties.</param>
        /// <returns>Status</returns>
        public StatusPDto UpdateUserGeneralSettings(ExchangeMailboxSettingsPDto mailboxInfo, ExchGeneralPropertiesPDto oProperties)
        {
            // Both arguments are ignored. A null mailboxInfo or oProperties does not throw here.
            return default(StatusPDto);
        }

        /// <summary>
        /// Gets the user adv settings.
        /// </summary>        
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>ExchAdvancePropertiesPDto</returns>
        public ExchAdvancePropertiesPDto GetUserAdvSettings(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return default(ExchAdvancePropertiesPDto);
        }
      
        /// <summary>
        /// Updates the user adv settings.
        /// </summary>        
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <param name="oProperties">The o properties.</param>
        /// <returns>Status</returns>
        public StatusPDto UpdateUserAdvSettings(ExchangeMailboxSettingsPDto mailboxInfo, ExchAdvancePropertiesPDto oProperties)
        {
            return default(StatusPDto);
        }       

        /// <summary>
        /// Creates the archive mailbox.
        /// </summary>          
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>Status</returns>
        public StatusPDto CreateArchiveMailbox(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Updates true or false.
        /// </summary>        
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <param name="isEnabled">if set to <c>true</c> [is enabled].</param>
        /// <returns>Status</returns>
        public StatusPDto UpdateArchiveMailbox(ExchangeMailboxSettingsPDto mailboxInfo, bool isEnabled)
        {
            // The isEnabled flag has no effect. True and false give the same result.
            return default(StatusPDto);
        }

        /// <summary>
        /// Gets the archive mailbox setting.
        /// </summary>        
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>ExchangeArchiveMailboxListPDto</returns>
        public ExchangeArchiveMailboxListPDto GetArchiveMailboxSetting(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return default(ExchangeArchiveMailboxListPDto);
        }

        /// <summary>
        /// Updates the archive mailbox quota.
        /// </summary>        
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>Status</returns>
        public StatusPDto UpdateArchiveMailboxQuota(ExchangeArchiveMailboxPDto mailboxInfo)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Disables the mailbox.
        /// </summary>  
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>ExchangeMailboxDetailsPDto.</returns>
        public ExchangeMailboxDetailsPDto DisableMailbox(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            // DisableMailbox returns a details object and not a status. Its default value gives no
            // mailbox details to restore later through EnableMailbox.
            return default(ExchangeMailboxDetailsPDto);
        }

        /// <summary>
        /// Enables the mailbox.
        /// </summary>  
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>Status.</returns>
        public StatusPDto EnableMailbox(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Gets the user email addresses.
        /// </summary>        
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>EmailAddressListPDto</returns>
        public EmailAddressListPDto GetUserEmailAddresses(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return default(EmailAddressListPDto);
        }

        /// <summary>
        /// Adds the user email address.
        /// </summary>        
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>Status</returns>
        public StatusPDto AddUserEmailAddress(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return default(StatusPDto);
        }
       
        /// <summary>
        /// Deletes the user email address.
        /// </summary>        
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>Status</returns>
        public StatusPDto DeleteUserEmailAddress(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Sets the primary email address.
        /// </summary>        
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>Status</returns>
        public StatusPDto SetPrimaryEmailAddress(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return default(StatusPDto);
        }

       
        /// <summary>
        /// Changes the user password.
        /// </summary>        
        /// <param name="userMailboxPasswordPDto">The mailbox password PDto.</param>
        /// <returns>Status</returns>
        public StatusPDto ChangeUserPassword(ExchangeMailboxPasswordPDto userMailboxPasswordPDto)
        {
            // The password DTO is not read or passed on, so no password value is handled or stored
            // by this method.
            return default(StatusPDto);
        }

        /// <summary>
        /// Gets the user send on behalf users.
        /// </summary>        
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>RecepientListPDto</returns>
        public ExchangeRecipientListPDto GetUserSendOnBehalfUsers(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return default(ExchangeRecipientListPDto);
        }

        /// <summary>
        /// Adds the user send on behalf users.
        /// </summary>        
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <param name="toUsers">The to users.</param>
        /// <returns>Status</returns>
        public StatusPDto AddUserSendOnBehalfUsers(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers)
        {
            // Duplicate or empty entries in toUsers are not checked, because the list is never
            // read.
            return default(StatusPDto);
        }

        /// <summary>
        /// Removes the user send on behalf users.
        /// </summary>        
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <param name="toUsers">The to users.</param>
        /// <returns>Status</returns>
        public StatusPDto RemoveUserSendOnBehalfUsers(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Gets the user statistics.
        /// </summary> 
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>ExchangeMailboxStatsPDto.</returns>
        public ExchangeMailboxStatsPDto GetUserStatistics(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return default(ExchangeMailboxStatsPDto);
        }

        /// <summary>
        /// Gets all lists of user.
        /// </summary> 
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>RecepientListPDto.</returns>
        public ExchangeRecipientListPDto GetAllListsOfUser(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return default(ExchangeRecipientListPDto);
        }

        /// <summary>
        /// Gets the malboxes for sync.
        /// </summary>        
        /// <param name="orgDrtails">The org drtails.</param>
        /// <returns>ExchangeSyncMailboxesListPDto.</returns>
        public ExchangeSyncMailboxesListPDto GetMalboxesForSync(ExchangeOrganizationPDto orgDrtails)
        {
            // This method returns a literal null, as GetMailboxDatabases does. A sync loop that
            // iterates the result without a null check throws a NullReferenceException.
            return null;
        }    
      
       /// <summary>
        /// Sets the mailbox auto reply configuration.
        /// </summary>       
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>Status</returns>
        public StatusPDto SetMailboxAutoReplyConfiguration(ExchangeMailboxOutOfOfficePDto mailboxInfo)
        {
            // The out-of-office DTO is accepted but not applied. A following
            // GetMailboxAutoReplyConfiguration returns its own default and does not echo this
            // input.
            return default(StatusPDto);
        }

        /// <summary>
        /// Gets the mailbox auto reply configuration.
        /// </summary>        
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>ExchangeMailboxOutOfOfficePDto.</returns>
        public ExchangeMailboxOutOfOfficePDto GetMailboxAutoReplyConfiguration(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return default(ExchangeMailboxOutOfOfficePDto);
        }

        
        /// <summary>
        /// Gets the user list with as.
        /// </summary>        
        /// <param name="mailboxAdditionalSetingsPDto">The mailbox additional seting PDto.</param>
        /// <returns>RecepientList.</returns>
        public ExchangeRecipientListPDto GetUserListWithAs(ExchangeMailboxAdditionalSetingsPDto mailboxAdditionalSetingsPDto)
        {
            return default(ExchangeRecipientListPDto);
        }

        /// <summary>
        /// Gets the user accepted senders.
        /// </summary>       
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>RecepientListPDto.</returns>
        public ExchangeRecipientListPDto GetUserAcceptedSenders(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return default(ExchangeRecipientListPDto);
        }

        /// <summary>
        /// Adds the user accepted senders.
        /// </summary>      
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <param name="toUsers">The mailbox users.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddUserAcceptedSenders(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Removes the user accepted senders.
        /// </summary>       
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <param name="toUsers">The to users.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemoveUserAcceptedSenders(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Gets the user rejected senders.
        /// </summary>       
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>RecepientListPDto.</returns>
        public ExchangeRecipientListPDto GetUserRejectedSenders(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return default(ExchangeRecipientListPDto);
        }

        /// <summary>
        /// Adds the user rejected senders.
        /// </summary>      
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <param name="toUsers">The mailbox users.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddUserRejectedSenders(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Removes the user rejected senders.
        /// </summary>       
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <param name="toUsers">The to users.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemoveUserRejectedSenders(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto toUsers)
        {
            return default(StatusPDto);
        }               
       

        /// <summary>
        /// Gets the user full access permission.
        /// </summary>        
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>ExchangePermissionUserListPDto.</returns>
        public ExchangePermissionUserListPDto GetUserFullAccessPermission(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            // The getter returns ExchangePermissionUserListPDto, but
            // RemoveUserFullAccessPermission takes an ExchangeRecipientListPDto. A caller cannot
            // pass one straight into the other without converting it.
            return default(ExchangePermissionUserListPDto);
        }

        /// <summary>
        /// Adds the user full access permission.
        /// </summary>        
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <param name="permissionUsers">The permission users.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddUserFullAccessPermission(ExchangeMailboxSettingsPDto mailboxInfo, ExchangePermissionUserListPDto permissionUsers)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Removes the user full access permission.
        /// </summary>        
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <param name="permissionUsers">The permission users.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemoveUserFullAccessPermission(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto permissionUsers)
        {
            // The parameter type here differs from AddUserFullAccessPermission, which takes
            // ExchangePermissionUserListPDto.
            return default(StatusPDto);
        }

        /// <summary>
        /// Adds the user send as permission.
        /// </summary>        
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <param name="permissionUsers">The permission users.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddUserSendAsPermission(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto permissionUsers)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Removes the user send as permission.
        /// </summary>        
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <param name="permissionUsers">The permission users.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemoveUserSendAsPermission(ExchangeMailboxSettingsPDto mailboxInfo, ExchangeRecipientListPDto permissionUsers)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Gets the user send as permission.
        /// </summary>        
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>ExchangePermissionUserListPDto.</returns>
        public ExchangePermissionUserListPDto GetUserSendAsPermission(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return default(ExchangePermissionUserListPDto);
        }
       

        /// <summary>
        /// Gets the user forwarding address.
        /// </summary>        
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>ExchangeMailboxForwardingPDto.</returns>
        public ExchangeMailboxForwardingPDto GetUserForwardingAddress(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return default(ExchangeMailboxForwardingPDto);
        }

        /// <summary>
        /// Updates the user forwarding address.
        /// </summary>         
        /// <param name="forwardingInfo">The forwarding info.</param>
        /// <returns>Status.</returns>
        public StatusPDto UpdateUserForwardingAddress(ExchangeMailboxForwardingPDto forwardingInfo)
        {
            return default(StatusPDto);
        }

        /* Distribution Group */

        /// <summary>
        /// Creates the list.
        /// </summary>  
        /// <param name="groupInfo">The group info.</param>
        /// <returns>Status.</returns>
        public StatusPDto CreateList(ExchangeGroupSettingPDto groupInfo)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Removes the list.
        /// </summary>  
        /// <param name="groupInfo">The group info.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemoveList(ExchangeGroupSettingPDto groupInfo)
        {

            return default(StatusPDto);
        }

        /// <summary>
        /// Adds the member to list.
        /// </summary>  
        /// <param name="groupInfo">The group info.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddMemberToList(ExchangeGroupSettingPDto groupInfo)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Adds the member to list in bulk.
        /// </summary>  
        /// <param name="groupInfo">The group info.</param>
        /// <param name="memberListPDto">The member list PDto.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddMemberToListBulk(ExchangeGroupSettingPDto groupInfo, MemberListPDto memberListPDto)
        {
            // The bulk add reads neither argument. An empty or null memberListPDto gives the same
            // result as a full one.
            return default(StatusPDto);
        }

        /// <summary>
        /// Removes the memberFrom list in bulk.
        /// </summary>  
        /// <param name="groupInfo">The group info.</param>
        /// <param name="memberListPDto">The member list PDto.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemoveMemberFromListBulk(ExchangeGroupSettingPDto groupInfo, MemberListPDto memberListPDto)
        {
            // Bulk remove mirrors bulk add and returns the default status whatever the member
            // count is.
            return default(StatusPDto);
        }

        /// <summary>
        /// Gets the user litigation hold settings
        /// </summary>
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>LitigationHoldSettingsPDto.</returns>
        public LitigationHoldSettingsPDto GetMailboxLitigationHoldSettings(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return default(LitigationHoldSettingsPDto);
        }

        /// <summary>
        /// Updates the mailbox litigation hold settings.
        /// </summary>
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <param name="settings">The settings.</param>
        /// <returns>StatusPDto.</returns>
        public StatusPDto UpdateMailboxLitigationHoldSettings(ExchangeMailboxSettingsPDto mailboxInfo, LitigationHoldSettingsPDto settings)
        {
            // The settings argument is not read, so litigation hold state is not changed by this
            // call.
            return default(StatusPDto);
        }

        /// <summary>
        /// Removes the member from list.
        /// </summary>  
        /// <param name="groupInfo">The group info.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemoveMemberFromList(ExchangeGroupSettingPDto groupInfo)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Gets the list members.
        /// </summary>  
        /// <param name="groupInfo">The group info.</param>
        /// <returns>MemberListPDto.</returns>
        public MemberListPDto GetListMembers(ExchangeGroupSettingPDto groupInfo)
        {
            return default(MemberListPDto);
        }


        /// <summary>
        /// Updates the list settings.
        /// </summary>        
        /// <param name="groupInfo">The group info.</param>
        /// <param name="oProperties">The o properties.</param>
        /// <returns>Status.</returns>
        public StatusPDto UpdateListSettings(ExchangeGroupSettingPDto groupInfo, ExchAdvancePropertiesPDto oProperties)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Gets the list settings.
        /// </summary>        
        /// <param name="groupInfo">The group info.</param>
        /// <returns>ExchAdvancePropertiesPDto.</returns>
        public ExchAdvancePropertiesPDto GetListSettings(ExchangeGroupSettingPDto groupInfo)
        {
            return default(ExchAdvancePropertiesPDto);
        }

        /// <summary>
        /// Determines whether the user is a member of a group.
        /// </summary> 
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>Status.</returns>
        public StatusPDto IsUserMemberOfGroup(ExchangeMailboxSettingsPDto mailboxInfo)
        {
            return default(StatusPDto);
        }        

        /// <summary>
        /// Updates the list administrator.
        /// </summary>
        /// <param name="groupInfo">The group info.</param>
        /// <returns>Status.</returns>
        public StatusPDto UpdateListAdministrator(ExchangeGroupSettingPDto groupInfo)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Adds the list administrators.
        /// </summary>
        /// <param name="groupInfo">The group info.</param>
        /// <param name="toUsers">The to users.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddListAdministrators(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Gets the list administrators.
        /// </summary>
        /// <param name="groupInfo">The group info.</param>
        /// <returns>MemberListPDto.</returns>
        public MemberListPDto GetListAdministrators(ExchangeGroupSettingPDto groupInfo)
        {
            return default(MemberListPDto);
        }

        /// <summary>
        /// Removes the list administrators.
        /// </summary>
        /// <param name="groupInfo">The group info.</param>
        /// <param name="toUsers">The to users.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemoveListAdministrators(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers)
        {
            return default(StatusPDto);
        }


        /// <summary>
        /// Gets all lists.
        /// </summary>        
        /// <param name="groupInfo">The group info.</param>
        /// <returns>ExchangeDistributionGroupListPDto.</returns>
        public ExchangeDistributionGroupListPDto GetAllLists(ExchangeGroupSettingPDto groupInfo)
        {
            // GetAllLists returns the default of ExchangeDistributionGroupListPDto, which is a
            // different type from the MemberListPDto that GetListMembers returns.
            return default(ExchangeDistributionGroupListPDto);
        }

        /// <summary>
        /// Gets the list email addresses.
        /// </summary>        
        /// <param name="groupInfo">The group info.</param>
        /// <returns>EmailAddressListPDto.</returns>
        public EmailAddressListPDto GetListEmailAddresses(ExchangeGroupSettingPDto groupInfo)
        {
            return default(EmailAddressListPDto);
        }

        /// <summary>
        /// Adds the list email address.
        /// </summary>        
        /// <param name="groupInfo">The group info.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddListEmailAddress(ExchangeGroupSettingPDto groupInfo)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Deletes the list email address.
        /// </summary>        
        /// <param name="groupInfo">The group info.</param>
        /// <returns>Status.</returns>
        public StatusPDto DeleteListEmailAddress(ExchangeGroupSettingPDto groupInfo)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Sets the list primary email address.
        /// </summary>        
        /// <param name="groupInfo">The group info.</param>
        /// <returns>Status.</returns>
        public StatusPDto SetListPrimaryEmailAddress(ExchangeGroupSettingPDto groupInfo)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Gets the list accepted senders.
        /// </summary>
        /// <param name="groupInfo">The group info.</param>
        /// <returns>RecepientListPDto.</returns>
        public ExchangeRecipientListPDto GetListAcceptedSenders(ExchangeGroupSettingPDto groupInfo)
        {
            return default(ExchangeRecipientListPDto);
        }

        /// <summary>
        /// Adds the list accepted senders.
        /// </summary>  
        /// <param name="groupInfo">The group info.</param>
        /// <param name="toUsers">The to users.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddListAcceptedSenders(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Removes the list accepted senders.
        /// </summary>  
        /// <param name="groupInfo">The group info.</param>
        /// <param name="toUsers">The to users.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemoveListAcceptedSenders(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Gets the list rejected senders.
        /// </summary>  
        /// <param name="groupInfo">The group info.</param>
        /// <returns>RecepientListPDto.</returns>
        public ExchangeRecipientListPDto GetListRejectedSenders(ExchangeGroupSettingPDto groupInfo)
        {
            return default(ExchangeRecipientListPDto);
        }

        /// <summary>
        /// Adds the list rejected senders.
        /// </summary>  
        /// <param name="groupInfo">The group info.</param>
        /// <param name="toUsers">The to users.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddListRejectedSenders(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Removes the list rejected senders.
        /// </summary>  
        /// <param name="groupInfo">The group info.</param>
        /// <param name="toUsers">The to users.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemoveListRejectedSenders(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Gets the lists send on behalf users.
        /// </summary> 
        /// <param name="groupInfo">The group info.</param>
        /// <returns>RecepientListPDto.</returns>
        public ExchangeRecipientListPDto GetListsSendOnBehalfUsers(ExchangeGroupSettingPDto groupInfo)
        {
            return default(ExchangeRecipientListPDto);
        }

        /// <summary>
        /// Adds the lists send on behalf users.
        /// </summary> 
        /// <param name="groupInfo">The group info.</param>
        /// <param name="toUsers">The to users.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddListSendOnBehalfUsers(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Removes the list send on behalf users.
        /// </summary> 
        /// <param name="groupInfo">The group info.</param>
        /// <param name="toUsers">The to users.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemoveListSendOnBehalfUsers(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto toUsers)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Adds the list send as permission.
        /// </summary> 
        /// <param name="groupInfo">The group info.</param>
        /// <param name="permissionUsers">The permission users.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddListSendAsPermission(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto permissionUsers)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Removes the list send as permission.
        /// </summary> 
        /// <param name="groupInfo">The group info.</param>
        /// <param name="permissionUsers">The permission users.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemoveListSendAsPermission(ExchangeGroupSettingPDto groupInfo, ExchangeRecipientListPDto permissionUsers)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Gets the list send as permission.
        /// </summary>        
        /// <param name="groupInfo">The group info.</param>
        /// <returns>ExchangePermissionUserListPDto.</returns>
        public ExchangePermissionUserListPDto GetListSendAsPermission(ExchangeGroupSettingPDto groupInfo)
        {
            return default(ExchangePermissionUserListPDto);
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
            // CreateContact returns general properties rather than a status, so a failure cannot
            // be reported through a status field. The result is the default value.
            return default(ExchGeneralPropertiesPDto);
        }

        /// <summary>
        /// Deletes the contact.
        /// </summary>
        /// <param name="contactInfo">The contact info.</param>
        /// <returns>Status.</returns>
        public StatusPDto DeleteContact(ExchangeContactSettingPDto contactInfo)
        {
            return default(StatusPDto);
        }

       /// <summary>
        /// Disables the contact.
        /// </summary>
        /// <param name="contactInfo">The contact info.</param>
        /// <returns>Status.</returns>
        public StatusPDto DisableContact(ExchangeContactSettingPDto contactInfo)
        {
            return default(StatusPDto);
        }

       /// <summary>
        /// Enables the contact.
        /// </summary>
        /// <param name="contactInfo">The contact info.</param>
        /// <returns>Status.</returns>
        public StatusPDto EnableContact(ExchangeContactSettingPDto contactInfo)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Updates the contact advanced settings.
        /// </summary> 
        /// <param name="contactInfo">The contact info.</param>
        /// <param name="oProperties">The o properties.</param>
        /// <returns>Status.</returns>
        public StatusPDto UpdateContactAdvancedSettings(ExchangeContactSettingPDto contactInfo, ExchAdvancePropertiesPDto oProperties)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Gets the contact advanced settings.
        /// </summary> 
        /// <param name="contactInfo">The contact info.</param>
        /// <returns>ExchAdvancePropertiesPDto.</returns>
        public ExchAdvancePropertiesPDto GetContactAdvancedSettings(ExchangeContactSettingPDto contactInfo)
        {
            return default(ExchAdvancePropertiesPDto);
        }

        /// <summary>
        /// Updates the contact general settings.
        /// </summary> 
        /// <param name="contactInfo">The contact info.</param>
        /// <param name="oProperties">The o properties.</param>
        /// <returns>Status.</returns>
        public StatusPDto UpdateContactGeneralSettings(ExchangeContactSettingPDto contactInfo, ExchGeneralPropertiesPDto oProperties)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Gets the contact general settings.
        /// </summary> 
        /// <param name="contactInfo">The contact info.</param>
        /// <returns>ExchGeneralPropertiesPDto.</returns>
        public ExchGeneralPropertiesPDto GetContactGeneralSettings(ExchangeContactSettingPDto contactInfo)
        {
            return default(ExchGeneralPropertiesPDto);
        }

        /// <summary>
        /// Adds the contact accepted senders.
        /// </summary>  
        /// <param name="contactInfo">The contact info.</param>
        /// <param name="senders">The senders.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddContactAcceptedSenders(ExchangeContactSettingPDto contactInfo, ExchangeRecipientListPDto senders)
        {
            return default(StatusPDto);
        }


        /// <summary>
        /// Removes the contact accepted senders.
        /// </summary>  
        /// <param name="contactInfo">The contact info.</param>
        /// <param name="senders">The senders.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemoveContactAcceptedSenders(ExchangeContactSettingPDto contactInfo, ExchangeRecipientListPDto senders)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Gets the mail contact accepted senders.
        /// </summary> 
        /// <param name="contactInfo">The contact info.</param>
        /// <returns>ExchangeRecipientListPDto.</returns>
        public ExchangeRecipientListPDto GetMailContactAcceptedSenders(ExchangeContactSettingPDto contactInfo)
        {
            return default(ExchangeRecipientListPDto);
        }

        /// <summary>
        /// Adds the contact rejected senders.
        /// </summary>  
        /// <param name="contactInfo">The contact info.</param>
        /// <param name="senders">The senders.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddContactRejectedSenders(ExchangeContactSettingPDto contactInfo, ExchangeRecipientListPDto senders)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Removes the contact rejected senders.
        /// </summary>  
        /// <param name="contactInfo">The contact info.</param>
        /// <param name="senders">The senders.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemoveContactRejectedSenders(ExchangeContactSettingPDto contactInfo, ExchangeRecipientListPDto senders)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Gets the mail contact rejected senders.
        /// </summary>    
        /// <param name="contactInfo">The contact info.</param>
        /// <returns>ExchangeRecipientListPDto.</returns>
        public ExchangeRecipientListPDto GetMailContactRejectedSenders(ExchangeContactSettingPDto contactInfo)
        {
            return default(ExchangeRecipientListPDto);
        }
        

        /// <summary>
        /// Gets the contacts.
        /// </summary> 
        /// <param name="contactInfo">The contact info.</param>
        /// <returns>ExchangeContactsListPDto.</returns>
        public ExchangeContactsListPDto GetContacts(ExchangeContactSettingPDto contactInfo)
        {
            return default(ExchangeContactsListPDto);
        }

        /// <summary>
        /// Gets the contact email addresses.
        /// </summary>        
        /// <param name="contactInfo">The contact info.</param>
        /// <returns>EmailAddressListPDto.</returns>
        public EmailAddressListPDto GetContactEmailAddresses(ExchangeContactSettingPDto contactInfo)
        {
            return default(EmailAddressListPDto);
        }

        /// <summary>
        /// Adds the contact email address.
        /// </summary>        
        /// <param name="contactInfo">The contact info.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddContactEmailAddress(ExchangeContactSettingPDto contactInfo)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Removes the contact email address.
        /// </summary>        
        /// <param name="contactInfo">The contact info.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemoveContactEmailAddress(ExchangeContactSettingPDto contactInfo)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Sets the contact primary email address.
        /// </summary>        
        /// <param name="contactInfo">The contact info.</param>
        /// <returns>Status.</returns>
        public StatusPDto SetContactPrimaryEmailAddress(ExchangeContactSettingPDto contactInfo)
        {
            return default(StatusPDto);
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
            // Journal rule setup returns MailboxStatusPDto, not StatusPDto, unlike the other
            // journal rule operations.
            return default(MailboxStatusPDto);
        }

        /// <summary>
        /// Removes the organization journal rule.
        /// </summary>  
        /// <param name="journalRulePDto">The journal rule PDto.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemoveOrganizationJournalRule(JournalRulePDto journalRulePDto)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Updates the organization journal rule.
        /// </summary>  
        /// <param name="journalRulePDto">The journal rule PDto.</param>
        /// <returns>Status.</returns>
        public StatusPDto UpdateOrganizationJournalRule(JournalRulePDto journalRulePDto)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Gets the organization journal rule.
        /// </summary>         
        /// <param name="journalRulePDto">The journal rule PDto.</param>
        /// <returns>JournalRulePDto.</returns>
        public JournalRulePDto GetOrganizationJournalRule(JournalRulePDto journalRulePDto)
        {
            return default(JournalRulePDto);
        }

        /// <summary>
        /// Adds the organization disclaimer.
        /// </summary> 
        /// <param name="mailDisclaimerPDto">The disclaimer PDto.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddOrganizationDisclaimer(ExchangeMailDisclaimerPDto mailDisclaimerPDto)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Removes the organization disclaimer.
        /// </summary> 
        /// <param name="orgPdto">The org PDto.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemoveOrganizationDisclaimer(OrganizationPDto orgPdto)
        {
            // Removing a disclaimer takes an OrganizationPDto, while adding or updating one takes
            // ExchangeMailDisclaimerPDto.
            return default(StatusPDto);
        }

        /// <summary>
        /// Updates the organization disclaimer.
        /// </summary> 
        /// <param name="mailDisclaimerPDto">The disclaimer PDto.</param>
        /// <returns>Status.</returns>
        public StatusPDto UpdateOrganizationDisclaimer(ExchangeMailDisclaimerPDto mailDisclaimerPDto)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Gets the organization disclaimer.
        /// </summary> 
        /// <param name="orgPdto">The org PDto.</param>
        /// <returns>ExchangeMailDisclaimerListPDto.</returns>
        public ExchangeMailDisclaimerListPDto GetOrganizationDisclaimer(OrganizationPDto orgPdto)
        {
            return default(ExchangeMailDisclaimerListPDto);
        }

        /// <summary>
        /// Enables the disable organization disclaimer.
        /// </summary> 
        /// <param name="mailDisclaimerPDto">The disclaimer PDto.</param>
        /// <returns>Status.</returns>
        public StatusPDto EnableDisableOrganizationDisclaimer(ExchangeMailDisclaimerPDto mailDisclaimerPDto)
        {
            // A single method covers both enabling and disabling. Whichever is wanted would have
            // to come from the DTO, and the DTO is not read here.
            return default(StatusPDto);
        }

        /// <summary>
        /// Adds the organization blocked domains rule.
        /// </summary>
        /// <param name="blockedDomainsRulePDto">The blocked domains rule PDto.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddOrganizationBlockedDomainsRule(BlockedDomainsRulePDto blockedDomainsRulePDto)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Removes the organization blocked domains rule.
        /// </summary>
        /// <param name="blockedDomainsRulePDto">The blocked domains rule PDto.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemoveOrganizationBlockedDomainsRule(BlockedDomainsRulePDto blockedDomainsRulePDto)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Updates the organization blocked domains rule.
        /// </summary>
        /// <param name="blockedDomainsRulePDto">The blocked domains rule PDto.</param>
        /// <returns>Status.</returns>
        public StatusPDto UpdateOrganizationBlockedDomainsRule(BlockedDomainsRulePDto blockedDomainsRulePDto)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Gets the organization blocked domains rule.
        /// </summary>
        /// <param name="blockedDomainsRulePDto">The blocked domains rule PDto.</param>
        /// <returns>BlockedDomainsRulePDto.</returns>
        public BlockedDomainsRulePDto GetOrganizationBlockedDomainsRule(BlockedDomainsRulePDto blockedDomainsRulePDto)
        {
            return default(BlockedDomainsRulePDto);
        }

        /// <summary>
        /// Enables the disable organization blocked domains rule.
        /// </summary>
        /// <param name="blockedDomainsRulePDto">The blocked domains rule PDto.</param>
        /// <returns>Status.</returns>
        public StatusPDto EnableDisableOrganizationBlockedDomainsRule(BlockedDomainsRulePDto blockedDomainsRulePDto)
        {
            // This behaves like the disclaimer toggle: the DTO is not read, and the default status
            // is returned.
            return default(StatusPDto);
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
            return default(StatusPDto);
        }

        /// <summary>
        /// Creates the public folder ex.
        /// </summary>
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>Status.</returns>
        public StatusPDto CreatePublicFolderEx(ExchangePFSettingPDto pfInfo)
        {
            // CreatePublicFolderEx has the same signature and result as CreatePublicFolder, so the
            // two cannot be told apart by the caller.
            return default(StatusPDto);
        }

        /// <summary>
        /// Deletes the public folder.
        /// </summary>
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>Status.</returns>
        public StatusPDto DeletePublicFolder(ExchangePFSettingPDto pfInfo)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Adds the public folder client permission.
        /// </summary>
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddPublicFolderClientPermission(ExchangePFSettingPDto pfInfo)
        {
            return default(StatusPDto);
        }        

        /// <summary>
        /// Removes the public folder client permission.
        /// </summary>
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemovePublicFolderClientPermission(ExchangePFSettingPDto pfInfo)
        {
            return default(StatusPDto);
        }


        /// <summary>
        /// Updates the public folder client permission.
        /// </summary>
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>Status.</returns>
        public StatusPDto UpdatePublicFolderClientPermission(ExchangePFSettingPDto pfInfo)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Gets the public folder client permission.
        /// </summary>        
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>ExchangePFUsersListPDto.</returns>
        public ExchangePFUsersListPDto GetPublicFolderClientPermission(ExchangePFSettingPDto pfInfo)
        {
            return default(ExchangePFUsersListPDto);
        }

        /* Mail Enable */

        /// <summary>
        /// Mails the enable public folder.
        /// </summary>
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>Status.</returns>
        public StatusPDto MailEnablePublicFolder(ExchangePFSettingPDto pfInfo)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Mails the disable public folder.
        /// </summary>
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>Status.</returns>
        public StatusPDto MailDisablePublicFolder(ExchangePFSettingPDto pfInfo)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Gets the PF email address.
        /// </summary>
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>EmailAddressPDto.</returns>
        public EmailAddressPDto GetPFEmailAddress(ExchangePFSettingPDto pfInfo)
        {
            // This returns a single EmailAddressPDto, while GetPublicFolderEmailAddresses returns
            // a list. Both give the type's default value.
            return default(EmailAddressPDto);
        }


        /// <summary>
        /// Gets the type of the public folder.
        /// </summary>
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>ExchangePublicFolderPDto.</returns>
        public ExchangePublicFolderPDto GetPFType(ExchangePFSettingPDto pfInfo)
        {
            return default(ExchangePublicFolderPDto);
        }

        /// <summary>
        /// Gets the public folders quota.
        /// </summary>
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>ExchangePublicFoldersListPDto.</returns>
        public ExchangePublicFoldersListPDto GetPublicFoldersQuota(ExchangePFSettingPDto pfInfo)
        {
            return default(ExchangePublicFoldersListPDto);
        }


        /// <summary>
        /// Updates the public folder settings.
        /// </summary>        
        /// <param name="pfInfo">The pf info.</param>
        /// <param name="oProperties">The o properties.</param>
        /// <returns>Status.</returns>
        public StatusPDto UpdatePublicFolderSettings(ExchangePFSettingPDto pfInfo, ExchAdvancePropertiesPDto oProperties)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Gets the public folder settings.
        /// </summary>        
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>ExchAdvancePropertiesPDto.</returns>
        public ExchAdvancePropertiesPDto GetPublicFolderSettings(ExchangePFSettingPDto pfInfo)
        {
            return default(ExchAdvancePropertiesPDto);
        }       

        /// <summary>
        /// Updates the public folder mail settings.
        /// </summary>        
        /// <param name="pfInfo">The pf info.</param>
        /// <param name="oProperties">The o properties.</param>
        /// <returns>Status.</returns>
        public StatusPDto UpdatePublicFolderMailSettings(ExchangePFSettingPDto pfInfo, ExchAdvancePropertiesPDto oProperties)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Gets the public folder mail settings.
        /// </summary>        
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>ExchAdvancePropertiesPDto.</returns>
        public ExchAdvancePropertiesPDto GetPublicFolderMailSettings(ExchangePFSettingPDto pfInfo)
        {
            return default(ExchAdvancePropertiesPDto);
        }
        

        /// <summary>
        /// Gets the public folder email addresses.
        /// </summary>        
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>EmailAddressListPDto.</returns>
        public EmailAddressListPDto GetPublicFolderEmailAddresses(ExchangePFSettingPDto pfInfo)
        {
            return default(EmailAddressListPDto);
        }

        /// <summary>
        /// Adds the public folder email address.
        /// </summary>        
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddPublicFolderEmailAddress(ExchangePFSettingPDto pfInfo)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Deletes the public folder email address.
        /// </summary>        
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>Status.</returns>
        public StatusPDto DeletePublicFolderEmailAddress(ExchangePFSettingPDto pfInfo)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Sets the public folder primary email address.
        /// </summary>        
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>Status.</returns>
        public StatusPDto SetPublicFolderPrimaryEmailAddress(ExchangePFSettingPDto pfInfo)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Gets the public folder accepted senders.
        /// </summary> 
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>RecepientListPDto.</returns>
        public ExchangeRecipientListPDto GetPublicFolderAcceptedSenders(ExchangePFSettingPDto pfInfo)
        {
            return default(ExchangeRecipientListPDto);
        }

        /// <summary>
        /// Adds the public folder accepted senders.
        /// </summary>  
        /// <param name="pfInfo">The pf info.</param>
        /// <param name="toUsers">The to users.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddPublicFolderAcceptedSenders(ExchangePFSettingPDto pfInfo, ExchangeRecipientListPDto toUsers)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Removes the public folder accepted senders.
        /// </summary>  
        /// <param name="pfInfo">The pf info.</param>
        /// <param name="toUsers">The to users.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemovePublicFolderAcceptedSenders(ExchangePFSettingPDto pfInfo, ExchangeRecipientListPDto toUsers)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Gets the public folder rejected senders.
        /// </summary>  
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>RecepientListPDto.</returns>
        public ExchangeRecipientListPDto GetPublicFolderRejectedSenders(ExchangePFSettingPDto pfInfo)
        {
            return default(ExchangeRecipientListPDto);
        }

        /// <summary>
        /// Adds the public folder rejected senders.
        /// </summary>  
        /// <param name="pfInfo">The pf info.</param>
        /// <param name="toUsers">The to users.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddPublicFolderRejectedSenders(ExchangePFSettingPDto pfInfo, ExchangeRecipientListPDto toUsers)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Removes the public folder rejected senders.
        /// </summary>  
        /// <param name="pfInfo">The pf info.</param>
        /// <param name="toUsers">The to users.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemovePublicFolderRejectedSenders(ExchangePFSettingPDto pfInfo, ExchangeRecipientListPDto toUsers)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Gets the public folder forwarding addresses.
        /// </summary>        
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>PfForwardingListPDto.</returns>
        public PfForwardingListPDto GetPublicFolderForwardingAddresses(ExchangePFSettingPDto pfInfo)
        {
            return default(PfForwardingListPDto);
        }

        /// <summary>
        /// Updates the public folder forwarding addresses.
        /// </summary>        
        /// <param name="pfInfo">The pf info.</param>
        /// <param name="forwardingInfo">The forwarding info.</param>
        /// <returns>Status.</returns>
        public StatusPDto UpdatePublicFolderForwardingAddresses(ExchangePFSettingPDto pfInfo, ExchangeMailboxForwardingPDto forwardingInfo)
        {
            // Public folder forwarding reuses the mailbox forwarding DTO as input but reports
            // through the PfForwardingListPDto type on read.
            return default(StatusPDto);
        }

        /// <summary>
        /// Creates the public folder mailbox.
        /// </summary> 
        /// <param name="pfInfo">The pf info.</param>
        /// <param name="bIsExcludedFromServingHierarchy">if set to <c>true</c> [b is excluded from serving hierarchy].</param>
        /// <returns>Status.</returns>
        public StatusPDto CreatePublicFolderMailbox(ExchangePFSettingPDto pfInfo, bool bIsExcludedFromServingHierarchy)
        {
            // The bIsExcludedFromServingHierarchy flag is ignored. True and false give the same
            // result.
            return default(StatusPDto);
        }

        /// <summary>
        /// Deletes the public folder mailbox.
        /// </summary> 
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>Status.</returns>
        public StatusPDto DeletePublicFolderMailbox(ExchangePFSettingPDto pfInfo)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Gets the PF mailbox settings.
        /// </summary>
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>ExchAdvancePropertiesPDto.</returns>
        public ExchAdvancePropertiesPDto GetPFMailboxSettings(ExchangePFSettingPDto pfInfo)
        {
            return default(ExchAdvancePropertiesPDto);
        }

        /// <summary>
        /// Updates the PF mailbox settings.
        /// </summary>
        /// <param name="pfInfo">The pf info.</param>
        /// <param name="oProperties">The o properties.</param>
        /// <returns>Status.</returns>
        public StatusPDto UpdatePFMailboxSettings(ExchangePFSettingPDto pfInfo, ExchAdvancePropertiesPDto oProperties)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Gets the public folder mailboxes.
        /// </summary>
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>ExchangeRecipientListPDto.</returns>
        public ExchangeRecipientListPDto GetPublicFolderMailboxes(ExchangePFSettingPDto pfInfo)
        {
            return default(ExchangeRecipientListPDto);
        }

        /// <summary>
        /// Gets the public folder mailboxes ex.
        /// </summary>
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>ExchangeRecipientListPDto.</returns>
        public ExchangeRecipientListPDto GetPublicFolderMailboxesEx(ExchangePFSettingPDto pfInfo)
        {
            return default(ExchangeRecipientListPDto);
        }

        /// <summary>
        /// Creates the resource mailbox.
        /// </summary>
        /// <param name="mbxSettingsPDto">The mbx settings PDto.</param>
        /// <returns>MailboxStatusPDto.</returns>
        public MailboxStatusPDto CreateResourceMailbox(ExchangeMailboxSettingsPDto mbxSettingsPDto)
        {
            // Resource mailbox creation returns MailboxStatusPDto, as CreateUser does.
            return default(MailboxStatusPDto);
        }

        /// <summary>
        /// Checks the public folder exists.
        /// </summary>
        /// <param name="orgUnitPDto">The org unit PDto.</param>
        /// <returns>Status.</returns>
        public StatusPDto CheckPublicFolderExists(OrganizationalUnitPDto orgUnitPDto)
        {
            // This takes an OrganizationalUnitPDto, not the ExchangePFSettingPDto used by the
            // other public folder methods.
            return default(StatusPDto);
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
            return default(ResourceMailboxListPDto);
        }

        /// <summary>
        /// Adds the delegates for resource mailbox.
        /// </summary>
        /// <param name="exgMbxMailboxSettingsPDto">The exg MBX mailbox settings PDto.</param>
        /// <param name="toUsers">The to users.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddDelegatesForResourceMailbox(ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, ExchangeRecipientListPDto toUsers)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Gets the delegates for resource mailbox.
        /// </summary>
        /// <param name="exgMbxMailboxSettingsPDto">The exg MBX mailbox settings PDto.</param>
        /// <returns>ResourceDelegateListPDto.</returns>
        public ResourceDelegateListPDto GetDelegatesForResourceMailbox(ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto)
        {
            return default(ResourceDelegateListPDto);
        }

        /// <summary>
        /// Removes the delegates for resource mailbox.
        /// </summary>
        /// <param name="exgMbxMailboxSettingsPDto">The exg MBX mailbox settings PDto.</param>
        /// <param name="toUsers">The to users.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemoveDelegatesForResourceMailbox(ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, ExchangeRecipientListPDto toUsers)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Adds the resource mailbox book in policy request.
        /// </summary>        
        /// <param name="mbxSettingsPDto">The mbx settings PDto.</param>
        /// <param name="toUsers">The to users.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddResourceMailboxBookInPolicyRequest(ExchangeMailboxSettingsPDto mbxSettingsPDto, ExchangeRecipientListPDto toUsers)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Gets the resource mailbox book in policy users.
        /// </summary> 
        /// <param name="mbxSettingsPDto">The mbx settings PDto.</param>
        /// <returns>PolicyUserListPDto.</returns>
        public PolicyUserListPDto GetResourceMailboxBookInPolicyUsers(ExchangeMailboxSettingsPDto mbxSettingsPDto)
        {
            return default(PolicyUserListPDto);
        }

        /// <summary>
        /// Removes the resource mailbox book in policy users.
        /// </summary>        
        /// <param name="mbxSettingsPDto">The mbx settings PDto.</param>
        /// <param name="toUsers">The to users.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemoveResourceMailboxBookInPolicyUsers(ExchangeMailboxSettingsPDto mbxSettingsPDto, ExchangeRecipientListPDto toUsers)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Adds the resource mailbox request in policy users.
        /// </summary>        
        /// <param name="mbxSettingsPDto">The mbx settings PDto.</param>
        /// <param name="toUsers">The to users.</param>
        /// <returns>Status</returns>
        public StatusPDto AddResourceMailboxRequestInPolicyUsers(ExchangeMailboxSettingsPDto mbxSettingsPDto, ExchangeRecipientListPDto toUsers)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Gets the resource mailbox request in policy users.
        /// </summary>        
        /// <param name="mbxSettingsPDto">The mbx settings PDto.</param>
        /// <returns>PolicyUserListPDto.</returns>
        public PolicyUserListPDto GetResourceMailboxRequestInPolicyUsers(ExchangeMailboxSettingsPDto mbxSettingsPDto)
        {
            return default(PolicyUserListPDto);
        }

        /// <summary>
        /// Removes the resource mailbox request in policy users.
        /// </summary>        
        /// <param name="mbxSettingsPDto">The mbx settings PDto.</param>
        /// <param name="toUsers">The to users.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemoveResourceMailboxRequestInPolicyUsers(ExchangeMailboxSettingsPDto mbxSettingsPDto, ExchangeRecipientListPDto toUsers)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Adds the resource mailbox out policy users.
        /// </summary>      
        /// <param name="mbxSettingsPDto">The mbx settings PDto.</param>
        /// <param name="toUsers">The to users.</param>
        /// <returns>Status</returns>
        public StatusPDto AddResourceMailboxOutPolicyUsers(ExchangeMailboxSettingsPDto mbxSettingsPDto, ExchangeRecipientListPDto toUsers)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Gets the resource mailbox out policy users.
        /// </summary>        
        /// <param name="mbxSettingsPDto">The mbx settings PDto.</param>
        /// <returns>PolicyUserListPDto.</returns>
        public PolicyUserListPDto GetResourceMailboxOutPolicyUsers(ExchangeMailboxSettingsPDto mbxSettingsPDto)
        {
            return default(PolicyUserListPDto);
        }

        /// <summary>
        /// Removes the resource mailbox out policy users.
        /// </summary>     
        /// <param name="mbxSettingsPDto">The mbx settings PDto.</param>
        /// <param name="toUsers">The to users.</param>
        /// <returns>Status.</returns>
        public StatusPDto RemoveResourceMailboxOutPolicyUsers(ExchangeMailboxSettingsPDto mbxSettingsPDto, ExchangeRecipientListPDto toUsers)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Updates the resource Maibox policy settings.
        /// </summary>        
        /// <param name="exgMbxMailboxSettingsPDto">The exg MBX mailbox settings PDto.</param>
        /// <param name="oProperties">The o properties.</param>
        /// <returns>Status.</returns>
        public StatusPDto UpdateResourceMaiboxPolicySettings(ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, ResourceMailboxPropertiesPDto oProperties)
        {
            // The properties argument is not applied. A following GetResourceMaiboxPolicySettings
            // returns its own default and does not echo it.
            return default(StatusPDto);
        }

        /// <summary>
        /// Gets the resource Maibox policy settings.
        /// </summary>        
        /// <param name="exgMbxMailboxSettingsPDto">The exg MBX mailbox settings PDto.</param>
        /// <returns>ResourceMailboxPropertiesPDto.</returns>
        public ResourceMailboxPropertiesPDto GetResourceMaiboxPolicySettings(ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto)
        {
            return default(ResourceMailboxPropertiesPDto);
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
            return default(StatusPDto);
        }

        /// <summary>
        /// Deletes the exchange database.
        /// </summary>
        /// <param name="mbxDatbasePDto">The mailbox database PDto.</param>
        /// <returns>StatusPDto.</returns>
        public StatusPDto DeleteExchangeDatabase(ExchangeDatabasePDto mbxDatbasePDto)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Mounts the exchange database.
        /// </summary>
        /// <param name="mbxDatbasePDto">The mailbox database PDto.</param>
        /// <returns>StatusPDto.</returns>
        public StatusPDto MountExchangeDatabase(ExchangeDatabasePDto mbxDatbasePDto)
        {
            // Mount and dismount both return the default status, so the mount state cannot be
            // learned from these results.
            return default(StatusPDto);
        }


        /// <summary>
        /// Dismounts the exchange database.
        /// </summary>
        /// <param name="mbxDatbasePDto">The mailbox database PDto.</param>
        /// <returns>StatusPDto.</returns>
        public StatusPDto DismountExchangeDatabase(ExchangeDatabasePDto mbxDatbasePDto)
        {
            return default(StatusPDto);
        }

       
        /// <summary>
        /// Synchronizes the org mailbox database.
        /// </summary>
        /// <param name="orgLis">The org list.</param>
        /// <returns>ExchangeOrganizationListPDto.</returns>
        public ExchangeOrganizationListPDto SyncOrgMailboxDatabase(ExchangeOrganizationListPDto orgLis)
        {
            // The input organization list is not passed back. The result is a fresh default value,
            // so callers that expect their own list echoed back receive the default instead.
            return default(ExchangeOrganizationListPDto);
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
            // No report rows are produced, whatever filters the input holds.
            return default(ExchangeGenericReportListPDto);
        }
        
        /* End of Generic Report */

        /// <summary>
        /// Gets the user list with Protocol details.
        /// </summary>  
        /// <param name="orgDetails">The org details.</param>
        /// <returns>ExchangeMailboxesProtocolListPDto.</returns>
        public ExchangeMailboxesProtocolListPDto GetUserListWithProtocolDetails(ExchangeOrganizationPDto orgDetails)
        {
            return default(ExchangeMailboxesProtocolListPDto);
        }


        /* AcitveSync Start */

        /// <summary>
        /// Gets all active sync policies settings.
        /// </summary>
        /// <param name="exchangeSettingsPDto">The exchange settings PDto.</param>
        /// <returns>ActiveSyncPolicyListPDto.</returns>
        public ActiveSyncPolicyListPDto GetAllActiveSyncPoliciesSettings(ExchangeSettingsPDto exchangeSettingsPDto)
        {
            return default(ActiveSyncPolicyListPDto);
        }

        /// <summary>
        /// Gets the active sync policy settings.
        /// </summary>
        /// <param name="activeSyncPolicySto">The active sync policy sto.</param>
        /// <returns>ActiveSyncPolicyPDto.</returns>
        public ActiveSyncPolicyPDto GetActiveSyncPolicySettings(ActiveSyncPolicySettingPDto activeSyncPolicySto)
        {
            return default(ActiveSyncPolicyPDto);
        }

        /// <summary>
        /// Updates the active sync policy settings.
        /// </summary> 
        /// <param name="activeSyncPolicySto">The active sync policy sto.</param>
        /// <param name="asProperties">The as properties.</param>
        /// <returns>Status</returns>
        public StatusPDto UpdateActiveSyncPolicySettings(ActiveSyncPolicySettingPDto activeSyncPolicySto, ActiveSyncPolicyPDto asProperties)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Creates the active sync policy settings.
        /// </summary>  
        /// <param name="activeSyncPolicySto">The active sync policy sto.</param>
        /// <param name="asProperties">The as properties.</param>
        /// <returns>Status</returns>
        public StatusPDto CreateActiveSyncPolicy(ActiveSyncPolicySettingPDto activeSyncPolicySto, ActiveSyncPolicyPDto asProperties)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Deletes the active sync policy.
        /// </summary>
        /// <param name="activeSyncPolicySto">The active sync policy sto.</param>
        /// <returns>Status</returns>
        public StatusPDto DeleteActiveSyncPolicy(ActiveSyncPolicySettingPDto activeSyncPolicySto)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Makes the active sync policy as default.
        /// </summary>
        /// <param name="activeSyncPolicySto">The active sync policy sto.</param>
        /// <returns>Status</returns>
        public StatusPDto MakeActiveSyncPolicyAsDefault(ActiveSyncPolicySettingPDto activeSyncPolicySto)
        {
            // Making a policy the default has no effect on what GetAllActiveSyncPoliciesSettings
            // returns, because both give default values.
            return default(StatusPDto);
        }
        /* AcitveSync End */

        /// <summary>
        /// Updates the out look anywhere.
        /// </summary>
        /// <param name="outLookPDto">The out look PDto.</param>
        /// <returns>Status</returns>
        public StatusPDto UpdateOutlookAnywhere(OutlookAnywhrPDto outLookPDto)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Gets the outlook anywhere servers.
        /// </summary>
        /// <param name="outlookAnywhrPDto">The outlook anywhr PDto.</param>
        /// <returns>OutlookAnywhrListPDto</returns>
        public OutlookAnywhrListPDto GetOutlookAnywhereServers(OutlookAnywhrPDto outlookAnywhrPDto)
        {
            return default(OutlookAnywhrListPDto);
        }

        /// <summary>
        /// Sets the public folder permissions for user.
        /// </summary>
        /// <param name="mbxSettingsPDto">The mbx settings PDto.</param>
        /// <returns>Status.</returns>
        public StatusPDto SetPublicFolderPermissionsForUser(ExchangeMailboxSettingsPDto mbxSettingsPDto)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// SETPFs the permission for domain users.
        /// </summary>  
        /// <param name="pfInfo">The pf info.</param>
        /// <returns>Status.</returns>
        public StatusPDto SetPFPermissionForDomainUsers(ExchangePFSettingPDto pfInfo)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Adds the users to journal distribution group.
        /// </summary>
        /// <param name="journalRulePDto">The journal rule PDto.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddUsersToJournalDistributionGroup(JournalRulePDto journalRulePDto)
        {
            return default(StatusPDto);
        }
        
        /// <summary>
        /// Adds the users in blocked domains rule DG.
        /// </summary>
        /// <param name="orgPdto">The org PDto.</param>
        /// <returns>Status.</returns>
        public StatusPDto AddUsersInBlockedDomainsRuleDG(ExchangeOrganizationPDto orgPdto)
        {
            return default(StatusPDto);
        }

        /// <summary>
        /// Gets the bulk user creation feasibility.
        /// </summary>  
        /// <param name="exchangeSettingsPDto">The exchange settings PDto.</param>
        /// <param name="exchageListPDto">The exchage list PDto.</param>
        /// <returns>ExchangeBulkUserListPDto.</returns>
        public ExchangeBulkUserListPDto GetBulkUserCreationFeasibility(ExchangeSettingsPDto exchangeSettingsPDto, ExchangeRecipientListPDto exchageListPDto)
        {
            // The feasibility check reads neither argument, so it does not reject duplicate or
            // invalid names before CreateUsersInBulk runs.
            return default(ExchangeBulkUserListPDto);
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
            // The szOrgOU string is not read. A null or empty value is accepted without error.
            return default(ExchangeBulkUserListPDto);
        }

        /// <summary>
        /// Updates the bulk user settings.
        /// </summary>       
        /// <param name="mailboxInfo">The mailbox info.</param>
        /// <returns>ExchangeBulkUpdateUserListPDto.</returns>
        public ExchangeBulkUpdateUserListPDto UpdateBulkUserSettings(ExchangeBulkUpdateUserListPDto mailboxInfo)
        {
            // The input list is not echoed back. The result is the default value, not the per-user
            // results for the same entries.
            return default(ExchangeBulkUpdateUserListPDto);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
