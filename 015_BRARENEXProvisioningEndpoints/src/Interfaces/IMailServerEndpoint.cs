/*
 * Declares a disposable mail server endpoint contract that receives a ServiceDetailDto through
 * ConnectTo. Domain lookups, deletion and listings take a MailDomainPDto, mailbox and alias calls
 * take a MailboxPDto, and distribution list calls take a DistributionListPDto. Most changes report
 * back through StatusPDto.
 */
using System;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.MailServer;

namespace BRARENEX.Provisioning.Endpoints.Interfaces
{
    public interface  IMailServerEndpoint : IDisposable
    {
        void ConnectTo(ServiceDetailDto serviceDetail);

        StatusPDto CheckMailDomainExists(MailDomainPDto mailManager);

        /// <summary>
        /// Creating a domain takes the full MailServerPDto, the same type that
        /// GetMailDomainSettings returns, while checking or deleting a domain needs only a
        /// MailDomainPDto.
        /// </summary>
        StatusPDto CreateMailDomain(MailServerPDto mailServer);

        StatusPDto DeleteMailDomain(MailDomainPDto mailManager);

        MailServerPDto GetMailDomainSettings(MailDomainPDto mailManager);

        StatusPDto CreateUser(MailboxPDto mailbox);

        StatusPDto DeleteUser(MailboxPDto mailbox);

        StatusPDto SetUserSettings(MailboxPDto mailbox);

        StatusPDto CreateMailboxAlias(MailboxPDto mailbox);

        StatusPDto DeleteMailboxAlias(MailboxPDto mailbox);

        MailboxAliasesPDto GetMailboxAliases(MailboxPDto mailbox);

        StatusPDto CreateList(DistributionListPDto distributionList);

        StatusPDto DeleteList(DistributionListPDto distributionList);

        StatusPDto AddUserToList(DistributionListPDto distributionList);

        StatusPDto RemoveUserFromList(DistributionListPDto distributionList);

        DistributionListsPDto GetAllLists(MailDomainPDto mailManager);

        DistributionListMembersPDto GetListMembers(DistributionListPDto distributionList);

        ServerMailBoxesListPDto GetUserList(MailDomainPDto mailManager);

        /// <summary>
        /// Takes and returns a MailboxPDto, so a mailbox that has been read can be passed on to
        /// SetUserSettings.
        /// </summary>
        MailboxPDto GetUserSettings(MailboxPDto mailbox);

        MailDomainListPDto ListMailDomain(MailDomainPDto mailManager);

        StatusPDto UpdateDistList(DistributionListPDto distributionList);

        BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto RbxBackupMailServer(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxMailDomainsPDto input);

        MailServerSettingsPDto GetMailServerInfo(string serverType);

        StatusPDto SaveMailServerSettings(MailServerSettingsPDto inputDto);

        /// <summary>
        /// Providers arrive as a single string, and the result is a MailServerSettingsListPDto
        /// instead of the single settings DTO that GetMailServerInfo returns.
        /// </summary>
        MailServerSettingsListPDto GetMailSettingsForAllProviders(string providersList);

    }
}
