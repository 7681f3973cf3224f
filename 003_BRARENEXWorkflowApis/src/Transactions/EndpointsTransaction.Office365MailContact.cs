using System;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Office365;
using BRARENEX.Provisioning.Endpoints.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class EndpointsTransaction
    {
        #region Office 365 Exchange Online mail contacts

        public void CreateOffice365MailContact(int organizationId, ExchangeContactSettingPDto contact)
        {
            ChangeOffice365MailContactEmailAddress(organizationId, contact, (endpoint, c) => endpoint.CreateContact(c));
        }

        public void DeleteOffice365MailContact(int organizationId, ExchangeContactSettingPDto contact)
        {
            ChangeOffice365MailContactEmailAddress(organizationId, contact, (endpoint, c) => endpoint.DeleteContact(c));
        }

        public ExchGeneralPropertiesPDto GetOffice365MailContactGeneralSettings(int organizationId, ExchangeContactSettingPDto contact)
        {
            return Office365MailContact(organizationId, contact, endpoint => endpoint.GetContactGeneralSettings(contact));
        }

        public void UpdateOffice365MailContactGeneralSettings(int organizationId, ExchangeContactSettingPDto contact, ExchGeneralPropertiesPDto properties)
        {
            ChangeOffice365MailContactEmailAddress(organizationId, contact, (endpoint, c) => endpoint.UpdateContactGeneralSettings(c, properties));
        }

        public ExchAdvancePropertiesPDto GetOffice365MailContactAdvancedSettings(int organizationId, ExchangeContactSettingPDto contact)
        {
            return Office365MailContact(organizationId, contact, endpoint => endpoint.GetContactAdvancedSettings(contact));
        }

        public void UpdateOffice365MailContactAdvancedSettings(int organizationId, ExchangeContactSettingPDto contact, ExchAdvancePropertiesPDto properties)
        {
            ChangeOffice365MailContactEmailAddress(organizationId, contact, (endpoint, c) => endpoint.UpdateContactAdvancedSettings(c, properties));
        }

        public EmailAddressListPDto GetOffice365MailContactEmailAddresses(int organizationId, ExchangeContactSettingPDto contact)
        {
            return Office365MailContact(organizationId, contact, endpoint => endpoint.GetContactEmailAddresses(contact));
        }

        public ExchangeRecipientListPDto GetOffice365MailContactSenders(int organizationId, ExchangeContactSettingPDto contact, Func<IOffice365Endpoint, ExchangeContactSettingPDto, ExchangeRecipientListPDto> read)
        {
            return Office365MailContact(organizationId, contact, endpoint => read(endpoint, contact));
        }

        public void ChangeOffice365MailContactEmailAddress(int organizationId, ExchangeContactSettingPDto contact, Func<IOffice365Endpoint, ExchangeContactSettingPDto, StatusPDto> change)
        {
            SkypeTenant(organizationId, (endpoint, settings, customerId) =>
            {
                contact.Settings = settings;
                contact.CustomerId = customerId;
                return change(endpoint, contact);
            });
        }

        private T Office365MailContact<T>(int organizationId, ExchangeContactSettingPDto contact, Func<IOffice365Endpoint, T> read)
        {
            return Office365Tenant(organizationId, (endpoint, settings, customerId) =>
            {
                contact.Settings = settings;
                contact.CustomerId = customerId;
                return read(endpoint);
            });
        }

        #endregion
    }
}
