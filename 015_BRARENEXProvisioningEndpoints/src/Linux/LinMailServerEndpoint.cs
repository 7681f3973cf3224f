namespace BRARENEX.Provisioning.Endpoints.Linux
{
    using System;
    using System.Management;
    using BRARENEX.Common.Provisioning.Dtos;
    using BRARENEX.Common.Provisioning.Dtos.MailServer;
    using BRARENEX.Common.Provisioning.Dtos.Rbx;
    using BRARENEX.Provisioning.Endpoints.Interfaces;

    /// <summary>
    /// Satisfies IMailServerEndpoint without doing any work: every query and action returns null
    /// rather than an empty DTO or a failure status, so callers must null-check each result before
    /// reading it.
    /// </summary>
    public class LinMailServerEndpoint : LinuxBase, IMailServerEndpoint, IDisposable
    {
        private ServiceDetailDto serviceDetailDto;

        /// <summary>
        /// Accepts the service detail and keeps nothing from it, so no call depends on having
        /// connected first, and calling it more than once has no effect.
        /// </summary>
        public void ConnectTo(ServiceDetailDto serviceDetail)
        {
        }

        public StatusPDto CheckMailDomainExists(MailDomainPDto mailManager)
        {
            // A null status is neither success nor failure; code that only tests a status flag
            // would throw on this result.
            return null;
        }

        public StatusPDto CreateMailDomain(MailServerPDto mailServer)
        {
            // Nothing is created on the server, so a later CheckMailDomainExists or ListMailDomain
            // still returns null.
            return null;
        }

        public StatusPDto DeleteMailDomain(MailDomainPDto mailManager)
        {
            return null;
        }

        public MailServerPDto GetMailDomainSettings(MailDomainPDto mailManager)
        {
            return null;
        }

        #region Mail boxes

        public StatusPDto CreateUser(MailboxPDto mailbox)
        {
            return null;
        }

        public StatusPDto DeleteUser(MailboxPDto mailbox)
        {
            return null;
        }

        public StatusPDto SetUserSettings(MailboxPDto mailbox)
        {
            return null;
        }

        #endregion

        #region Mail boxes aliases

        public StatusPDto CreateMailboxAlias(MailboxPDto mailbox)
        {
            return null;
        }

        public StatusPDto DeleteMailboxAlias(MailboxPDto mailbox)
        {
            return null;
        }

        public MailboxAliasesPDto GetMailboxAliases(MailboxPDto mailbox)
        {
            return null;
        }

        #endregion

        #region Distribution lists

        public StatusPDto CreateList(DistributionListPDto distributionList)
        {
            return null;
        }

        public StatusPDto DeleteList(DistributionListPDto distributionList)
        {
            return null;
        }

        public StatusPDto AddUserToList(DistributionListPDto distributionList)
        {
            return null;
        }

        public StatusPDto RemoveUserFromList(DistributionListPDto distributionList)
        {
            return null;
        }

        public DistributionListsPDto GetAllLists(MailDomainPDto mailManager)
        {
            return null;
        }

        public DistributionListMembersPDto GetListMembers(DistributionListPDto distributionList)
        {
            return null;
        }

        public ServerMailBoxesListPDto GetUserList(MailDomainPDto mailManager)
        {
            return null;
        }

        public MailboxPDto GetUserSettings(MailboxPDto mailbox)
        {
            return null;
        }

        #endregion

        public MailDomainListPDto ListMailDomain(MailDomainPDto mailManager)
        {
            return null;
        }

        public StatusPDto UpdateDistList(DistributionListPDto distributionList)
        {
            return null;
        }

        /// <summary>
        /// No backup is taken and no error list is returned, so a caller cannot tell an empty run
        /// from a clean one.
        /// </summary>
        public RbxErrorsPDto RbxBackupMailServer(RbxMailDomainsPDto input)
        {
            return null;
        }

        /// <summary>
        /// The serverType argument is ignored; every value gives the same null result.
        /// </summary>
        public MailServerSettingsPDto GetMailServerInfo(string serverType)
        {
            return null;
        }

        public StatusPDto SaveMailServerSettings(MailServerSettingsPDto inputDto)
        {
            return null;
        }

        /// <summary>
        /// The providersList string is not parsed, so an empty, null or malformed list gives the
        /// same null result.
        /// </summary>
        public MailServerSettingsListPDto GetMailSettingsForAllProviders(string providersList)
        {
            return null;
        }

        // -------------------------------------------------------------
        //               Implementation of IDisposable
        // -------------------------------------------------------------

        public void Dispose()
        {
        }
    }
}
