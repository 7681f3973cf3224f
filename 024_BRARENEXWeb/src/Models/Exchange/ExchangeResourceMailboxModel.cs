using System.ComponentModel.DataAnnotations;
using BRARENEX.Web.Attributes.Validation;
using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Models.Organizations;
using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using BRARENEX.Web.Common.Helpers;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Common.Constants;

namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// Resource mailbox form and display model. A new instance starts with every protocol enabled
    /// and the mailbox hidden from the address book, disabled, activated and on litigation hold;
    /// callers must clear the flags they do not want.
    /// </summary>
    public class ExchangeResourceMailboxModel : TemplateModel
    {
        public int MailboxId { set; get; }
        public int OwnerId { set; get; }
        public int MailDomainId { set; get; }
        public string MailboxType { set; get; }
        /// <summary>
        /// The only field checked as required here; the message comes from the localizer under the
        /// given key.
        /// </summary>
        [LocalizedRequired("list-exgmailboxes", "JS1")]
        public string DisplayName { set; get; }
        public string SystemName { set; get; }
        /// <summary>
        /// Defaults to creating a new user; ExistingMailboxUserName applies only when this is
        /// false.
        /// </summary>
        public bool CreateNewUser { set; get; } = true;
        public string RecipientName { set; get; }
        public string MailDomainName { set; get; }
        public int CResourceId { set; get; }
        public int Country { set; get; }
        public bool IMAP { set; get; } = true;
        public bool POP { set; get; } = true;
        public bool MAPI { set; get; } = true;
        public bool OWA { set; get; } = true;
        public int MailboxSize { set; get; }
        public bool HideFromAddressBook { set; get; } = true;
        public int MaxIncomingMsgSize { set; get; }
        public int MaxOutgoingMsgSize { set; get; }
        public string ExistingMailboxUserName { set; get; }
        /// <summary>
        /// IsDisabled and IsActivated both start true, so neither alone settles the mailbox state.
        /// </summary>
        public bool IsDisabled { set; get; } = true;
        public bool IsActivated { set; get; } = true;
        /// <summary>
        /// The mailbox's state and kind as a list shows them, and its address (the back end's).
        /// </summary>
        public string MailboxStatus => IsDisabled ? "Disabled" : "Enabled";
        public string EmailAddress { set; get; }
        public string PrimarySMTPAddress { set; get; }
        public string MailboxTypeDisplay => MailboxType;
        /// <summary>
        /// Rendered through the GeneralProfile editor or display template.
        /// </summary>
        [UIHint(@"GeneralProfile")]
        public ExgUserGeneralProfileModel GeneralProfile { set; get; }
        public int ServerRoleId { set; get; }
        public int OrganizationId { set; get; }
        public string OrganizationName { set; get; }
        public string Flag { set; get; }
        public int ProhibitSend { set; get; }
        public int WarnAt { set; get; }
        public string SAMAccount { set; get; }
        public bool MailboxLitigationHoldEnabled { set; get; } = true;
        public int ArchiveMailboxId { set; get; }
        public string MailboxDatabase { set; get; }
        public string OfficeLocation { set; get; }
        public string OrganizationMSOLId { set; get; }
        public string SubOU { set; get; }

        /// <summary>
        /// The Exchange organization the mailbox belongs to, the OrganizationId the back end reads.
        /// </summary>
        public int ExchangeOrganizationId { get => OrganizationId; set => OrganizationId = value; }
        /// <summary>
        /// The domain part shown beside the name on the add form ("@domain").
        /// </summary>
        public string DomainName { set; get; }
        public string DomainAlias { set; get; }
        public int CreatedBy { set; get; }
        /// <summary>
        /// The organization's mail domains offered on the add form.
        /// </summary>
        public IEnumerable<SelectListItem> DomainsList { set; get; }

        /// <summary>
        /// The organization's Office 365 tenants offered on the add form.
        /// </summary>
        public IEnumerable<SelectListItem> Office365Tenants { set; get; }

        /// <summary>
        /// The subscription (its plan's quota) the mailbox is counted under, and the password of its account.
        /// </summary>
        public int SubscriptionId { set; get; }
        public string Password { set; get; }

        /// <summary>
        /// The back end's answer to the add: its outcome, its message, the mailbox made and the page that follows (none).
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public new Web.Common.Enums.ServiceResultStatus Status => IsSuccess ? Web.Common.Enums.ServiceResultStatus.Success : Web.Common.Enums.ServiceResultStatus.Failed;
        [Newtonsoft.Json.JsonIgnore]
        public string Message => IsSuccess ? MessageConstants.SAVED : ErrorDesc ?? ErrorCode;
        [Newtonsoft.Json.JsonIgnore]
        public int ItemId => MailboxId;
        public string NextStep { set; get; }

        /// <summary>
        /// Fills DomainsList again with the organization's verified mail domains (after a refused post).
        /// </summary>
        public void UpdateDomainsList()
        {
            DomainsList = new ExgMailDomainServiceClient().GetOrganizationMailDomains(ExchangeOrganizationId).Where(m => m.IsVerified).ConvertToSelectList<ExchangeMailDomainModel>(dsl => dsl.MailDomain, dsl => dsl.MailDomain);
        }
    }
}
