using BRARENEX.Common.Provisioning.Dtos.Office365;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class EndpointsTransaction
    {
        #region Office 365 Exchange Online mailboxes

        public void UpdateOffice365MailboxGeneralSettings(int organizationId, ExchangeMailboxSettingsPDto mailbox, ExchGeneralPropertiesPDto properties)
        {
            SkypeTenant(organizationId, (endpoint, settings, customerId) =>
            {
                mailbox.Settings = settings;
                mailbox.CustomerId = customerId;
                return endpoint.UpdateMailboxGeneralSettings(mailbox, properties);
            });
        }

        #endregion
    }
}
