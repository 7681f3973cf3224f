using BRARENEX.Common.Provisioning.Dtos.Office365;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class EndpointsTransaction
    {
        #region Office 365 Exchange Online mail contacts

        public void CreateOffice365MailContact(int organizationId, ExchangeContactSettingPDto contact)
        {
            SkypeTenant(organizationId, (endpoint, settings, customerId) =>
            {
                contact.Settings = settings;
                contact.CustomerId = customerId;
                return endpoint.CreateContact(contact);
            });
        }

        public void DeleteOffice365MailContact(int organizationId, ExchangeContactSettingPDto contact)
        {
            SkypeTenant(organizationId, (endpoint, settings, customerId) =>
            {
                contact.Settings = settings;
                contact.CustomerId = customerId;
                return endpoint.DeleteContact(contact);
            });
        }

        #endregion
    }
}
