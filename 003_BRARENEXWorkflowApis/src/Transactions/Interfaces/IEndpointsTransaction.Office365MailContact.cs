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

        ExchGeneralPropertiesPDto GetOffice365MailContactGeneralSettings(int organizationId, ExchangeContactSettingPDto contact);

        void UpdateOffice365MailContactGeneralSettings(int organizationId, ExchangeContactSettingPDto contact, ExchGeneralPropertiesPDto properties);

        ExchAdvancePropertiesPDto GetOffice365MailContactAdvancedSettings(int organizationId, ExchangeContactSettingPDto contact);

        void UpdateOffice365MailContactAdvancedSettings(int organizationId, ExchangeContactSettingPDto contact, ExchAdvancePropertiesPDto properties);

        EmailAddressListPDto GetOffice365MailContactEmailAddresses(int organizationId, ExchangeContactSettingPDto contact);

        ExchangeRecipientListPDto GetOffice365MailContactSenders(int organizationId, ExchangeContactSettingPDto contact, System.Func<BRARENEX.Provisioning.Endpoints.Interfaces.IOffice365Endpoint, ExchangeContactSettingPDto, ExchangeRecipientListPDto> read);

        /// <summary>
        /// Adds, removes or makes primary (change) the contact's address contact.EmailAddress.
        /// </summary>
        void ChangeOffice365MailContactEmailAddress(int organizationId, ExchangeContactSettingPDto contact, System.Func<BRARENEX.Provisioning.Endpoints.Interfaces.IOffice365Endpoint, ExchangeContactSettingPDto, BRARENEX.Common.Provisioning.Dtos.StatusPDto> change);
    }
}
