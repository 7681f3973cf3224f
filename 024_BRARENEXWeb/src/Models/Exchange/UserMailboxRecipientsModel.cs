/*
 * Backs Exchange recipient pickers: a grid of recipients, the recipients already chosen and those
 * newly picked, for a mailbox, public folder, distribution list or resource mailbox, with paging
 * inherited from PaginationModel. The parameterless constructor creates DataTableObjectModel and
 * the form-id constructor chains to it, so the grid request is set however the model is built.
 * PopulateViewModel then fixes the response group and selects the users' tab. Every resource
 * mailbox list property is an alias of the one References list, so an instance carries a single
 * such list at a time.
 */
using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;
using System.ComponentModel.DataAnnotations;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Attributes.Validation.Enums;

namespace BRARENEX.Web.Models.Exchange
{
    public class UserMailboxRecipientsModel : PaginationModel
    {
        /// <summary>
        /// The recipients shown in the grid. TotalRecords is a separate count that is not derived
        /// from this list, so a caller sets both.
        /// </summary>
        private IList<RecipientModel> _ExchangeRecipients;
        private int _TotalRecords;
        private int _MailboxId;
        private int _SiteId;
        private int _OrganizationId;
        private string _DisplayName;
        private string _EmailAddress;
        /// <summary>
        /// ExistingRecipients is one string while RecipientsAddresses is a list; nothing here
        /// converts one into the other.
        /// </summary>
        private string _ExistingRecipients;
        private IList<string> _RecipientsAddresses;
        private bool _IsAllSender;
        private bool _IsMultiCheck;
        private bool _IsAllDelegates;
        private string _RecipientName;
        private bool _EnableForwardAddress;
        private string _OrganizationName;
        private string _MailboxType;
        private string _ForwardType;
        private string _SearchFlag;
        private int _Id;
        private int _PublicFolderId;
        private int _DistributionListId;
        private string _OrganizationMSOLId;
        private string _GroupName;
        private string _MailboxandForward;
        private bool _IsCustomHeading;
        private bool _DeliverAndForwardEnable;
        private string _HeadingFlag;
        private string _HeadingFlagValue;

        public IList<RecipientModel> ExchangeRecipients { get => _ExchangeRecipients; set => _ExchangeRecipients = value; }
        public int TotalRecords { get => _TotalRecords; set => _TotalRecords = value; }
        public int MailboxId { get => _MailboxId; set => _MailboxId = value; }
        public int SiteId { get => _SiteId; set => _SiteId = value; }
        public int OrganizationId { get => _OrganizationId; set => _OrganizationId = value; }
        public string DisplayName { get => _DisplayName; set => _DisplayName = value; }
        public string EmailAddress { get => _EmailAddress; set => _EmailAddress = value; }
        public string ExistingRecipients { get => _ExistingRecipients; set => _ExistingRecipients = value; }
        public IList<string> RecipientsAddresses { get => _RecipientsAddresses; set => _RecipientsAddresses = value; }
        public bool IsAllSender { get => _IsAllSender; set => _IsAllSender = value; }
        public bool IsMultiCheck { get => _IsMultiCheck; set => _IsMultiCheck = value; }
        public bool IsAllDelegates { get => _IsAllDelegates; set => _IsAllDelegates = value; }

