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

        public ExchGeneralPropertiesPDto GetOffice365MailContactGeneralSettings(int organizationId, ExchangeContactSettingPDto contact)
        {
            return Office365Tenant(organizationId, (endpoint, settings, customerId) =>
            {
                contact.Settings = settings;
                contact.CustomerId = customerId;
                return endpoint.GetContactGeneralSettings(contact);
            });
        }

        public void UpdateOffice365MailContactGeneralSettings(int organizationId, ExchangeContactSettingPDto contact, ExchGeneralPropertiesPDto properties)
        {
            SkypeTenant(organizationId, (endpoint, settings, customerId) =>
            {
                contact.Settings = settings;
                contact.CustomerId = customerId;
                return endpoint.UpdateContactGeneralSettings(contact, properties);
            });
        }

        public ExchAdvancePropertiesPDto GetOffice365MailContactAdvancedSettings(int organizationId, ExchangeContactSettingPDto contact)
        {
            return Office365Tenant(organizationId, (endpoint, settings, customerId) =>
            {
                contact.Settings = settings;
                contact.CustomerId = customerId;
                return endpoint.GetContactAdvancedSettings(contact);
            });
        }

        public void UpdateOffice365MailContactAdvancedSettings(int organizationId, ExchangeContactSettingPDto contact, ExchAdvancePropertiesPDto properties)
        {
            SkypeTenant(organizationId, (endpoint, settings, customerId) =>
            {
                contact.Settings = settings;
                contact.CustomerId = customerId;
                return endpoint.UpdateContactAdvancedSettings(contact, properties);
            });
        }

        public EmailAddressListPDto GetOffice365MailContactEmailAddresses(int organizationId, ExchangeContactSettingPDto contact)
        {
            return Office365Tenant(organizationId, (endpoint, settings, customerId) =>
            {
                contact.Settings = settings;
                contact.CustomerId = customerId;
                return endpoint.GetContactEmailAddresses(contact);
            });
        }

        public void ChangeOffice365MailContactEmailAddress(int organizationId, ExchangeContactSettingPDto contact, System.Func<BRARENEX.Provisioning.Endpoints.Interfaces.IOffice365Endpoint, ExchangeContactSettingPDto, BRARENEX.Common.Provisioning.Dtos.StatusPDto> change)
        {
            SkypeTenant(organizationId, (endpoint, settings, customerId) =>
            {
                contact.Settings = settings;
                contact.CustomerId = customerId;
                return change(endpoint, contact);
            });
        }

        #endregion
    }
}
