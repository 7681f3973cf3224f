/*
 * Forwards mail server provisioning calls for mail domains, mailboxes, aliases, distribution lists
 * and a backup request to a remote agent over one WCF client. ConnectTo must run first, because it
 * builds the client that every forwarding method uses, and Dispose closes that client afterwards.
 * The forwarding methods catch nothing, so communication and timeout exceptions raised by the
 * client reach the caller directly.
 */
namespace BRARENEX.Provisioning.Endpoints.Linux
{
    using System;
    using System.Management;
    using System.ServiceModel;
    using BRARENEX.Common.Provisioning.Dtos;
    using BRARENEX.Common.Provisioning.Dtos.MailServer;
    using BRARENEX.Common.Provisioning.Dtos.Rbx;
    using BRARENEX.Provisioning.Endpoints.Interfaces;
    using BRARENEX.Provisioning.Endpoints.MailServerService;

    /// <summary>
    /// The mail server endpoint: each operation the mail server agent offers is sent to it through
    /// its WCF client, and the agent's answer is returned as it comes. The members the agent has no
    /// operation for (list updates, server settings) return null.
    /// </summary>
    public class LinMailServerEndpoint : LinuxBase, IMailServerEndpoint, IDisposable
    {
        /// <summary>
        /// Holds the service detail from the most recent ConnectTo call.
        /// </summary>
        private ServiceDetailDto serviceDetailDto;

        /// <summary>
        /// The agent's client: created by ConnectTo, closed by Dispose.
        /// </summary>
        private MailServerServiceClient _client;

        /// <summary>
        /// Creates the client for the agent at the service detail's host address.
        /// </summary>
        public void ConnectTo(ServiceDetailDto serviceDetail)
        {
            serviceDetailDto = serviceDetail;
            // The host address and the service path are joined exactly as they are, so any
            // separator the URI needs must already be in one of the two strings. Calling ConnectTo
            // again points this field at a new client.
            _client = new MailServerServiceClient(BindingHelper.GetBinding(),
                new EndpointAddress(serviceDetail.HostAddress + ServicePathConstants.MailServerEndpointService));
        }

        public StatusPDto CheckMailDomainExists(MailDomainPDto mailManager)
        {
            // Until ConnectTo has run, _client is null, so this call and every other forwarding
            // call below throws NullReferenceException.
            return _client.CheckMailDomainExists(mailManager);
        }

        public StatusPDto CreateMailDomain(MailServerPDto mailServer)
        {
            return _client.CreateMailDomain(mailServer);
        }

        public StatusPDto DeleteMailDomain(MailDomainPDto mailManager)
        {
            return _client.DeleteMailDomain(mailManager);
        }

        public MailServerPDto GetMailDomainSettings(MailDomainPDto mailManager)
        {
            return _client.GetMailDomainSettings(mailManager);
        }

        #region Mail boxes

        public StatusPDto CreateUser(MailboxPDto mailbox)
        {
            return _client.CreateUser(mailbox);
        }

        public StatusPDto DeleteUser(MailboxPDto mailbox)
        {
            return _client.DeleteUser(mailbox);
        }

        public StatusPDto SetUserSettings(MailboxPDto mailbox)
        {
            return _client.SetUserSettings(mailbox);
        }

        #endregion

        #region Mail boxes aliases

        public StatusPDto CreateMailboxAlias(MailboxPDto mailbox)
        {
            return _client.CreateMailboxAlias(mailbox);
        }

        public StatusPDto DeleteMailboxAlias(MailboxPDto mailbox)
        {
            return _client.DeleteMailboxAlias(mailbox);
        }

        public MailboxAliasesPDto GetMailboxAliases(MailboxPDto mailbox)
        {
            return _client.GetMailboxAliases(mailbox);
        }

        #endregion

        #region Distribution lists

        public StatusPDto CreateList(DistributionListPDto distributionList)
        {
            return _client.CreateList(distributionList);
        }

        public StatusPDto DeleteList(DistributionListPDto distributionList)
        {
            return _client.DeleteList(distributionList);
        }

        public StatusPDto AddUserToList(DistributionListPDto distributionList)
        {
            return _client.AddUserToList(distributionList);
        }

        public StatusPDto RemoveUserFromList(DistributionListPDto distributionList)
        {
            return _client.RemoveUserFromList(distributionList);
        }

        public DistributionListsPDto GetAllLists(MailDomainPDto mailManager)
        {
            // The agent's list object is returned as it arrives, so a null or empty result from
            // the agent reaches the caller unchanged.
            return _client.GetAllLists(mailManager);
        }

        public DistributionListMembersPDto GetListMembers(DistributionListPDto distributionList)
        {
            return _client.GetListMembers(distributionList);
        }

        public ServerMailBoxesListPDto GetUserList(MailDomainPDto mailManager)
        {
            return _client.GetUserList(mailManager);
        }

        public MailboxPDto GetUserSettings(MailboxPDto mailbox)
        {
            return _client.GetUserSettings(mailbox);
        }

        #endregion

        public MailDomainListPDto ListMailDomain(MailDomainPDto mailManager)
        {
            return _client.ListMailDomain(mailManager);
        }

        public StatusPDto UpdateDistList(DistributionListPDto distributionList)
        {
            // Returns null without contacting the agent, so callers must check for null before
            // they read a status.
            return null;
        }

        public RbxErrorsPDto RbxBackupMailServer(RbxMailDomainsPDto input)
        {
            // Sends every domain to be backed up in a single call, and the agent's error
            // collection goes back to the caller unchanged.
            return _client.RbxBackupMailServer(input);
        }

        public MailServerSettingsPDto GetMailServerInfo(string serverType)
        {
            // The serverType argument is not used, and the result is null whatever value is
            // passed.
            return null;
        }

        public StatusPDto SaveMailServerSettings(MailServerSettingsPDto inputDto)
        {
            return null;
        }

        public MailServerSettingsListPDto GetMailSettingsForAllProviders(string providersList)
        {
            return null;
        }

        // -------------------------------------------------------------
        //               Implementation of IDisposable
        // -------------------------------------------------------------

        public void Dispose()
        {
            // Close on a channel in the Faulted state throws, and the empty catch stops Dispose
            // from ever throwing. This matters when Dispose runs at the end of a using block that
            // is already unwinding another exception.
            try
            {
                // This check skips the close when ConnectTo never ran or the client is already
                // closed, so Dispose can be called more than once without harm.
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
