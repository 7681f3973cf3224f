using BRARENEX.Common.Provisioning.Dtos.Office365;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Office 365's side of an organization's Exchange Online mail contacts: each is made and removed in the tenant
    /// through the Office 365 endpoint of the organization's role; a refusal is raised as an HCException with the agent's message.
    /// </summary>
    public partial interface IEndpointsTransaction
    {
        void CreateOffice365MailContact(int organizationId, ExchangeContactSettingPDto contact);

        void DeleteOffice365MailContact(int organizationId, ExchangeContactSettingPDto contact);
    }
}
