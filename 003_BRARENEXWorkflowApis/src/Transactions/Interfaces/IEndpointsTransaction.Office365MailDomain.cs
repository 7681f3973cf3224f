using BRARENEX.Common.Provisioning.Dtos.Office365;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Office 365's side of an organization's mail domains: each is added to, confirmed in and removed from the tenant
    /// through the Office 365 endpoint of the organization's role; a refusal is raised as an HCException with the agent's message.
    /// </summary>
    public partial interface IEndpointsTransaction
    {
        /// <summary>
        /// Adds the domain to the tenant, unverified; answers it with the TXT record that proves the tenant holds it.
        /// </summary>
        ExchangeMailDomainPDto AddOffice365MailDomain(int organizationId, string mailDomain);

        void ConfirmOffice365MailDomain(int organizationId, string mailDomain);

        void DeleteOffice365MailDomain(int organizationId, string mailDomain);
    }
}
