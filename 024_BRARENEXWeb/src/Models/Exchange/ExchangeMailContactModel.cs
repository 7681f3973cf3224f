/*
 * View models carry Exchange mail contact data between the web forms and the controllers, with no
 * logic of their own. ExchangeMailContactModel holds a single contact for adding or showing,
 * including its accepted and rejected sender lists. The two edit models each hold one group of
 * editable properties, tied to the contact by ExchangeMailContactId. ExchangeMailContactsModel
 * wraps a paged list of contact models. Required-field checks come from LocalizedRequired
 * attributes on the properties.
 */
using System.Collections.Generic;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// Holds one contact's fields and the settings used when adding it. It inherits from
    /// TemplateModel, so it also carries whatever that base class holds.
    /// </summary>
    public class ExchangeMailContactModel : TemplateModel
    {
        public int ExchangeMailContactId { get; set; }
        public int OrganizationId { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// In this class, only FirstName, LastName, ContactName and ExternalEmailAddress are marked
        /// required, so the other string properties may be left null.
        /// </summary>
        [LocalizedRequired("add-mailcontact", "JS1")]
        public string FirstName { get; set; }

        [LocalizedRequired("add-mailcontact", "JS2")]
        public string LastName { get; set; }

        public string DisplayName { get; set; }

        public string PrimaryEmailAddress { get; set; }

        public string DistinguishedName { get; set; }

        public string ADSyncUser { get; set; }

        [LocalizedRequired("add-mailcontact", "JS3")]
        public string ContactName { get; set; }

        [LocalizedRequired("add-mailcontact", "JS4")]
        public string ExternalEmailAddress { get; set; }

        public string InternalEmailAddress { get; set; }

        public string EmailID { get; set; }

        public string SearchCritera { get; set; }

        public string CriteriaValue { get; set; }

        public string Contacts { get; set; }

        public int Country { get; set; }
        /// <summary>
        /// Starts as true, so a model that never receives a value for this keeps the contact hidden
        /// from address lists.
        /// </summary>
        public bool HiddenFromAddressLists { get; set; } = true;

        public int MaximumRecipients { get; set; }
        public int MaxReceiveSize { get; set; }
        /// <summary>
        /// Like HiddenFromAddressLists, this starts as true rather than the bool default of false.
        /// </summary>
        public bool IsDisabled { get; set; } = true;
        public string ExistingName { get; set; }
        public string MailDomainName { get; set; }

        public string EmailAddress { get; set; }
        public string OrganizationName { get; set; }
        public string Flag { get; set; }
        public string SubOU { get; set; }
        public int ServerRoleId { get; set; }

        /// <summary>
        /// UIHint makes the view use the "GeneralProfile" template when it renders this nested
        /// profile.
        /// </summary>
        [UIHint("GeneralProfile")]
        public ExgUserGeneralProfileModel GeneralProfile { get; set; }
        public string OrganizationMSOLId { get; set; }
    
        /// <summary>Id of the contact the senders pages are for.</summary>
        public int MailContactId { get; set; }
        /// <summary>Senders whose mail the contact refuses.</summary>
        public IList<BRARENEX.Web.Models.Organizations.ExchangeRecipientModel> RejectedSenders { get; set; } = new List<BRARENEX.Web.Models.Organizations.ExchangeRecipientModel>();
        /// <summary>Senders whose mail the contact alone accepts.</summary>
        public IList<BRARENEX.Web.Models.Organizations.ExchangeRecipientModel> AcceptedSenders { get; set; } = new List<BRARENEX.Web.Models.Organizations.ExchangeRecipientModel>();
        /// <summary>Who adds the contact.</summary>
        public string CreatedBy { get; set; }
    }
   
    /// <summary>
    /// Holds only the general-tab fields of an existing contact. ExchangeMailContactId ties the
    /// edited values back to that contact.
    /// </summary>
    public class ExchangeEditMailContactGeneralPropertiesModel : TemplateModel
    {
        public int ExchangeMailContactId { get; set; }
        [LocalizedRequired("add-mailcontact", "JS6")]
        public int Country { get; set; }
        [UIHint("GeneralProfile")]
        public ExgUserGeneralProfileModel GeneralProfile { get; set; }
        public string OrganizationMSOLId { get; set; }
    
        /// <summary>
        /// The name and note fields here carry no validation attributes, so empty or null values
        /// pass model validation.
        /// </summary>
        public string Displayname { get; set; }
        public string GivenName { get; set; }
        public string LastName { get; set; }
        public string MailTips { get; set; }
        public string Notes { get; set; }
        public string Initials { get; set; }
    }
    /// <summary>
    /// Holds the advanced-tab fields of an existing contact. DisplayName and ExternalEmailAddress
    /// are its only required properties.
    /// </summary>
    public class ExchangeEditMailContactAdvancedPropertiesModel : TemplateModel
    {
        public int ExchangeMailContactId { get; set; }
        [LocalizedRequired("add-mailcontact", "JS6")]
        public string DisplayName { get; set; }
        [LocalizedRequired("add-mailcontact", "JS7")]
        public string ExternalEmailAddress { get; set; }
        /// <summary>
        /// Starts as true, in the same way as the matching property on ExchangeMailContactModel.
        /// </summary>
        public bool HiddenFromAddressLists { get; set; } = true;
        public int MaximumRecipients { get; set; }
        public int MaxReceiveSize { get; set; }
        public string OrganizationMSOLId { get; set; }
    
        /// <summary>
        /// These string arrays have no initializer, so they stay null until they are assigned.
        /// </summary>
        public string[] GrantSendOnBehalfToArray { get; set; }
        public bool AcceptMessagesOnlyFromSendersAndRecipients { get; set; }
        public string[] SenderApprovers { get; set; }
        public bool ModerationEnabled { get; set; }
        public string ForwardingAddress { get; set; }
        public bool DeliverMessageToBothForwardingAddressAndMailBox { get; set; }
        public bool HiddenFromAddressListsEnabled { get; set; }
    }
    /// <summary>
    /// Inherits its paging state from PaginationModel and adds the contacts for the page and a
    /// record count.
    /// </summary>
    public class ExchangeMailContactsModel : PaginationModel
    {
        /// <summary>
        /// Unlike the sender lists, this list has no initializer, so it is null until a caller
        /// assigns it.
        /// </summary>
        public IList<ExchangeMailContactModel> ContactsList { get; set; }
        public int TotalRecords { get; set; }
        public int OrganizationId { get; set; }
    }
   
}
