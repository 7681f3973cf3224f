using BRARENEX.Common.Provisioning.Dtos.Office365;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Office 365's side of an organization's users' Exchange Online mailboxes, through the Office 365 endpoint of the
    /// organization's role; a refusal is raised as an HCException with the agent's message.
    /// </summary>
    public partial interface IEndpointsTransaction
    {
        void UpdateOffice365MailboxGeneralSettings(int organizationId, ExchangeMailboxSettingsPDto mailbox, ExchGeneralPropertiesPDto properties);
    }
}
