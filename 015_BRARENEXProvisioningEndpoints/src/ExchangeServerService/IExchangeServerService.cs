namespace BRARENEX.Provisioning.Endpoints.ExchangeServerService
{
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Threading.Tasks;
    using BRARENEX.Common.Provisioning.Dtos;
    using BRARENEX.Common.Provisioning.Dtos.Exchange;

    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(ConfigurationName="ExchangeServerService.IExchangeServerService")]
    public interface IExchangeServerService
    {
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/DeleteContact", ReplyAction="http://tempuri.org/IExchangeServerService/DeleteContactResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteContact(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeContactSettingPDto contactInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/DeleteContact", ReplyAction="http://tempuri.org/IExchangeServerService/DeleteContactResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteContactAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeContactSettingPDto contactInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/DisableContact", ReplyAction="http://tempuri.org/IExchangeServerService/DisableContactResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DisableContact(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeContactSettingPDto contactInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/DisableContact", ReplyAction="http://tempuri.org/IExchangeServerService/DisableContactResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DisableContactAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeContactSettingPDto contactInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/EnableContact", ReplyAction="http://tempuri.org/IExchangeServerService/EnableContactResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto EnableContact(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeContactSettingPDto contactInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/EnableContact", ReplyAction="http://tempuri.org/IExchangeServerService/EnableContactResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> EnableContactAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeContactSettingPDto contactInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/UpdateContactAdvancedSettings", ReplyAction="http://tempuri.org/IExchangeServerService/UpdateContactAdvancedSettingsResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateContactAdvancedSettings(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeContactSettingPDto contactInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchAdvancePropertiesPDto oProperties);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/UpdateContactAdvancedSettings", ReplyAction="http://tempuri.org/IExchangeServerService/UpdateContactAdvancedSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateContactAdvancedSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeContactSettingPDto contactInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchAdvancePropertiesPDto oProperties);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetContactAdvancedSettings", ReplyAction="http://tempuri.org/IExchangeServerService/GetContactAdvancedSettingsResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchAdvancePropertiesPDto GetContactAdvancedSettings(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeContactSettingPDto contactInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetContactAdvancedSettings", ReplyAction="http://tempuri.org/IExchangeServerService/GetContactAdvancedSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchAdvancePropertiesPDto> GetContactAdvancedSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeContactSettingPDto contactInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/UpdateContactGeneralSettings", ReplyAction="http://tempuri.org/IExchangeServerService/UpdateContactGeneralSettingsResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateContactGeneralSettings(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeContactSettingPDto contactInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchGeneralPropertiesPDto oProperties);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/UpdateContactGeneralSettings", ReplyAction="http://tempuri.org/IExchangeServerService/UpdateContactGeneralSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateContactGeneralSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeContactSettingPDto contactInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchGeneralPropertiesPDto oProperties);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetContactGeneralSettings", ReplyAction="http://tempuri.org/IExchangeServerService/GetContactGeneralSettingsResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchGeneralPropertiesPDto GetContactGeneralSettings(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeContactSettingPDto contactInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetContactGeneralSettings", ReplyAction="http://tempuri.org/IExchangeServerService/GetContactGeneralSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchGeneralPropertiesPDto> GetContactGeneralSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeContactSettingPDto contactInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddContactAcceptedSenders", ReplyAction="http://tempuri.org/IExchangeServerService/AddContactAcceptedSendersResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddContactAcceptedSenders(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeContactSettingPDto contactInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto szSenders);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddContactAcceptedSenders", ReplyAction="http://tempuri.org/IExchangeServerService/AddContactAcceptedSendersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddContactAcceptedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeContactSettingPDto contactInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto szSenders);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemoveContactAcceptedSenders", ReplyAction="http://tempuri.org/IExchangeServerService/RemoveContactAcceptedSendersResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveContactAcceptedSenders(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeContactSettingPDto contactInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto szSenders);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemoveContactAcceptedSenders", ReplyAction="http://tempuri.org/IExchangeServerService/RemoveContactAcceptedSendersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveContactAcceptedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeContactSettingPDto contactInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto szSenders);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetMailContactAcceptedSenders", ReplyAction="http://tempuri.org/IExchangeServerService/GetMailContactAcceptedSendersResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto GetMailContactAcceptedSenders(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeContactSettingPDto contactInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetMailContactAcceptedSenders", ReplyAction="http://tempuri.org/IExchangeServerService/GetMailContactAcceptedSendersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto> GetMailContactAcceptedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeContactSettingPDto contactInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddContactRejectedSenders", ReplyAction="http://tempuri.org/IExchangeServerService/AddContactRejectedSendersResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddContactRejectedSenders(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeContactSettingPDto contactInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto szSenders);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddContactRejectedSenders", ReplyAction="http://tempuri.org/IExchangeServerService/AddContactRejectedSendersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddContactRejectedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeContactSettingPDto contactInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto szSenders);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemoveContactRejectedSenders", ReplyAction="http://tempuri.org/IExchangeServerService/RemoveContactRejectedSendersResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveContactRejectedSenders(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeContactSettingPDto contactInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto szSenders);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemoveContactRejectedSenders", ReplyAction="http://tempuri.org/IExchangeServerService/RemoveContactRejectedSendersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveContactRejectedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeContactSettingPDto contactInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto szSenders);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetMailContactRejectedSenders", ReplyAction="http://tempuri.org/IExchangeServerService/GetMailContactRejectedSendersResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto GetMailContactRejectedSenders(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeContactSettingPDto contactInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetMailContactRejectedSenders", ReplyAction="http://tempuri.org/IExchangeServerService/GetMailContactRejectedSendersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto> GetMailContactRejectedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeContactSettingPDto contactInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetContacts", ReplyAction="http://tempuri.org/IExchangeServerService/GetContactsResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeContactsListPDto GetContacts(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeContactSettingPDto contactInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetContacts", ReplyAction="http://tempuri.org/IExchangeServerService/GetContactsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeContactsListPDto> GetContactsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeContactSettingPDto contactInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetContactEmailAddresses", ReplyAction="http://tempuri.org/IExchangeServerService/GetContactEmailAddressesResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.EmailAddressListPDto GetContactEmailAddresses(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeContactSettingPDto contactInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetContactEmailAddresses", ReplyAction="http://tempuri.org/IExchangeServerService/GetContactEmailAddressesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.EmailAddressListPDto> GetContactEmailAddressesAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeContactSettingPDto contactInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddContactEmailAddress", ReplyAction="http://tempuri.org/IExchangeServerService/AddContactEmailAddressResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddContactEmailAddress(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeContactSettingPDto contactInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddContactEmailAddress", ReplyAction="http://tempuri.org/IExchangeServerService/AddContactEmailAddressResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddContactEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeContactSettingPDto contactInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemoveContactEmailAddress", ReplyAction="http://tempuri.org/IExchangeServerService/RemoveContactEmailAddressResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveContactEmailAddress(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeContactSettingPDto contactInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemoveContactEmailAddress", ReplyAction="http://tempuri.org/IExchangeServerService/RemoveContactEmailAddressResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveContactEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeContactSettingPDto contactInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/SetContactPrimaryEmailAddress", ReplyAction="http://tempuri.org/IExchangeServerService/SetContactPrimaryEmailAddressResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto SetContactPrimaryEmailAddress(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeContactSettingPDto contactInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/SetContactPrimaryEmailAddress", ReplyAction="http://tempuri.org/IExchangeServerService/SetContactPrimaryEmailAddressResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> SetContactPrimaryEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeContactSettingPDto contactInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/SetupOrganizationJournalRule", ReplyAction="http://tempuri.org/IExchangeServerService/SetupOrganizationJournalRuleResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.MailboxStatusPDto SetupOrganizationJournalRule(BRARENEX.Common.Provisioning.Dtos.Exchange.JournalRulePDto journalRulePDto);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/SetupOrganizationJournalRule", ReplyAction="http://tempuri.org/IExchangeServerService/SetupOrganizationJournalRuleResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.MailboxStatusPDto> SetupOrganizationJournalRuleAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.JournalRulePDto journalRulePDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemoveOrganizationJournalRule", ReplyAction="http://tempuri.org/IExchangeServerService/RemoveOrganizationJournalRuleResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveOrganizationJournalRule(BRARENEX.Common.Provisioning.Dtos.Exchange.JournalRulePDto journalRulePDto);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemoveOrganizationJournalRule", ReplyAction="http://tempuri.org/IExchangeServerService/RemoveOrganizationJournalRuleResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveOrganizationJournalRuleAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.JournalRulePDto journalRulePDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/UpdateOrganizationJournalRule", ReplyAction="http://tempuri.org/IExchangeServerService/UpdateOrganizationJournalRuleResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateOrganizationJournalRule(BRARENEX.Common.Provisioning.Dtos.Exchange.JournalRulePDto journalRulePDto);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/UpdateOrganizationJournalRule", ReplyAction="http://tempuri.org/IExchangeServerService/UpdateOrganizationJournalRuleResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateOrganizationJournalRuleAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.JournalRulePDto journalRulePDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetOrganizationJournalRule", ReplyAction="http://tempuri.org/IExchangeServerService/GetOrganizationJournalRuleResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.JournalRulePDto GetOrganizationJournalRule(BRARENEX.Common.Provisioning.Dtos.Exchange.JournalRulePDto journalRulePDto);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetOrganizationJournalRule", ReplyAction="http://tempuri.org/IExchangeServerService/GetOrganizationJournalRuleResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.JournalRulePDto> GetOrganizationJournalRuleAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.JournalRulePDto journalRulePDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddOrganizationDisclaimer", ReplyAction="http://tempuri.org/IExchangeServerService/AddOrganizationDisclaimerResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddOrganizationDisclaimer(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailDisclaimerPDto mailDisclaimerPDto);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddOrganizationDisclaimer", ReplyAction="http://tempuri.org/IExchangeServerService/AddOrganizationDisclaimerResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddOrganizationDisclaimerAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailDisclaimerPDto mailDisclaimerPDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemoveOrganizationDisclaimer", ReplyAction="http://tempuri.org/IExchangeServerService/RemoveOrganizationDisclaimerResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveOrganizationDisclaimer(BRARENEX.Common.Provisioning.Dtos.Exchange.OrganizationPDto orgPdto);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemoveOrganizationDisclaimer", ReplyAction="http://tempuri.org/IExchangeServerService/RemoveOrganizationDisclaimerResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveOrganizationDisclaimerAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.OrganizationPDto orgPdto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/UpdateOrganizationDisclaimer", ReplyAction="http://tempuri.org/IExchangeServerService/UpdateOrganizationDisclaimerResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateOrganizationDisclaimer(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailDisclaimerPDto mailDisclaimerPDto);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/UpdateOrganizationDisclaimer", ReplyAction="http://tempuri.org/IExchangeServerService/UpdateOrganizationDisclaimerResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateOrganizationDisclaimerAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailDisclaimerPDto mailDisclaimerPDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetOrganizationDisclaimer", ReplyAction="http://tempuri.org/IExchangeServerService/GetOrganizationDisclaimerResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailDisclaimerListPDto GetOrganizationDisclaimer(BRARENEX.Common.Provisioning.Dtos.Exchange.OrganizationPDto orgPdto);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetOrganizationDisclaimer", ReplyAction="http://tempuri.org/IExchangeServerService/GetOrganizationDisclaimerResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailDisclaimerListPDto> GetOrganizationDisclaimerAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.OrganizationPDto orgPdto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/EnableDisableOrganizationDisclaimer", ReplyAction="http://tempuri.org/IExchangeServerService/EnableDisableOrganizationDisclaimerResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto EnableDisableOrganizationDisclaimer(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailDisclaimerPDto mailDisclaimerPDto);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/EnableDisableOrganizationDisclaimer", ReplyAction="http://tempuri.org/IExchangeServerService/EnableDisableOrganizationDisclaimerResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> EnableDisableOrganizationDisclaimerAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailDisclaimerPDto mailDisclaimerPDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddOrganizationBlockedDomainsRule", ReplyAction="http://tempuri.org/IExchangeServerService/AddOrganizationBlockedDomainsRuleResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddOrganizationBlockedDomainsRule(BRARENEX.Common.Provisioning.Dtos.Exchange.BlockedDomainsRulePDto blockedDomainsRulePDto);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddOrganizationBlockedDomainsRule", ReplyAction="http://tempuri.org/IExchangeServerService/AddOrganizationBlockedDomainsRuleResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddOrganizationBlockedDomainsRuleAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.BlockedDomainsRulePDto blockedDomainsRulePDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemoveOrganizationBlockedDomainsRule", ReplyAction="http://tempuri.org/IExchangeServerService/RemoveOrganizationBlockedDomainsRuleResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveOrganizationBlockedDomainsRule(BRARENEX.Common.Provisioning.Dtos.Exchange.BlockedDomainsRulePDto blockedDomainsRulePDto);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemoveOrganizationBlockedDomainsRule", ReplyAction="http://tempuri.org/IExchangeServerService/RemoveOrganizationBlockedDomainsRuleResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveOrganizationBlockedDomainsRuleAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.BlockedDomainsRulePDto blockedDomainsRulePDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/UpdateOrganizationBlockedDomainsRule", ReplyAction="http://tempuri.org/IExchangeServerService/UpdateOrganizationBlockedDomainsRuleResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateOrganizationBlockedDomainsRule(BRARENEX.Common.Provisioning.Dtos.Exchange.BlockedDomainsRulePDto blockedDomainsRulePDto);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/UpdateOrganizationBlockedDomainsRule", ReplyAction="http://tempuri.org/IExchangeServerService/UpdateOrganizationBlockedDomainsRuleResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateOrganizationBlockedDomainsRuleAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.BlockedDomainsRulePDto blockedDomainsRulePDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetOrganizationBlockedDomainsRule", ReplyAction="http://tempuri.org/IExchangeServerService/GetOrganizationBlockedDomainsRuleResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.BlockedDomainsRulePDto GetOrganizationBlockedDomainsRule(BRARENEX.Common.Provisioning.Dtos.Exchange.BlockedDomainsRulePDto blockedDomainsRulePDto);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetOrganizationBlockedDomainsRule", ReplyAction="http://tempuri.org/IExchangeServerService/GetOrganizationBlockedDomainsRuleResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.BlockedDomainsRulePDto> GetOrganizationBlockedDomainsRuleAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.BlockedDomainsRulePDto blockedDomainsRulePDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/EnableDisableOrganizationBlockedDomainsRule", ReplyAction="http://tempuri.org/IExchangeServerService/EnableDisableOrganizationBlockedDomainsRuleResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto EnableDisableOrganizationBlockedDomainsRule(BRARENEX.Common.Provisioning.Dtos.Exchange.BlockedDomainsRulePDto blockedDomainsRulePDto);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/EnableDisableOrganizationBlockedDomainsRule", ReplyAction="http://tempuri.org/IExchangeServerService/EnableDisableOrganizationBlockedDomainsRuleResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> EnableDisableOrganizationBlockedDomainsRuleAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.BlockedDomainsRulePDto blockedDomainsRulePDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/CreatePublicFolder", ReplyAction="http://tempuri.org/IExchangeServerService/CreatePublicFolderResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CreatePublicFolder(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/CreatePublicFolder", ReplyAction="http://tempuri.org/IExchangeServerService/CreatePublicFolderResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreatePublicFolderAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/CreatePublicFolderEx", ReplyAction="http://tempuri.org/IExchangeServerService/CreatePublicFolderExResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CreatePublicFolderEx(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/CreatePublicFolderEx", ReplyAction="http://tempuri.org/IExchangeServerService/CreatePublicFolderExResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreatePublicFolderExAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/DeletePublicFolder", ReplyAction="http://tempuri.org/IExchangeServerService/DeletePublicFolderResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeletePublicFolder(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/DeletePublicFolder", ReplyAction="http://tempuri.org/IExchangeServerService/DeletePublicFolderResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeletePublicFolderAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddPublicFolderClientPermission", ReplyAction="http://tempuri.org/IExchangeServerService/AddPublicFolderClientPermissionResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddPublicFolderClientPermission(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddPublicFolderClientPermission", ReplyAction="http://tempuri.org/IExchangeServerService/AddPublicFolderClientPermissionResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddPublicFolderClientPermissionAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemovePublicFolderClientPermission", ReplyAction="http://tempuri.org/IExchangeServerService/RemovePublicFolderClientPermissionResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemovePublicFolderClientPermission(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemovePublicFolderClientPermission", ReplyAction="http://tempuri.org/IExchangeServerService/RemovePublicFolderClientPermissionResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemovePublicFolderClientPermissionAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/UpdatePublicFolderClientPermission", ReplyAction="http://tempuri.org/IExchangeServerService/UpdatePublicFolderClientPermissionResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdatePublicFolderClientPermission(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/UpdatePublicFolderClientPermission", ReplyAction="http://tempuri.org/IExchangeServerService/UpdatePublicFolderClientPermissionResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdatePublicFolderClientPermissionAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetPublicFolderClientPermission", ReplyAction="http://tempuri.org/IExchangeServerService/GetPublicFolderClientPermissionResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFUsersListPDto GetPublicFolderClientPermission(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetPublicFolderClientPermission", ReplyAction="http://tempuri.org/IExchangeServerService/GetPublicFolderClientPermissionResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFUsersListPDto> GetPublicFolderClientPermissionAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/MailEnablePublicFolder", ReplyAction="http://tempuri.org/IExchangeServerService/MailEnablePublicFolderResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto MailEnablePublicFolder(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/MailEnablePublicFolder", ReplyAction="http://tempuri.org/IExchangeServerService/MailEnablePublicFolderResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> MailEnablePublicFolderAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/MailDisablePublicFolder", ReplyAction="http://tempuri.org/IExchangeServerService/MailDisablePublicFolderResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto MailDisablePublicFolder(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/MailDisablePublicFolder", ReplyAction="http://tempuri.org/IExchangeServerService/MailDisablePublicFolderResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> MailDisablePublicFolderAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetPFEmailAddress", ReplyAction="http://tempuri.org/IExchangeServerService/GetPFEmailAddressResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.EmailAddressPDto GetPFEmailAddress(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetPFEmailAddress", ReplyAction="http://tempuri.org/IExchangeServerService/GetPFEmailAddressResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.EmailAddressPDto> GetPFEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetPFType", ReplyAction="http://tempuri.org/IExchangeServerService/GetPFTypeResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePublicFolderPDto GetPFType(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetPFType", ReplyAction="http://tempuri.org/IExchangeServerService/GetPFTypeResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePublicFolderPDto> GetPFTypeAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetPublicFoldersQuota", ReplyAction="http://tempuri.org/IExchangeServerService/GetPublicFoldersQuotaResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePublicFoldersListPDto GetPublicFoldersQuota(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetPublicFoldersQuota", ReplyAction="http://tempuri.org/IExchangeServerService/GetPublicFoldersQuotaResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePublicFoldersListPDto> GetPublicFoldersQuotaAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/UpdatePublicFolderSettings", ReplyAction="http://tempuri.org/IExchangeServerService/UpdatePublicFolderSettingsResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdatePublicFolderSettings(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchAdvancePropertiesPDto oProperties);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/UpdatePublicFolderSettings", ReplyAction="http://tempuri.org/IExchangeServerService/UpdatePublicFolderSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdatePublicFolderSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchAdvancePropertiesPDto oProperties);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetPublicFolderSettings", ReplyAction="http://tempuri.org/IExchangeServerService/GetPublicFolderSettingsResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchAdvancePropertiesPDto GetPublicFolderSettings(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetPublicFolderSettings", ReplyAction="http://tempuri.org/IExchangeServerService/GetPublicFolderSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchAdvancePropertiesPDto> GetPublicFolderSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/UpdatePublicFolderMailSettings", ReplyAction="http://tempuri.org/IExchangeServerService/UpdatePublicFolderMailSettingsResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdatePublicFolderMailSettings(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchAdvancePropertiesPDto oProperties);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/UpdatePublicFolderMailSettings", ReplyAction="http://tempuri.org/IExchangeServerService/UpdatePublicFolderMailSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdatePublicFolderMailSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchAdvancePropertiesPDto oProperties);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetPublicFolderMailSettings", ReplyAction="http://tempuri.org/IExchangeServerService/GetPublicFolderMailSettingsResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchAdvancePropertiesPDto GetPublicFolderMailSettings(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetPublicFolderMailSettings", ReplyAction="http://tempuri.org/IExchangeServerService/GetPublicFolderMailSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchAdvancePropertiesPDto> GetPublicFolderMailSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetPublicFolderEmailAddresses", ReplyAction="http://tempuri.org/IExchangeServerService/GetPublicFolderEmailAddressesResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.EmailAddressListPDto GetPublicFolderEmailAddresses(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetPublicFolderEmailAddresses", ReplyAction="http://tempuri.org/IExchangeServerService/GetPublicFolderEmailAddressesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.EmailAddressListPDto> GetPublicFolderEmailAddressesAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddPublicFolderEmailAddress", ReplyAction="http://tempuri.org/IExchangeServerService/AddPublicFolderEmailAddressResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddPublicFolderEmailAddress(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddPublicFolderEmailAddress", ReplyAction="http://tempuri.org/IExchangeServerService/AddPublicFolderEmailAddressResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddPublicFolderEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/DeletePublicFolderEmailAddress", ReplyAction="http://tempuri.org/IExchangeServerService/DeletePublicFolderEmailAddressResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeletePublicFolderEmailAddress(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/DeletePublicFolderEmailAddress", ReplyAction="http://tempuri.org/IExchangeServerService/DeletePublicFolderEmailAddressResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeletePublicFolderEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/SetPublicFolderPrimaryEmailAddress", ReplyAction="http://tempuri.org/IExchangeServerService/SetPublicFolderPrimaryEmailAddressResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto SetPublicFolderPrimaryEmailAddress(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/SetPublicFolderPrimaryEmailAddress", ReplyAction="http://tempuri.org/IExchangeServerService/SetPublicFolderPrimaryEmailAddressResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> SetPublicFolderPrimaryEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetPublicFolderAcceptedSenders", ReplyAction="http://tempuri.org/IExchangeServerService/GetPublicFolderAcceptedSendersResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto GetPublicFolderAcceptedSenders(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetPublicFolderAcceptedSenders", ReplyAction="http://tempuri.org/IExchangeServerService/GetPublicFolderAcceptedSendersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto> GetPublicFolderAcceptedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddPublicFolderAcceptedSenders", ReplyAction="http://tempuri.org/IExchangeServerService/AddPublicFolderAcceptedSendersResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddPublicFolderAcceptedSenders(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddPublicFolderAcceptedSenders", ReplyAction="http://tempuri.org/IExchangeServerService/AddPublicFolderAcceptedSendersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddPublicFolderAcceptedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemovePublicFolderAcceptedSenders", ReplyAction="http://tempuri.org/IExchangeServerService/RemovePublicFolderAcceptedSendersResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemovePublicFolderAcceptedSenders(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemovePublicFolderAcceptedSenders", ReplyAction="http://tempuri.org/IExchangeServerService/RemovePublicFolderAcceptedSendersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemovePublicFolderAcceptedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetPublicFolderRejectedSenders", ReplyAction="http://tempuri.org/IExchangeServerService/GetPublicFolderRejectedSendersResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto GetPublicFolderRejectedSenders(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetPublicFolderRejectedSenders", ReplyAction="http://tempuri.org/IExchangeServerService/GetPublicFolderRejectedSendersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto> GetPublicFolderRejectedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddPublicFolderRejectedSenders", ReplyAction="http://tempuri.org/IExchangeServerService/AddPublicFolderRejectedSendersResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddPublicFolderRejectedSenders(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddPublicFolderRejectedSenders", ReplyAction="http://tempuri.org/IExchangeServerService/AddPublicFolderRejectedSendersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddPublicFolderRejectedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemovePublicFolderRejectedSenders", ReplyAction="http://tempuri.org/IExchangeServerService/RemovePublicFolderRejectedSendersResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemovePublicFolderRejectedSenders(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemovePublicFolderRejectedSenders", ReplyAction="http://tempuri.org/IExchangeServerService/RemovePublicFolderRejectedSendersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemovePublicFolderRejectedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetPublicFolderForwardingAddresses", ReplyAction="http://tempuri.org/IExchangeServerService/GetPublicFolderForwardingAddressesResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.PfForwardingListPDto GetPublicFolderForwardingAddresses(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetPublicFolderForwardingAddresses", ReplyAction="http://tempuri.org/IExchangeServerService/GetPublicFolderForwardingAddressesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.PfForwardingListPDto> GetPublicFolderForwardingAddressesAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/UpdatePublicFolderForwardingAddresses", ReplyAction="http://tempuri.org/IExchangeServerService/UpdatePublicFolderForwardingAddressesResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdatePublicFolderForwardingAddresses(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxForwardingPDto forwardingInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/UpdatePublicFolderForwardingAddresses", ReplyAction="http://tempuri.org/IExchangeServerService/UpdatePublicFolderForwardingAddressesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdatePublicFolderForwardingAddressesAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxForwardingPDto forwardingInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/CreatePublicFolderMailbox", ReplyAction="http://tempuri.org/IExchangeServerService/CreatePublicFolderMailboxResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CreatePublicFolderMailbox(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo, bool bIsExcludedFromServingHierarchy);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/CreatePublicFolderMailbox", ReplyAction="http://tempuri.org/IExchangeServerService/CreatePublicFolderMailboxResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreatePublicFolderMailboxAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo, bool bIsExcludedFromServingHierarchy);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/DeletePublicFolderMailbox", ReplyAction="http://tempuri.org/IExchangeServerService/DeletePublicFolderMailboxResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeletePublicFolderMailbox(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/DeletePublicFolderMailbox", ReplyAction="http://tempuri.org/IExchangeServerService/DeletePublicFolderMailboxResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeletePublicFolderMailboxAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetPFMailboxSettings", ReplyAction="http://tempuri.org/IExchangeServerService/GetPFMailboxSettingsResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchAdvancePropertiesPDto GetPFMailboxSettings(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetPFMailboxSettings", ReplyAction="http://tempuri.org/IExchangeServerService/GetPFMailboxSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchAdvancePropertiesPDto> GetPFMailboxSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/UpdatePFMailboxSettings", ReplyAction="http://tempuri.org/IExchangeServerService/UpdatePFMailboxSettingsResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdatePFMailboxSettings(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchAdvancePropertiesPDto oProperties);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/UpdatePFMailboxSettings", ReplyAction="http://tempuri.org/IExchangeServerService/UpdatePFMailboxSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdatePFMailboxSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchAdvancePropertiesPDto oProperties);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetPublicFolderMailboxes", ReplyAction="http://tempuri.org/IExchangeServerService/GetPublicFolderMailboxesResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto GetPublicFolderMailboxes(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetPublicFolderMailboxes", ReplyAction="http://tempuri.org/IExchangeServerService/GetPublicFolderMailboxesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto> GetPublicFolderMailboxesAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetPublicFolderMailboxesEx", ReplyAction="http://tempuri.org/IExchangeServerService/GetPublicFolderMailboxesExResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto GetPublicFolderMailboxesEx(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetPublicFolderMailboxesEx", ReplyAction="http://tempuri.org/IExchangeServerService/GetPublicFolderMailboxesExResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto> GetPublicFolderMailboxesExAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/CreateResourceMailbox", ReplyAction="http://tempuri.org/IExchangeServerService/CreateResourceMailboxResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.MailboxStatusPDto CreateResourceMailbox(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mbxSettingsPDto);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/CreateResourceMailbox", ReplyAction="http://tempuri.org/IExchangeServerService/CreateResourceMailboxResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.MailboxStatusPDto> CreateResourceMailboxAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mbxSettingsPDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/CheckPublicFolderExists", ReplyAction="http://tempuri.org/IExchangeServerService/CheckPublicFolderExistsResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CheckPublicFolderExists(BRARENEX.Common.Provisioning.Dtos.Exchange.OrganizationalUnitPDto orgUnitPDto);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/CheckPublicFolderExists", ReplyAction="http://tempuri.org/IExchangeServerService/CheckPublicFolderExistsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CheckPublicFolderExistsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.OrganizationalUnitPDto orgUnitPDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetResourceMailboxList", ReplyAction="http://tempuri.org/IExchangeServerService/GetResourceMailboxListResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ResourceMailboxListPDto GetResourceMailboxList(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeOrganizationPDto exgOrgPDto);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetResourceMailboxList", ReplyAction="http://tempuri.org/IExchangeServerService/GetResourceMailboxListResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ResourceMailboxListPDto> GetResourceMailboxListAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeOrganizationPDto exgOrgPDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddDelegatesForResourceMailbox", ReplyAction="http://tempuri.org/IExchangeServerService/AddDelegatesForResourceMailboxResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddDelegatesForResourceMailbox(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddDelegatesForResourceMailbox", ReplyAction="http://tempuri.org/IExchangeServerService/AddDelegatesForResourceMailboxResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddDelegatesForResourceMailboxAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetDelegatesForResourceMailbox", ReplyAction="http://tempuri.org/IExchangeServerService/GetDelegatesForResourceMailboxResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ResourceDelegateListPDto GetDelegatesForResourceMailbox(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetDelegatesForResourceMailbox", ReplyAction="http://tempuri.org/IExchangeServerService/GetDelegatesForResourceMailboxResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ResourceDelegateListPDto> GetDelegatesForResourceMailboxAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemoveDelegatesForResourceMailbox", ReplyAction="http://tempuri.org/IExchangeServerService/RemoveDelegatesForResourceMailboxResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveDelegatesForResourceMailbox(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemoveDelegatesForResourceMailbox", ReplyAction="http://tempuri.org/IExchangeServerService/RemoveDelegatesForResourceMailboxResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveDelegatesForResourceMailboxAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddResourceMailboxBookInPolicyRequest", ReplyAction="http://tempuri.org/IExchangeServerService/AddResourceMailboxBookInPolicyRequestResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddResourceMailboxBookInPolicyRequest(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddResourceMailboxBookInPolicyRequest", ReplyAction="http://tempuri.org/IExchangeServerService/AddResourceMailboxBookInPolicyRequestResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddResourceMailboxBookInPolicyRequestAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetResourceMailboxBookInPolicyUsers", ReplyAction="http://tempuri.org/IExchangeServerService/GetResourceMailboxBookInPolicyUsersResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.PolicyUserListPDto GetResourceMailboxBookInPolicyUsers(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mbxSettingsPDto);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetResourceMailboxBookInPolicyUsers", ReplyAction="http://tempuri.org/IExchangeServerService/GetResourceMailboxBookInPolicyUsersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.PolicyUserListPDto> GetResourceMailboxBookInPolicyUsersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mbxSettingsPDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemoveResourceMailboxBookInPolicyUsers", ReplyAction="http://tempuri.org/IExchangeServerService/RemoveResourceMailboxBookInPolicyUsersResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveResourceMailboxBookInPolicyUsers(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemoveResourceMailboxBookInPolicyUsers", ReplyAction="http://tempuri.org/IExchangeServerService/RemoveResourceMailboxBookInPolicyUsersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveResourceMailboxBookInPolicyUsersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddResourceMailboxRequestInPolicyUsers", ReplyAction="http://tempuri.org/IExchangeServerService/AddResourceMailboxRequestInPolicyUsersResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddResourceMailboxRequestInPolicyUsers(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddResourceMailboxRequestInPolicyUsers", ReplyAction="http://tempuri.org/IExchangeServerService/AddResourceMailboxRequestInPolicyUsersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddResourceMailboxRequestInPolicyUsersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetResourceMailboxRequestInPolicyUsers", ReplyAction="http://tempuri.org/IExchangeServerService/GetResourceMailboxRequestInPolicyUsersResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.PolicyUserListPDto GetResourceMailboxRequestInPolicyUsers(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mbxSettingsPDto);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetResourceMailboxRequestInPolicyUsers", ReplyAction="http://tempuri.org/IExchangeServerService/GetResourceMailboxRequestInPolicyUsersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.PolicyUserListPDto> GetResourceMailboxRequestInPolicyUsersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mbxSettingsPDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemoveResourceMailboxRequestInPolicyUsers", ReplyAction="http://tempuri.org/IExchangeServerService/RemoveResourceMailboxRequestInPolicyUsersResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveResourceMailboxRequestInPolicyUsers(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemoveResourceMailboxRequestInPolicyUsers", ReplyAction="http://tempuri.org/IExchangeServerService/RemoveResourceMailboxRequestInPolicyUsersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveResourceMailboxRequestInPolicyUsersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/CheckConnectivity", ReplyAction="http://tempuri.org/IExchangeServerService/CheckConnectivityResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CheckConnectivity(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeSettingsPDto exchangeSettingsPDto);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/CheckConnectivity", ReplyAction="http://tempuri.org/IExchangeServerService/CheckConnectivityResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CheckConnectivityAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeSettingsPDto exchangeSettingsPDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetDomainControllers", ReplyAction="http://tempuri.org/IExchangeServerService/GetDomainControllersResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.DomainControllerListPDto GetDomainControllers(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeSettingsPDto exchangeSettingsPDto);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetDomainControllers", ReplyAction="http://tempuri.org/IExchangeServerService/GetDomainControllersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.DomainControllerListPDto> GetDomainControllersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeSettingsPDto exchangeSettingsPDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetClientAccessServers", ReplyAction="http://tempuri.org/IExchangeServerService/GetClientAccessServersResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeServerListPDto GetClientAccessServers(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeSettingsPDto exchangeSettingsPDto);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetClientAccessServers", ReplyAction="http://tempuri.org/IExchangeServerService/GetClientAccessServersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeServerListPDto> GetClientAccessServersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeSettingsPDto exchangeSettingsPDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetExchangeServers", ReplyAction="http://tempuri.org/IExchangeServerService/GetExchangeServersResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeServerListPDto GetExchangeServers(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeSettingsPDto exchangeSettingsPDto);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetExchangeServers", ReplyAction="http://tempuri.org/IExchangeServerService/GetExchangeServersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeServerListPDto> GetExchangeServersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeSettingsPDto exchangeSettingsPDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetMailboxServers", ReplyAction="http://tempuri.org/IExchangeServerService/GetMailboxServersResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeServerListPDto GetMailboxServers(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeSettingsPDto exchangeSettingsPDto);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetMailboxServers", ReplyAction="http://tempuri.org/IExchangeServerService/GetMailboxServersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeServerListPDto> GetMailboxServersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeSettingsPDto exchangeSettingsPDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetPublicFolderServers", ReplyAction="http://tempuri.org/IExchangeServerService/GetPublicFolderServersResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeServerListPDto GetPublicFolderServers(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeSettingsPDto exchangeSettingsPDto);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetPublicFolderServers", ReplyAction="http://tempuri.org/IExchangeServerService/GetPublicFolderServersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeServerListPDto> GetPublicFolderServersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeSettingsPDto exchangeSettingsPDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/CreateVirtualOrganization", ReplyAction="http://tempuri.org/IExchangeServerService/CreateVirtualOrganizationResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateVirtualOrganization(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeOrganizationPDto orgInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/CreateVirtualOrganization", ReplyAction="http://tempuri.org/IExchangeServerService/CreateVirtualOrganizationResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateVirtualOrganizationAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeOrganizationPDto orgInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/DeleteVirtualOrganization", ReplyAction="http://tempuri.org/IExchangeServerService/DeleteVirtualOrganizationResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteVirtualOrganization(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeOrganizationPDto orgInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/DeleteVirtualOrganization", ReplyAction="http://tempuri.org/IExchangeServerService/DeleteVirtualOrganizationResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteVirtualOrganizationAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeOrganizationPDto orgInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/CheckVirtualOrganizationExists", ReplyAction="http://tempuri.org/IExchangeServerService/CheckVirtualOrganizationExistsResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CheckVirtualOrganizationExists(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeOrganizationPDto orgInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/CheckVirtualOrganizationExists", ReplyAction="http://tempuri.org/IExchangeServerService/CheckVirtualOrganizationExistsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CheckVirtualOrganizationExistsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeOrganizationPDto orgInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/CheckMailDomainExists", ReplyAction="http://tempuri.org/IExchangeServerService/CheckMailDomainExistsResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CheckMailDomainExists(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailDomainPDto domainInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/CheckMailDomainExists", ReplyAction="http://tempuri.org/IExchangeServerService/CheckMailDomainExistsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CheckMailDomainExistsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailDomainPDto domainInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddOrganizationMailDomain", ReplyAction="http://tempuri.org/IExchangeServerService/AddOrganizationMailDomainResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddOrganizationMailDomain(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailDomainPDto domainInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddOrganizationMailDomain", ReplyAction="http://tempuri.org/IExchangeServerService/AddOrganizationMailDomainResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddOrganizationMailDomainAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailDomainPDto domainInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/ImportOrganizationMailDomain", ReplyAction="http://tempuri.org/IExchangeServerService/ImportOrganizationMailDomainResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto ImportOrganizationMailDomain(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailDomainPDto domainInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/ImportOrganizationMailDomain", ReplyAction="http://tempuri.org/IExchangeServerService/ImportOrganizationMailDomainResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> ImportOrganizationMailDomainAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailDomainPDto domainInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/DeleteOrganizationMailDomain", ReplyAction="http://tempuri.org/IExchangeServerService/DeleteOrganizationMailDomainResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteOrganizationMailDomain(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailDomainPDto domainInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/DeleteOrganizationMailDomain", ReplyAction="http://tempuri.org/IExchangeServerService/DeleteOrganizationMailDomainResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteOrganizationMailDomainAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailDomainPDto domainInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/DeleteMailDomainRecipients", ReplyAction="http://tempuri.org/IExchangeServerService/DeleteMailDomainRecipientsResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteMailDomainRecipients(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailDomainPDto domainInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/DeleteMailDomainRecipients", ReplyAction="http://tempuri.org/IExchangeServerService/DeleteMailDomainRecipientsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteMailDomainRecipientsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailDomainPDto domainInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/UpdateMailDomainType", ReplyAction="http://tempuri.org/IExchangeServerService/UpdateMailDomainTypeResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateMailDomainType(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailDomainPDto domainInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/UpdateMailDomainType", ReplyAction="http://tempuri.org/IExchangeServerService/UpdateMailDomainTypeResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateMailDomainTypeAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailDomainPDto domainInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetAllActiveSyncPoliciesSettings", ReplyAction="http://tempuri.org/IExchangeServerService/GetAllActiveSyncPoliciesSettingsResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ActiveSyncPolicyListPDto GetAllActiveSyncPoliciesSettings(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeSettingsPDto exchangeSettingsPDto);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetAllActiveSyncPoliciesSettings", ReplyAction="http://tempuri.org/IExchangeServerService/GetAllActiveSyncPoliciesSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ActiveSyncPolicyListPDto> GetAllActiveSyncPoliciesSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeSettingsPDto exchangeSettingsPDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/UpdateUserActiveSyncSettings", ReplyAction="http://tempuri.org/IExchangeServerService/UpdateUserActiveSyncSettingsResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateUserActiveSyncSettings(BRARENEX.Common.Provisioning.Dtos.Exchange.MailboxActiveSyncSettingsPDto asSettingsPDto);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/UpdateUserActiveSyncSettings", ReplyAction="http://tempuri.org/IExchangeServerService/UpdateUserActiveSyncSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateUserActiveSyncSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.MailboxActiveSyncSettingsPDto asSettingsPDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetUserActiveSyncSettings", ReplyAction="http://tempuri.org/IExchangeServerService/GetUserActiveSyncSettingsResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.MailboxActiveSyncSettingsListPDto GetUserActiveSyncSettings(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mbxSettingsPDto);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetUserActiveSyncSettings", ReplyAction="http://tempuri.org/IExchangeServerService/GetUserActiveSyncSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.MailboxActiveSyncSettingsListPDto> GetUserActiveSyncSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mbxSettingsPDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/InvokeExchangeCommand", ReplyAction="http://tempuri.org/IExchangeServerService/InvokeExchangeCommandResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeCommandResultPDto InvokeExchangeCommand(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeCommandPDto command);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetMailboxDatabases", ReplyAction="http://tempuri.org/IExchangeServerService/GetMailboxDatabasesResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeDatabaseListPDto GetMailboxDatabases(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeSettingsPDto exchangeSettingsPDto);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetMailboxDatabases", ReplyAction="http://tempuri.org/IExchangeServerService/GetMailboxDatabasesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeDatabaseListPDto> GetMailboxDatabasesAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeSettingsPDto exchangeSettingsPDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/CreateUser", ReplyAction="http://tempuri.org/IExchangeServerService/CreateUserResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.MailboxStatusPDto CreateUser(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/CreateUser", ReplyAction="http://tempuri.org/IExchangeServerService/CreateUserResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.MailboxStatusPDto> CreateUserAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/DeleteUser", ReplyAction="http://tempuri.org/IExchangeServerService/DeleteUserResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteUser(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/DeleteUser", ReplyAction="http://tempuri.org/IExchangeServerService/DeleteUserResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteUserAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetUserGeneralSettings", ReplyAction="http://tempuri.org/IExchangeServerService/GetUserGeneralSettingsResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchGeneralPropertiesPDto GetUserGeneralSettings(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetUserGeneralSettings", ReplyAction="http://tempuri.org/IExchangeServerService/GetUserGeneralSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchGeneralPropertiesPDto> GetUserGeneralSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/UpdateUserGeneralSettings", ReplyAction="http://tempuri.org/IExchangeServerService/UpdateUserGeneralSettingsResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateUserGeneralSettings(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchGeneralPropertiesPDto oProperties);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/UpdateUserGeneralSettings", ReplyAction="http://tempuri.org/IExchangeServerService/UpdateUserGeneralSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateUserGeneralSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchGeneralPropertiesPDto oProperties);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetUserAdvSettings", ReplyAction="http://tempuri.org/IExchangeServerService/GetUserAdvSettingsResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchAdvancePropertiesPDto GetUserAdvSettings(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetUserAdvSettings", ReplyAction="http://tempuri.org/IExchangeServerService/GetUserAdvSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchAdvancePropertiesPDto> GetUserAdvSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/UpdateUserAdvSettings", ReplyAction="http://tempuri.org/IExchangeServerService/UpdateUserAdvSettingsResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateUserAdvSettings(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchAdvancePropertiesPDto oProperties);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/UpdateUserAdvSettings", ReplyAction="http://tempuri.org/IExchangeServerService/UpdateUserAdvSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateUserAdvSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchAdvancePropertiesPDto oProperties);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/CreateArchiveMailbox", ReplyAction="http://tempuri.org/IExchangeServerService/CreateArchiveMailboxResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateArchiveMailbox(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/CreateArchiveMailbox", ReplyAction="http://tempuri.org/IExchangeServerService/CreateArchiveMailboxResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateArchiveMailboxAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/UpdateArchiveMailbox", ReplyAction="http://tempuri.org/IExchangeServerService/UpdateArchiveMailboxResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateArchiveMailbox(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, bool isEnabled);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/UpdateArchiveMailbox", ReplyAction="http://tempuri.org/IExchangeServerService/UpdateArchiveMailboxResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateArchiveMailboxAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, bool isEnabled);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetArchiveMailboxSetting", ReplyAction="http://tempuri.org/IExchangeServerService/GetArchiveMailboxSettingResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeArchiveMailboxListPDto GetArchiveMailboxSetting(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetArchiveMailboxSetting", ReplyAction="http://tempuri.org/IExchangeServerService/GetArchiveMailboxSettingResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeArchiveMailboxListPDto> GetArchiveMailboxSettingAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/UpdateArchiveMailboxQuota", ReplyAction="http://tempuri.org/IExchangeServerService/UpdateArchiveMailboxQuotaResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateArchiveMailboxQuota(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeArchiveMailboxPDto mailboxInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/UpdateArchiveMailboxQuota", ReplyAction="http://tempuri.org/IExchangeServerService/UpdateArchiveMailboxQuotaResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateArchiveMailboxQuotaAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeArchiveMailboxPDto mailboxInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/DisableMailbox", ReplyAction="http://tempuri.org/IExchangeServerService/DisableMailboxResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxDetailsPDto DisableMailbox(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/DisableMailbox", ReplyAction="http://tempuri.org/IExchangeServerService/DisableMailboxResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxDetailsPDto> DisableMailboxAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/EnableMailbox", ReplyAction="http://tempuri.org/IExchangeServerService/EnableMailboxResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto EnableMailbox(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/EnableMailbox", ReplyAction="http://tempuri.org/IExchangeServerService/EnableMailboxResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> EnableMailboxAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetDisabledMailboxDetails", ReplyAction="http://tempuri.org/IExchangeServerService/GetDisabledMailboxDetailsResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxDetailsPDto GetDisabledMailboxDetails(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetDisabledMailboxDetails", ReplyAction="http://tempuri.org/IExchangeServerService/GetDisabledMailboxDetailsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxDetailsPDto> GetDisabledMailboxDetailsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetUserEmailAddresses", ReplyAction="http://tempuri.org/IExchangeServerService/GetUserEmailAddressesResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.EmailAddressListPDto GetUserEmailAddresses(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetUserEmailAddresses", ReplyAction="http://tempuri.org/IExchangeServerService/GetUserEmailAddressesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.EmailAddressListPDto> GetUserEmailAddressesAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddUserEmailAddress", ReplyAction="http://tempuri.org/IExchangeServerService/AddUserEmailAddressResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddUserEmailAddress(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddUserEmailAddress", ReplyAction="http://tempuri.org/IExchangeServerService/AddUserEmailAddressResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddUserEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/DeleteUserEmailAddress", ReplyAction="http://tempuri.org/IExchangeServerService/DeleteUserEmailAddressResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteUserEmailAddress(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/DeleteUserEmailAddress", ReplyAction="http://tempuri.org/IExchangeServerService/DeleteUserEmailAddressResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteUserEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/SetPrimaryEmailAddress", ReplyAction="http://tempuri.org/IExchangeServerService/SetPrimaryEmailAddressResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto SetPrimaryEmailAddress(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/SetPrimaryEmailAddress", ReplyAction="http://tempuri.org/IExchangeServerService/SetPrimaryEmailAddressResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> SetPrimaryEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/ChangeUserPassword", ReplyAction="http://tempuri.org/IExchangeServerService/ChangeUserPasswordResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto ChangeUserPassword(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxPasswordPDto userMailboxPasswordPDto);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/ChangeUserPassword", ReplyAction="http://tempuri.org/IExchangeServerService/ChangeUserPasswordResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> ChangeUserPasswordAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxPasswordPDto userMailboxPasswordPDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetUserSendOnBehalfUsers", ReplyAction="http://tempuri.org/IExchangeServerService/GetUserSendOnBehalfUsersResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto GetUserSendOnBehalfUsers(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetUserSendOnBehalfUsers", ReplyAction="http://tempuri.org/IExchangeServerService/GetUserSendOnBehalfUsersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto> GetUserSendOnBehalfUsersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddUserSendOnBehalfUsers", ReplyAction="http://tempuri.org/IExchangeServerService/AddUserSendOnBehalfUsersResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddUserSendOnBehalfUsers(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddUserSendOnBehalfUsers", ReplyAction="http://tempuri.org/IExchangeServerService/AddUserSendOnBehalfUsersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddUserSendOnBehalfUsersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddListEmailAddress", ReplyAction="http://tempuri.org/IExchangeServerService/AddListEmailAddressResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddListEmailAddress(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddListEmailAddress", ReplyAction="http://tempuri.org/IExchangeServerService/AddListEmailAddressResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddListEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/DeleteListEmailAddress", ReplyAction="http://tempuri.org/IExchangeServerService/DeleteListEmailAddressResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteListEmailAddress(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/DeleteListEmailAddress", ReplyAction="http://tempuri.org/IExchangeServerService/DeleteListEmailAddressResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteListEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/SetListPrimaryEmailAddress", ReplyAction="http://tempuri.org/IExchangeServerService/SetListPrimaryEmailAddressResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto SetListPrimaryEmailAddress(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/SetListPrimaryEmailAddress", ReplyAction="http://tempuri.org/IExchangeServerService/SetListPrimaryEmailAddressResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> SetListPrimaryEmailAddressAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetListAcceptedSenders", ReplyAction="http://tempuri.org/IExchangeServerService/GetListAcceptedSendersResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto GetListAcceptedSenders(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetListAcceptedSenders", ReplyAction="http://tempuri.org/IExchangeServerService/GetListAcceptedSendersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto> GetListAcceptedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddListAcceptedSenders", ReplyAction="http://tempuri.org/IExchangeServerService/AddListAcceptedSendersResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddListAcceptedSenders(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddListAcceptedSenders", ReplyAction="http://tempuri.org/IExchangeServerService/AddListAcceptedSendersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddListAcceptedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemoveListAcceptedSenders", ReplyAction="http://tempuri.org/IExchangeServerService/RemoveListAcceptedSendersResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveListAcceptedSenders(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemoveListAcceptedSenders", ReplyAction="http://tempuri.org/IExchangeServerService/RemoveListAcceptedSendersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveListAcceptedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetListRejectedSenders", ReplyAction="http://tempuri.org/IExchangeServerService/GetListRejectedSendersResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto GetListRejectedSenders(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetListRejectedSenders", ReplyAction="http://tempuri.org/IExchangeServerService/GetListRejectedSendersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto> GetListRejectedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddListRejectedSenders", ReplyAction="http://tempuri.org/IExchangeServerService/AddListRejectedSendersResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddListRejectedSenders(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddListRejectedSenders", ReplyAction="http://tempuri.org/IExchangeServerService/AddListRejectedSendersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddListRejectedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemoveListRejectedSenders", ReplyAction="http://tempuri.org/IExchangeServerService/RemoveListRejectedSendersResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveListRejectedSenders(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemoveListRejectedSenders", ReplyAction="http://tempuri.org/IExchangeServerService/RemoveListRejectedSendersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveListRejectedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddResourceMailboxOutPolicyUsers", ReplyAction="http://tempuri.org/IExchangeServerService/AddResourceMailboxOutPolicyUsersResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddResourceMailboxOutPolicyUsers(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddResourceMailboxOutPolicyUsers", ReplyAction="http://tempuri.org/IExchangeServerService/AddResourceMailboxOutPolicyUsersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddResourceMailboxOutPolicyUsersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetResourceMailboxOutPolicyUsers", ReplyAction="http://tempuri.org/IExchangeServerService/GetResourceMailboxOutPolicyUsersResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.PolicyUserListPDto GetResourceMailboxOutPolicyUsers(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mbxSettingsPDto);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetResourceMailboxOutPolicyUsers", ReplyAction="http://tempuri.org/IExchangeServerService/GetResourceMailboxOutPolicyUsersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.PolicyUserListPDto> GetResourceMailboxOutPolicyUsersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mbxSettingsPDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemoveResourceMailboxOutPolicyUsers", ReplyAction="http://tempuri.org/IExchangeServerService/RemoveResourceMailboxOutPolicyUsersResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveResourceMailboxOutPolicyUsers(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemoveResourceMailboxOutPolicyUsers", ReplyAction="http://tempuri.org/IExchangeServerService/RemoveResourceMailboxOutPolicyUsersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveResourceMailboxOutPolicyUsersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mbxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/UpdateResourceMaiboxPolicySettings", ReplyAction="http://tempuri.org/IExchangeServerService/UpdateResourceMaiboxPolicySettingsResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateResourceMaiboxPolicySettings(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Exchange.ResourceMailboxPropertiesPDto oProperties);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/UpdateResourceMaiboxPolicySettings", ReplyAction="http://tempuri.org/IExchangeServerService/UpdateResourceMaiboxPolicySettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateResourceMaiboxPolicySettingsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Exchange.ResourceMailboxPropertiesPDto oProperties);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetResourceMaiboxPolicySettings", ReplyAction="http://tempuri.org/IExchangeServerService/GetResourceMaiboxPolicySettingsResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ResourceMailboxPropertiesPDto GetResourceMaiboxPolicySettings(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetResourceMaiboxPolicySettings", ReplyAction="http://tempuri.org/IExchangeServerService/GetResourceMaiboxPolicySettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ResourceMailboxPropertiesPDto> GetResourceMaiboxPolicySettingsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto exgMbxMailboxSettingsPDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/CreateExchangeDatabaseEx", ReplyAction="http://tempuri.org/IExchangeServerService/CreateExchangeDatabaseExResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateExchangeDatabaseEx(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeDatabasePDto mbxDatbasePDto);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/CreateExchangeDatabaseEx", ReplyAction="http://tempuri.org/IExchangeServerService/CreateExchangeDatabaseExResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateExchangeDatabaseExAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeDatabasePDto mbxDatbasePDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/DeleteExchangeDatabase", ReplyAction="http://tempuri.org/IExchangeServerService/DeleteExchangeDatabaseResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteExchangeDatabase(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeDatabasePDto mbxDatbasePDto);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/DeleteExchangeDatabase", ReplyAction="http://tempuri.org/IExchangeServerService/DeleteExchangeDatabaseResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteExchangeDatabaseAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeDatabasePDto mbxDatbasePDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/MountExchangeDatabase", ReplyAction="http://tempuri.org/IExchangeServerService/MountExchangeDatabaseResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto MountExchangeDatabase(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeDatabasePDto mbxDatbasePDto);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/MountExchangeDatabase", ReplyAction="http://tempuri.org/IExchangeServerService/MountExchangeDatabaseResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> MountExchangeDatabaseAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeDatabasePDto mbxDatbasePDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/DismountExchangeDatabase", ReplyAction="http://tempuri.org/IExchangeServerService/DismountExchangeDatabaseResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DismountExchangeDatabase(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeDatabasePDto mbxDatbasePDto);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/DismountExchangeDatabase", ReplyAction="http://tempuri.org/IExchangeServerService/DismountExchangeDatabaseResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DismountExchangeDatabaseAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeDatabasePDto mbxDatbasePDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/SyncOrgMailboxDatabase", ReplyAction="http://tempuri.org/IExchangeServerService/SyncOrgMailboxDatabaseResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeOrganizationListPDto SyncOrgMailboxDatabase(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeOrganizationListPDto orgLis);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/SyncOrgMailboxDatabase", ReplyAction="http://tempuri.org/IExchangeServerService/SyncOrgMailboxDatabaseResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeOrganizationListPDto> SyncOrgMailboxDatabaseAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeOrganizationListPDto orgLis);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/CreateGenericReport", ReplyAction="http://tempuri.org/IExchangeServerService/CreateGenericReportResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGenericReportListPDto CreateGenericReport(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGenericReportInputPDto exgGenericReportPDto);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/CreateGenericReport", ReplyAction="http://tempuri.org/IExchangeServerService/CreateGenericReportResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGenericReportListPDto> CreateGenericReportAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGenericReportInputPDto exgGenericReportPDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetUserListWithProtocolDetails", ReplyAction="http://tempuri.org/IExchangeServerService/GetUserListWithProtocolDetailsResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxesProtocolListPDto GetUserListWithProtocolDetails(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeOrganizationPDto orgDetails);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetUserListWithProtocolDetails", ReplyAction="http://tempuri.org/IExchangeServerService/GetUserListWithProtocolDetailsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxesProtocolListPDto> GetUserListWithProtocolDetailsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeOrganizationPDto orgDetails);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/UpdateOutlookAnywhere", ReplyAction="http://tempuri.org/IExchangeServerService/UpdateOutlookAnywhereResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateOutlookAnywhere(BRARENEX.Common.Provisioning.Dtos.Exchange.OutlookAnywhrPDto outLookPDto);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/UpdateOutlookAnywhere", ReplyAction="http://tempuri.org/IExchangeServerService/UpdateOutlookAnywhereResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateOutlookAnywhereAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.OutlookAnywhrPDto outLookPDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetOutlookAnywhereServers", ReplyAction="http://tempuri.org/IExchangeServerService/GetOutlookAnywhereServersResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.OutlookAnywhrListPDto GetOutlookAnywhereServers(BRARENEX.Common.Provisioning.Dtos.Exchange.OutlookAnywhrPDto outlookAnywhrPDto);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetOutlookAnywhereServers", ReplyAction="http://tempuri.org/IExchangeServerService/GetOutlookAnywhereServersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.OutlookAnywhrListPDto> GetOutlookAnywhereServersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.OutlookAnywhrPDto outlookAnywhrPDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/SetPublicFolderPermissionsForUser", ReplyAction="http://tempuri.org/IExchangeServerService/SetPublicFolderPermissionsForUserResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto SetPublicFolderPermissionsForUser(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mbxSettingsPDto);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/SetPublicFolderPermissionsForUser", ReplyAction="http://tempuri.org/IExchangeServerService/SetPublicFolderPermissionsForUserResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> SetPublicFolderPermissionsForUserAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mbxSettingsPDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/SetPFPermissionForDomainUsers", ReplyAction="http://tempuri.org/IExchangeServerService/SetPFPermissionForDomainUsersResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto SetPFPermissionForDomainUsers(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/SetPFPermissionForDomainUsers", ReplyAction="http://tempuri.org/IExchangeServerService/SetPFPermissionForDomainUsersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> SetPFPermissionForDomainUsersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePFSettingPDto pfInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddUsersToJournalDistributionGroup", ReplyAction="http://tempuri.org/IExchangeServerService/AddUsersToJournalDistributionGroupResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddUsersToJournalDistributionGroup(BRARENEX.Common.Provisioning.Dtos.Exchange.JournalRulePDto journalRulePDto);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddUsersToJournalDistributionGroup", ReplyAction="http://tempuri.org/IExchangeServerService/AddUsersToJournalDistributionGroupResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddUsersToJournalDistributionGroupAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.JournalRulePDto journalRulePDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddUsersInBlockedDomainsRuleDG", ReplyAction="http://tempuri.org/IExchangeServerService/AddUsersInBlockedDomainsRuleDGResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddUsersInBlockedDomainsRuleDG(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeOrganizationPDto orgPdto);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddUsersInBlockedDomainsRuleDG", ReplyAction="http://tempuri.org/IExchangeServerService/AddUsersInBlockedDomainsRuleDGResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddUsersInBlockedDomainsRuleDGAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeOrganizationPDto orgPdto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetActiveSyncPolicySettings", ReplyAction="http://tempuri.org/IExchangeServerService/GetActiveSyncPolicySettingsResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ActiveSyncPolicyPDto GetActiveSyncPolicySettings(BRARENEX.Common.Provisioning.Dtos.Exchange.ActiveSyncPolicySettingPDto activeSyncPolicy);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetActiveSyncPolicySettings", ReplyAction="http://tempuri.org/IExchangeServerService/GetActiveSyncPolicySettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ActiveSyncPolicyPDto> GetActiveSyncPolicySettingsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ActiveSyncPolicySettingPDto activeSyncPolicy);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/UpdateActiveSyncPolicySettings", ReplyAction="http://tempuri.org/IExchangeServerService/UpdateActiveSyncPolicySettingsResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateActiveSyncPolicySettings(BRARENEX.Common.Provisioning.Dtos.Exchange.ActiveSyncPolicySettingPDto activeSyncPolicy, BRARENEX.Common.Provisioning.Dtos.Exchange.ActiveSyncPolicyPDto asProperties);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/UpdateActiveSyncPolicySettings", ReplyAction="http://tempuri.org/IExchangeServerService/UpdateActiveSyncPolicySettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateActiveSyncPolicySettingsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ActiveSyncPolicySettingPDto activeSyncPolicy, BRARENEX.Common.Provisioning.Dtos.Exchange.ActiveSyncPolicyPDto asProperties);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/CreateActiveSyncPolicy", ReplyAction="http://tempuri.org/IExchangeServerService/CreateActiveSyncPolicyResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateActiveSyncPolicy(BRARENEX.Common.Provisioning.Dtos.Exchange.ActiveSyncPolicySettingPDto activeSyncPolicy, BRARENEX.Common.Provisioning.Dtos.Exchange.ActiveSyncPolicyPDto asProperties);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/CreateActiveSyncPolicy", ReplyAction="http://tempuri.org/IExchangeServerService/CreateActiveSyncPolicyResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateActiveSyncPolicyAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ActiveSyncPolicySettingPDto activeSyncPolicy, BRARENEX.Common.Provisioning.Dtos.Exchange.ActiveSyncPolicyPDto asProperties);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/DeleteActiveSyncPolicy", ReplyAction="http://tempuri.org/IExchangeServerService/DeleteActiveSyncPolicyResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteActiveSyncPolicy(BRARENEX.Common.Provisioning.Dtos.Exchange.ActiveSyncPolicySettingPDto activeSyncPolicy);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/DeleteActiveSyncPolicy", ReplyAction="http://tempuri.org/IExchangeServerService/DeleteActiveSyncPolicyResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteActiveSyncPolicyAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ActiveSyncPolicySettingPDto activeSyncPolicy);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/MakeActiveSyncPolicyAsDefault", ReplyAction="http://tempuri.org/IExchangeServerService/MakeActiveSyncPolicyAsDefaultResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto MakeActiveSyncPolicyAsDefault(BRARENEX.Common.Provisioning.Dtos.Exchange.ActiveSyncPolicySettingPDto activeSyncPolicy);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/MakeActiveSyncPolicyAsDefault", ReplyAction="http://tempuri.org/IExchangeServerService/MakeActiveSyncPolicyAsDefaultResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> MakeActiveSyncPolicyAsDefaultAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ActiveSyncPolicySettingPDto activeSyncPolicy);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetBulkUserCreationFeasibility", ReplyAction="http://tempuri.org/IExchangeServerService/GetBulkUserCreationFeasibilityResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeBulkUserListPDto GetBulkUserCreationFeasibility(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeSettingsPDto exchangeSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto exchageListPDto);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetBulkUserCreationFeasibility", ReplyAction="http://tempuri.org/IExchangeServerService/GetBulkUserCreationFeasibilityResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeBulkUserListPDto> GetBulkUserCreationFeasibilityAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeSettingsPDto exchangeSettingsPDto, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto exchageListPDto);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/CreateUsersInBulk", ReplyAction="http://tempuri.org/IExchangeServerService/CreateUsersInBulkResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeBulkUserListPDto CreateUsersInBulk(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeBulkUserListPDto bulkUsers, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchGeneralPropertiesPDto oGProperties, string szOrgOU);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/CreateUsersInBulk", ReplyAction="http://tempuri.org/IExchangeServerService/CreateUsersInBulkResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeBulkUserListPDto> CreateUsersInBulkAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeBulkUserListPDto bulkUsers, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchGeneralPropertiesPDto oGProperties, string szOrgOU);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/SetMailboxAutoReplyConfiguration", ReplyAction="http://tempuri.org/IExchangeServerService/SetMailboxAutoReplyConfigurationResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto SetMailboxAutoReplyConfiguration(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxOutOfOfficePDto mailboxInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/SetMailboxAutoReplyConfiguration", ReplyAction="http://tempuri.org/IExchangeServerService/SetMailboxAutoReplyConfigurationResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> SetMailboxAutoReplyConfigurationAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxOutOfOfficePDto mailboxInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetMailboxAutoReplyConfiguration", ReplyAction="http://tempuri.org/IExchangeServerService/GetMailboxAutoReplyConfigurationResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxOutOfOfficePDto GetMailboxAutoReplyConfiguration(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetMailboxAutoReplyConfiguration", ReplyAction="http://tempuri.org/IExchangeServerService/GetMailboxAutoReplyConfigurationResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxOutOfOfficePDto> GetMailboxAutoReplyConfigurationAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/UpdateBulkUserSettings", ReplyAction="http://tempuri.org/IExchangeServerService/UpdateBulkUserSettingsResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeBulkUpdateUserListPDto UpdateBulkUserSettings(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeBulkUpdateUserListPDto mailboxInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/UpdateBulkUserSettings", ReplyAction="http://tempuri.org/IExchangeServerService/UpdateBulkUserSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeBulkUpdateUserListPDto> UpdateBulkUserSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeBulkUpdateUserListPDto mailboxInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetListsSendOnBehalfUsers", ReplyAction="http://tempuri.org/IExchangeServerService/GetListsSendOnBehalfUsersResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto GetListsSendOnBehalfUsers(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetListsSendOnBehalfUsers", ReplyAction="http://tempuri.org/IExchangeServerService/GetListsSendOnBehalfUsersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto> GetListsSendOnBehalfUsersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddListSendOnBehalfUsers", ReplyAction="http://tempuri.org/IExchangeServerService/AddListSendOnBehalfUsersResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddListSendOnBehalfUsers(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddListSendOnBehalfUsers", ReplyAction="http://tempuri.org/IExchangeServerService/AddListSendOnBehalfUsersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddListSendOnBehalfUsersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemoveListSendOnBehalfUsers", ReplyAction="http://tempuri.org/IExchangeServerService/RemoveListSendOnBehalfUsersResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveListSendOnBehalfUsers(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemoveListSendOnBehalfUsers", ReplyAction="http://tempuri.org/IExchangeServerService/RemoveListSendOnBehalfUsersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveListSendOnBehalfUsersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddListSendAsPermission", ReplyAction="http://tempuri.org/IExchangeServerService/AddListSendAsPermissionResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddListSendAsPermission(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto permissionUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddListSendAsPermission", ReplyAction="http://tempuri.org/IExchangeServerService/AddListSendAsPermissionResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddListSendAsPermissionAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto permissionUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemoveListSendAsPermission", ReplyAction="http://tempuri.org/IExchangeServerService/RemoveListSendAsPermissionResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveListSendAsPermission(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto permissionUsers);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemoveListSendAsPermission", ReplyAction="http://tempuri.org/IExchangeServerService/RemoveListSendAsPermissionResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveListSendAsPermissionAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto permissionUsers);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetListSendAsPermission", ReplyAction="http://tempuri.org/IExchangeServerService/GetListSendAsPermissionResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePermissionUserListPDto GetListSendAsPermission(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetListSendAsPermission", ReplyAction="http://tempuri.org/IExchangeServerService/GetListSendAsPermissionResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePermissionUserListPDto> GetListSendAsPermissionAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo);
        
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/CreateContact", ReplyAction="http://tempuri.org/IExchangeServerService/CreateContactResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchGeneralPropertiesPDto CreateContact(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeContactSettingPDto contactInfo);
        [OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/CreateContact", ReplyAction="http://tempuri.org/IExchangeServerService/CreateContactResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchGeneralPropertiesPDto> CreateContactAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeContactSettingPDto contactInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemoveUserSendOnBehalfUsers", ReplyAction="http://tempuri.org/IExchangeServerService/RemoveUserSendOnBehalfUsersResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveUserSendOnBehalfUsers(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemoveUserSendOnBehalfUsers", ReplyAction="http://tempuri.org/IExchangeServerService/RemoveUserSendOnBehalfUsersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveUserSendOnBehalfUsersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetUserStatistics", ReplyAction="http://tempuri.org/IExchangeServerService/GetUserStatisticsResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxStatsPDto GetUserStatistics(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo);
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetUserStatistics", ReplyAction="http://tempuri.org/IExchangeServerService/GetUserStatisticsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxStatsPDto> GetUserStatisticsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetAllListsOfUser", ReplyAction="http://tempuri.org/IExchangeServerService/GetAllListsOfUserResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto GetAllListsOfUser(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo);
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetAllListsOfUser", ReplyAction="http://tempuri.org/IExchangeServerService/GetAllListsOfUserResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto> GetAllListsOfUserAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetMalboxesForSync", ReplyAction="http://tempuri.org/IExchangeServerService/GetMalboxesForSyncResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeSyncMailboxesListPDto GetMalboxesForSync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeOrganizationPDto orgDrtails);
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetMalboxesForSync", ReplyAction="http://tempuri.org/IExchangeServerService/GetMalboxesForSyncResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeSyncMailboxesListPDto> GetMalboxesForSyncAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeOrganizationPDto orgDrtails);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetUserListWithAs", ReplyAction="http://tempuri.org/IExchangeServerService/GetUserListWithAsResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto GetUserListWithAs(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxAdditionalSetingsPDto mailboxAdditionalSetingsPDto);
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetUserListWithAs", ReplyAction="http://tempuri.org/IExchangeServerService/GetUserListWithAsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto> GetUserListWithAsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxAdditionalSetingsPDto mailboxAdditionalSetingsPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetUserAcceptedSenders", ReplyAction="http://tempuri.org/IExchangeServerService/GetUserAcceptedSendersResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto GetUserAcceptedSenders(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo);
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetUserAcceptedSenders", ReplyAction="http://tempuri.org/IExchangeServerService/GetUserAcceptedSendersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto> GetUserAcceptedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddUserAcceptedSenders", ReplyAction="http://tempuri.org/IExchangeServerService/AddUserAcceptedSendersResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddUserAcceptedSenders(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddUserAcceptedSenders", ReplyAction="http://tempuri.org/IExchangeServerService/AddUserAcceptedSendersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddUserAcceptedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemoveUserAcceptedSenders", ReplyAction="http://tempuri.org/IExchangeServerService/RemoveUserAcceptedSendersResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveUserAcceptedSenders(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemoveUserAcceptedSenders", ReplyAction="http://tempuri.org/IExchangeServerService/RemoveUserAcceptedSendersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveUserAcceptedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetUserRejectedSenders", ReplyAction="http://tempuri.org/IExchangeServerService/GetUserRejectedSendersResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto GetUserRejectedSenders(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo);
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetUserRejectedSenders", ReplyAction="http://tempuri.org/IExchangeServerService/GetUserRejectedSendersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto> GetUserRejectedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddUserRejectedSenders", ReplyAction="http://tempuri.org/IExchangeServerService/AddUserRejectedSendersResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddUserRejectedSenders(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddUserRejectedSenders", ReplyAction="http://tempuri.org/IExchangeServerService/AddUserRejectedSendersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddUserRejectedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemoveUserRejectedSenders", ReplyAction="http://tempuri.org/IExchangeServerService/RemoveUserRejectedSendersResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveUserRejectedSenders(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemoveUserRejectedSenders", ReplyAction="http://tempuri.org/IExchangeServerService/RemoveUserRejectedSendersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveUserRejectedSendersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetUserFullAccessPermission", ReplyAction="http://tempuri.org/IExchangeServerService/GetUserFullAccessPermissionResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePermissionUserListPDto GetUserFullAccessPermission(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo);
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetUserFullAccessPermission", ReplyAction="http://tempuri.org/IExchangeServerService/GetUserFullAccessPermissionResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePermissionUserListPDto> GetUserFullAccessPermissionAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddUserFullAccessPermission", ReplyAction="http://tempuri.org/IExchangeServerService/AddUserFullAccessPermissionResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddUserFullAccessPermission(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePermissionUserListPDto permissionUsers);
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddUserFullAccessPermission", ReplyAction="http://tempuri.org/IExchangeServerService/AddUserFullAccessPermissionResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddUserFullAccessPermissionAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePermissionUserListPDto permissionUsers);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemoveUserFullAccessPermission", ReplyAction="http://tempuri.org/IExchangeServerService/RemoveUserFullAccessPermissionResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveUserFullAccessPermission(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto permissionUsers);
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemoveUserFullAccessPermission", ReplyAction="http://tempuri.org/IExchangeServerService/RemoveUserFullAccessPermissionResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveUserFullAccessPermissionAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto permissionUsers);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddUserSendAsPermission", ReplyAction="http://tempuri.org/IExchangeServerService/AddUserSendAsPermissionResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddUserSendAsPermission(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto permissionUsers);
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddUserSendAsPermission", ReplyAction="http://tempuri.org/IExchangeServerService/AddUserSendAsPermissionResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddUserSendAsPermissionAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto permissionUsers);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemoveUserSendAsPermission", ReplyAction="http://tempuri.org/IExchangeServerService/RemoveUserSendAsPermissionResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveUserSendAsPermission(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto permissionUsers);
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemoveUserSendAsPermission", ReplyAction="http://tempuri.org/IExchangeServerService/RemoveUserSendAsPermissionResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveUserSendAsPermissionAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto permissionUsers);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetUserSendAsPermission", ReplyAction="http://tempuri.org/IExchangeServerService/GetUserSendAsPermissionResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePermissionUserListPDto GetUserSendAsPermission(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo);
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetUserSendAsPermission", ReplyAction="http://tempuri.org/IExchangeServerService/GetUserSendAsPermissionResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangePermissionUserListPDto> GetUserSendAsPermissionAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetUserForwardingAddress", ReplyAction="http://tempuri.org/IExchangeServerService/GetUserForwardingAddressResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxForwardingPDto GetUserForwardingAddress(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo);
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetUserForwardingAddress", ReplyAction="http://tempuri.org/IExchangeServerService/GetUserForwardingAddressResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxForwardingPDto> GetUserForwardingAddressAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/UpdateUserForwardingAddress", ReplyAction="http://tempuri.org/IExchangeServerService/UpdateUserForwardingAddressResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateUserForwardingAddress(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxForwardingPDto forwardingInfo);
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/UpdateUserForwardingAddress", ReplyAction="http://tempuri.org/IExchangeServerService/UpdateUserForwardingAddressResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateUserForwardingAddressAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxForwardingPDto forwardingInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/CreateList", ReplyAction="http://tempuri.org/IExchangeServerService/CreateListResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateList(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo);
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/CreateList", ReplyAction="http://tempuri.org/IExchangeServerService/CreateListResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateListAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemoveList", ReplyAction="http://tempuri.org/IExchangeServerService/RemoveListResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveList(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo);
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemoveList", ReplyAction="http://tempuri.org/IExchangeServerService/RemoveListResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveListAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddMemberToList", ReplyAction="http://tempuri.org/IExchangeServerService/AddMemberToListResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddMemberToList(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo);
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddMemberToList", ReplyAction="http://tempuri.org/IExchangeServerService/AddMemberToListResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddMemberToListAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddMemberToListBulk", ReplyAction="http://tempuri.org/IExchangeServerService/AddMemberToListBulkResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddMemberToListBulk(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.MemberListPDto memberListPDto);
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddMemberToListBulk", ReplyAction="http://tempuri.org/IExchangeServerService/AddMemberToListBulkResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddMemberToListBulkAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.MemberListPDto memberListPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemoveMemberFromListBulk", ReplyAction="http://tempuri.org/IExchangeServerService/RemoveMemberFromListBulkResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveMemberFromListBulk(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.MemberListPDto memberListPDto);
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemoveMemberFromListBulk", ReplyAction="http://tempuri.org/IExchangeServerService/RemoveMemberFromListBulkResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveMemberFromListBulkAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.MemberListPDto memberListPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetMailboxLitigationHoldSettings", ReplyAction="http://tempuri.org/IExchangeServerService/GetMailboxLitigationHoldSettingsResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.LitigationHoldSettingsPDto GetMailboxLitigationHoldSettings(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo);
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetMailboxLitigationHoldSettings", ReplyAction="http://tempuri.org/IExchangeServerService/GetMailboxLitigationHoldSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.LitigationHoldSettingsPDto> GetMailboxLitigationHoldSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/UpdateMailboxLitigationHoldSettings", ReplyAction="http://tempuri.org/IExchangeServerService/UpdateMailboxLitigationHoldSettingsResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateMailboxLitigationHoldSettings(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.LitigationHoldSettingsPDto settings);
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/UpdateMailboxLitigationHoldSettings", ReplyAction="http://tempuri.org/IExchangeServerService/UpdateMailboxLitigationHoldSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateMailboxLitigationHoldSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.LitigationHoldSettingsPDto settings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemoveMemberFromList", ReplyAction="http://tempuri.org/IExchangeServerService/RemoveMemberFromListResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveMemberFromList(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo);
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemoveMemberFromList", ReplyAction="http://tempuri.org/IExchangeServerService/RemoveMemberFromListResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveMemberFromListAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetListMembers", ReplyAction="http://tempuri.org/IExchangeServerService/GetListMembersResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.MemberListPDto GetListMembers(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo);
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetListMembers", ReplyAction="http://tempuri.org/IExchangeServerService/GetListMembersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.MemberListPDto> GetListMembersAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/UpdateListSettings", ReplyAction="http://tempuri.org/IExchangeServerService/UpdateListSettingsResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateListSettings(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchAdvancePropertiesPDto oProperties);
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/UpdateListSettings", ReplyAction="http://tempuri.org/IExchangeServerService/UpdateListSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateListSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchAdvancePropertiesPDto oProperties);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetListSettings", ReplyAction="http://tempuri.org/IExchangeServerService/GetListSettingsResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchAdvancePropertiesPDto GetListSettings(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo);
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetListSettings", ReplyAction="http://tempuri.org/IExchangeServerService/GetListSettingsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchAdvancePropertiesPDto> GetListSettingsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/IsUserMemberOfGroup", ReplyAction="http://tempuri.org/IExchangeServerService/IsUserMemberOfGroupResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto IsUserMemberOfGroup(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo);
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/IsUserMemberOfGroup", ReplyAction="http://tempuri.org/IExchangeServerService/IsUserMemberOfGroupResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> IsUserMemberOfGroupAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeMailboxSettingsPDto mailboxInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/UpdateListAdministrator", ReplyAction="http://tempuri.org/IExchangeServerService/UpdateListAdministratorResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateListAdministrator(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo);
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/UpdateListAdministrator", ReplyAction="http://tempuri.org/IExchangeServerService/UpdateListAdministratorResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateListAdministratorAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddListAdministrators", ReplyAction="http://tempuri.org/IExchangeServerService/AddListAdministratorsResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddListAdministrators(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/AddListAdministrators", ReplyAction="http://tempuri.org/IExchangeServerService/AddListAdministratorsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddListAdministratorsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetListAdministrators", ReplyAction="http://tempuri.org/IExchangeServerService/GetListAdministratorsResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.MemberListPDto GetListAdministrators(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo);
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetListAdministrators", ReplyAction="http://tempuri.org/IExchangeServerService/GetListAdministratorsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.MemberListPDto> GetListAdministratorsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemoveListAdministrators", ReplyAction="http://tempuri.org/IExchangeServerService/RemoveListAdministratorsResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveListAdministrators(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/RemoveListAdministrators", ReplyAction="http://tempuri.org/IExchangeServerService/RemoveListAdministratorsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveListAdministratorsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo, BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeRecipientListPDto toUsers);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetAllLists", ReplyAction="http://tempuri.org/IExchangeServerService/GetAllListsResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeDistributionGroupListPDto GetAllLists(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo);
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetAllLists", ReplyAction="http://tempuri.org/IExchangeServerService/GetAllListsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeDistributionGroupListPDto> GetAllListsAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetListEmailAddresses", ReplyAction="http://tempuri.org/IExchangeServerService/GetListEmailAddressesResponse")]
        BRARENEX.Common.Provisioning.Dtos.Exchange.EmailAddressListPDto GetListEmailAddresses(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo);
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IExchangeServerService/GetListEmailAddresses", ReplyAction="http://tempuri.org/IExchangeServerService/GetListEmailAddressesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Exchange.EmailAddressListPDto> GetListEmailAddressesAsync(BRARENEX.Common.Provisioning.Dtos.Exchange.ExchangeGroupSettingPDto groupInfo);

    }
}