        /// <summary>
        /// RequiredIf ties the requirement on RecipientName to EnableForwardAddress being equal to
        /// true. The last two arguments go to the attribute as they stand.
        /// </summary>
        [RequiredIf("EnableForwardAddress", Operator.EqualTo, true, "edit-mailboxsettings", "JS1")]
        public string RecipientName { get => _RecipientName; set => _RecipientName = value; }
        public bool EnableForwardAddress { get => _EnableForwardAddress; set => _EnableForwardAddress = value; }
        public bool IsCustomHeading { get => _IsCustomHeading; set => _IsCustomHeading = value; }
        public bool DeliverAndForwardEnable { get => _DeliverAndForwardEnable; set => _DeliverAndForwardEnable = value; }
        public string OrganizationName { get => _OrganizationName; set => _OrganizationName = value; }
        public string MailboxType { get => _MailboxType; set => _MailboxType = value; }
        public string ForwardType { get => _ForwardType; set => _ForwardType = value; }
        public string SearchFlag { get => _SearchFlag; set => _SearchFlag = value; }
        public int Id { get => _Id; set => _Id = value;}
        public int PublicFolderId { get => _PublicFolderId; set => _PublicFolderId = value; }
        public int DistributionListId { get => _DistributionListId; set => _DistributionListId = value; }
        public string OrganizationMSOLId { get => _OrganizationMSOLId; set => _OrganizationMSOLId = value; }
        public string GroupName { get => _GroupName; set => _GroupName = value; }
        public string MailboxandForward { get => _MailboxandForward; set => _MailboxandForward = value; }
        public string HeadingFlag { get => _HeadingFlag; set => _HeadingFlag = value; }
        public string HeadingFlagValue { get => _HeadingFlagValue; set => _HeadingFlagValue = value; }
    
        /// <summary>The change (DistributionListEvents) the recipients are picked for.</summary>
        public int ActionId { get; set; }

        /// <summary>The recipients picked, "id->login" each, separated by "|||".</summary>
        public string recipientEmails { get; set; }

        /// <summary>The recipients chosen already, by id, with their titles.</summary>
        public IDictionary<int, string> selectedData { get; set; }
        /// <summary>
        /// Creates the grid request at once, so code reading DataTableObjectModel right after
        /// construction finds an object rather than null.
        /// </summary>
        public UserMailboxRecipientsModel()
        {
            DataTableObjectModel = new BRARENEX.Web.Models.Shared.DataTableObjectModel();
        }

        /// <summary>
        /// A picker of the form formId.
        /// </summary>
        public UserMailboxRecipientsModel(string formId) : this()
        {
            // Runs after this(), so the grid request already exists when FormId is set. A null
            // formId is stored unchanged.
            FormId = formId;
        }

        /// <summary>
        /// The picker of the response group's members, on its users' tab.
        /// </summary>
        public void PopulateViewModel(int responseGroupId)
        {
            // Sets only these two values; MailboxId, OrganizationId and the rest keep whatever
            // they held before the call.
            ResponseGroupId = responseGroupId;
            // Always selects the users' tab. There is no parameter for the other tab, so a caller
            // that wants it sets IsUserTab after this call.
            IsUserTab = 1;
        }

        /// <summary>
        /// The grid's request, the response group whose members are picked, the tab (1 users, 2 locations) and
        /// the form the picked recipients go to.
        /// </summary>
        public BRARENEX.Web.Models.Shared.DataTableObjectModel DataTableObjectModel { get; set; }

        public int ResponseGroupId { get; set; }

        public int IsUserTab { get; set; }

        public string FormId { get; set; }

        #region Public folder senders and forwarding

