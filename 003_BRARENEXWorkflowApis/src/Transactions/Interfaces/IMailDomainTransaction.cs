/*
 * Declares the operations on mail domains, their mailboxes, mailbox email addresses and
 * distribution lists. Each operation returns a DTO or a StatusDto. Most calls that reach a mail
 * server take a ServerRoleDto for the mail role, so the caller resolves that role first and passes
 * it in. Many also take the mail server type as a string. Lookups by id, the name-availability
 * checks and SyncMailboxes take no role at all.
 */
using BRARENEX.Workflow.Apis.Models.MailDomain;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IMailDomainTransaction
    {
        MailServerSettingsListDto GetMailServerInfo(InputMailServerSettingsDto inputDto);

        /// <summary>
        /// Takes the new owner's id first and the domain second; the domain arrives as a
        /// MailDomainDto even though its parameter is named websiteDto.
        /// </summary>
        MailDomainDto TransferMailDomain(int newOwnerId, MailDomainDto websiteDto);

        MailDomainsDto ListAllMailDomains(MailDomainSearchDto searchDto);

        /// <summary>
        /// Only the domain and its mail role are required. The other server role, the second to
        /// fourth DNS roles and the configuration file path all default to null, so a caller may
        /// pass just the first two arguments.
        /// </summary>
        MailDomainDto AddMailDomain(MailDomainDto input, ServerRoleDto serverRoleDetailsForMail, ServerRoleDto serverRoleDetails = null, ServerRoleDto secondaryDnsRoleDetails = null, ServerRoleDto thirdDnsRoleDetails = null, ServerRoleDto fourthDnsRoleDetails = null, string webConfFilePath = null);

        MailDomainDto GetMailDomainDetails(int mailDomainId);

        StatusDto DeleteMailDomain(MailDomainDto mailDomainDetails, ServerRoleDto serverRoleDetailsForMail);

        MailDomainDetailsDto GetMailDomainBackendDetails(int serverId, string mailDomainName, string mailServerType);

        /// <summary>
        /// Besides the mail role, the caller supplies the server guid, resource count and capacity
        /// directly instead of having them looked up.
        /// </summary>
        MailDomainDto ImportMailDomain(ImportMailDomainDto input, string serverGuid, int serverResourceCount, int serverCapacity, ServerRoleDto serverRoleDetailsForMail);

        SystemMailDomainListDto ListSystemMailDomains(int serverId, string mailServerType, ServerRoleDto serverRoleDetailsForMail);

        StatusDto IsMailDomainNameAvailable(string mailDomainName);

        MailBoxesDto ListAllMailBoxes(MailBoxSearchDto searchDto);

        MailBoxDto AddMailBox(string mailServerType, MailBoxDto input, MailDomainDto mailDomainDetails, ServerRoleDto serverRoleDetailsForMail);

        MailBoxDto GetMailBoxDetails(int mailDomainId);

        /// <summary>
        /// Takes the server role as a plain id, where its neighbours take a ServerRoleDto.
        /// </summary>
        ServerMailBoxesListDto GetSystemMailboxesList(int serverId, string mailDomainName, string mailServerType, int serverRoleId);

        SystemMailBoxDto GetSystemMailBoxDetails(int serverId, string mailDomainName, string mailboxName, string mailServerType, ServerRoleDto serverRoleDetailsForMail);

        MailBoxDto UpdateMailBox(string mailServerType, UpdateMailBoxDto input, ServerRoleDto serverRoleDetailsForMail);

        /// <summary>
        /// Names the mailbox twice, by id and by mailbox, domain and server, so the caller must
        /// have both forms at hand.
        /// </summary>
        StatusDto DeleteMailBox(int apiUserId, int mailBoxId, int serverId, string mailBoxName, string mailDomainName, string mailServerType, ServerRoleDto serverRoleDetailsForMail);

        StatusDto IsMailBoxNameAvailable(int mailDomainId, string mailBoxName);

        StatusDto AddMailboxEmailAddress(string mailServerType, MailBoxDto input, ServerRoleDto serverRoleDetailsForMail);

        StatusDto DeleteMailboxEmailAddress(string mailServerType, MailBoxDto input, ServerRoleDto serverRoleDetailsForMail);

        MailboxAliasesDto ListMailboxEmailAddress(string mailServerType, MailBoxDto input, ServerRoleDto serverRoleDetailsForMail);

        /// <summary>
        /// rbx defaults to false, so callers that omit it pass false.
        /// </summary>
        DistributionListsDto ListAllDistributionList(int serverId, string mailDomainName, string mailServerType, ServerRoleDto serverRoleDetailsForMail, bool rbx = false);

        /// <summary>
        /// quotaCheck defaults to true, so it stays on unless a caller passes false explicitly.
        /// </summary>
        DistributionListDto AddDistributionList(int serverId, string providerName, string mailServerType, DistributionListDto input, ServerRoleDto serverRoleDetailsForMail, bool quotaCheck = true);

        StatusDto DeleteDistributionList(int serverId, string mailDomainName, string listName, string mailServerType, ServerRoleDto serverRoleDetailsForMail);

        DistributionListMembersDto GetDistributionListDetails(int serverId, string mailDomainName, string listName, string mailServerType, ServerRoleDto serverRoleDetailsForMail);

        StatusDto UpdateDistributionList(int serverId, string mailServerType, DistributionListDto input, ServerRoleDto serverRoleDetailsForMail);
        
        StatusDto SyncMailboxes();
        /// <summary>
        /// Unlike AddMailDomain, which works from a MailDomainDto, this takes the domain name,
        /// admin alias, admin address and IP as separate strings and returns only a status.
        /// </summary>
        StatusDto CreateMailDomainRbx(int serverId, string mailServerType, string mailDomainName, string adminDefaultAlias, string adminEmailAddress, string mailDomainIp, ServerRoleDto serverRoleDetailsForMail);

        /// <summary>
        /// Takes the mailbox name, password and admin flag as separate values and returns only a
        /// status, unlike AddMailBox, which returns a MailBoxDto.
        /// </summary>
        StatusDto CreateMailBoxRbx(int serverId, string mailServerType, string mailDomainName, string mailboxName, string mailboxPassword, bool adminAccount, ServerRoleDto serverRoleDetailsForMail);
    }
}
