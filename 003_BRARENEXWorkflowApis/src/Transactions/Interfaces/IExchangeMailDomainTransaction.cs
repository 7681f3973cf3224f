/*
 * Declares mail domain operations. One group works on organization Exchange domains and the other
 * on Office 365 domains, which adds verification and a DNS record lookup.
 */
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Shared;



namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IExchangeMailDomainTransaction
    {
        ExchangeMailDomainsDto GetAllExchangemailDomains(ExchangeMailDomainSearchDto exgaMailDomainSearch);

        /// <summary>
        /// Only the organization domain add also takes the ServerRoleDto details. The Office 365
        /// add takes the domain DTO alone.
        /// </summary>
        ExchangeMailDomainDto AddOrganizationMailDomain(ExchangeMailDomainDto maildomainDto,ServerRoleDto serverRoleDetails);

        StatusDto DeleteOrganizationMailDomain(int mailDomainId, int deletedBy);

        StatusDto UpdateMailDomainType(UpdateMailDomainDto maildomainDto);

        ExchangeMailDomainDto GetExchangemailDomainDetails(int exgMaildomainId);

        StatusDto EnableDisableMailDomain(UpdateMailDomainDto maildomainDto);

        Office365MailDomainDto AddOffice365MailDomain(Office365MailDomainDto maildomainDto);

        StatusDto DeleteOffice365MailDomain(int mailDomainId, int deletedBy);

        StatusDto VerifyOffice365MailDomain(int mailDomainId);

        Office365MailDomainDto GetMailDomainDnsRecord(int mailDomainId);

        /// <summary>
        /// Returns the data-layer row type tbl_Mailboxes rather than a DTO, and looks it up by user
        /// id.
        /// </summary>
        BRARENEX.DAL.tbl_Mailboxes GetMailboxByUserId1(int userId);
    }
}