        /// <summary>The picked recipients, by address.</summary>
        public List<string> SelectedIds { get; set; }
        /// <summary>The forwarding recipients picked, by address.</summary>
        public List<string> ForwardingSelectedIds { get; set; }
        /// <summary>
        /// The picked addresses are a List, while the forwarding addresses are an array. No
        /// constructor initialises either, so both stay null until they are bound or set.
        /// </summary>
        public List<string> SelectedEmailAddress { get; set; }
        public string[] SelectedEmailForwardingAddress { get; set; }
        /// <summary>
        /// Picked and unpicked recipients are kept in separate lists. Both are null until set, and
        /// nothing here stops one recipient from appearing in both.
        /// </summary>
        public List<MailboxRecipient> SelectedMailboxRecipients { get; set; }
        public List<MailboxRecipient> UnSelectedMailboxRecipients { get; set; }
        /// <summary>
        /// This property shares its name with the RecipientModel type used by ExchangeRecipients
        /// but holds the Organizations.ExchangeRecipientsModel type, so the two must not be
        /// confused.
        /// </summary>
        public List<Organizations.ExchangeRecipientsModel> RecipientModel { get; set; }
        /// <summary>The public folder whose senders or forwarding are picked.</summary>
        public ExchangePublicFolderModel ExchangeAcceptedModel { get; set; }
        /// <summary>
        /// These ids are separate from MailboxId and Id above; nothing here copies a value between
        /// them.
        /// </summary>
        public int LoggedInUserId { get; set; }
        public int UserId { get; set; }
        public int ExMailboxId { get; set; }
        /// <summary>Only the recipients that may send (IsSendPermission) are offered.</summary>
        public bool SendPermission { get; set; }
        /// <summary>Saving no recipient at all is allowed (it clears the list).</summary>
        public bool AllowEmptyRecipients { get; set; }
        public bool DeliverToMailboxAndForward { get; set; }
        public bool IsForwardingToSameUser { get; set; }
        public bool IsAutoReplyToOriginalSender { get; set; }
        public bool IsAutoReplyChecked { get; set; }
        /// <summary>
        /// Internal and external auto-reply texts are held apart, and IsAutoReplyChecked and
        /// IsAutoReplyToOriginalSender are independent flags. Each must be set on its own.
        /// </summary>
        public string InternalAutoReplyMessages { get; set; }
        public string ExternalAutoReplyMessages { get; set; }
        /// <summary>The auto-reply's start and end times.</summary>
        public string StTime { get; set; }
        /// <summary>
        /// Both times are strings, so their format is whatever the caller supplies; nothing here
        /// parses them or checks that the start comes before the end.
        /// </summary>
        public string FotTime { get; set; }

        #endregion

        #region Resource mailbox recipients
        /// <summary>
        /// The recipients of one list of a resource mailbox (its delegates, policy users, senders, permissions or
        /// forwarding), each by its resource id; each list's page reads them under that list's name.
        /// </summary>
        public List<RecipientReferenceModel> References { get; set; } = new List<RecipientReferenceModel>();
        /// <summary>
        /// Every alias reads and writes the same References list, so setting any one replaces what
        /// all of them return. For example, binding two items to BookingDelegates makes
        /// SendAsPermittedRecipients return those same two items. Setting any alias to null leaves
        /// References null as well.
        /// </summary>
        public List<RecipientReferenceModel> BookingDelegates { get => References; set => References = value; }
        public List<RecipientReferenceModel> ResourceBookinPolicyRecipients { get => References; set => References = value; }
        public List<RecipientReferenceModel> ResourceInPolicyRecipients { get => References; set => References = value; }
        public List<RecipientReferenceModel> ResourceOutofPolicyRecipients { get => References; set => References = value; }
        public List<RecipientReferenceModel> SendonBehalfOnlyRecipients { get => References; set => References = value; }
        public List<RecipientReferenceModel> FullAccessPermittedRecipients { get => References; set => References = value; }
        public List<RecipientReferenceModel> SendAsPermittedRecipients { get => References; set => References = value; }
        public List<RecipientReferenceModel> SenderAcceptedRecipients { get => References; set => References = value; }
        public List<RecipientReferenceModel> SenderRejectedRecipients { get => References; set => References = value; }
        public List<RecipientReferenceModel> EmailForwardingRecipients { get => References; set => References = value; }
        #endregion
        public bool ExchangeAddressPoloicyOption { get; set; }
        public bool ForwardingAddressPoloicyOption { get; set; }
        /// <summary>
        /// Despite its name, this is an int, not a System.Guid, so it holds a whole number.
        /// </summary>
        public int Guid { get; set; }
        public string UserDisplayName { get; set; }
        public string UserTSendAsRight { get; set; }
        public string UserType { get; set; }

        public string UserMailboxPermisson { get; set; }
    }
}
