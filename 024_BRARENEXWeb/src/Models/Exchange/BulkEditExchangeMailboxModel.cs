/*
 * Holds the data for two Exchange mailbox views as plain MVC models with no behaviour. One carries
 * settings applied to many mailboxes at once, plus the lists and lookups its form displays. The
 * other carries an out-of-office reply for one mailbox. Most flags start as true, and each reply
 * text is checked only when its matching switch is on.
 */
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Attributes.Validation.Enums;
using BRARENEX.Web.Models.Organizations;
using BRARENEX.Web.Models.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;

namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// Settings for a bulk mailbox edit. RecipientsAddresses and ExchangeRecipients both hold
    /// targets, and IsAllUsers starts true.
    /// </summary>
    public class ExgEditBulkMailboxModel : TemplateModel
    {
        public string MailDomainName { get; set; }

        public string Property { get; set; }

        public bool IsAllUsers { get; set; } = true;

        public IList<string> RecipientsAddresses { get; set; }

        public IList<ExchangeRecipientModel> ExchangeRecipients { get; set; }

        public int MailboxSize { get; set; }

        public int ServerRoleId { get; set; }

        public int OrganizationId { get; set; }

        public int MailboxId { get; set; }

        public int OwnerId { get; set; }

        public int CResourceId { get; set; }

        #region Mail Services

        /// <summary>
        /// The four protocol switches start enabled, so a newly built model has every mail service
        /// on until something sets them.
        /// </summary>
        public bool IMAP { get; set; } = true;

        public bool POP { get; set; } = true;

        public bool MAPI { get; set; } = true;

        public bool OWA { get; set; } = true;

        #endregion

        public bool HideFromAddressBook { get; set; } = true;

        public string DefaultPublicFolderMailbox { get; set; }

        public int MaxIncomingMsgSize { get; set; }

        public int MaxOutgoingMsgSize { get; set; }

        public int ProhibitSend { get; set; }

        public int WarnAt { get; set; }

        public bool IsRetentionDefault { get; set; } = true;

        public bool IsPermanentDelete { get; set; } = true;

        public int RetentionDays { get; set; }

        /// <summary>
        /// DatabaseCultures and SGlobalUserAccounts hold SelectListItem values, the item type that
        /// MVC dropdown helpers render.
        /// </summary>
        public List<SelectListItem> DatabaseCultures { get; set; }
        public string DomainAndDispayName { get; set; }
        public string Office365OrganizationMSOLId { get; set; }
        public IEnumerable<SelectListItem> SGlobalUserAccounts { get; set; }
        public string UserPrincipalName { get; set; }

        public List<BRARENEX.Web.Models.Organizations.TenantDomainModel> Office365TenantDomains { get; set; }

        public List<ExgOrganizationServerModel> ExchangeServers { get; set; }
        public List<string> OrganizationunitPath { get; set; }
    }

    /// <summary>
    /// Out-of-office settings for the single mailbox named by MailboxId.
    /// </summary>
    public class ExchangeMailboxOutOfOfficeModel : TemplateModel
    {
        [Required]
        public int MailboxId { get; set; }

        public bool EnableAutoReply { get; set; } = true;

        public bool SetLimit { get; set; } = true;

        public bool SendExternalMessage { get; set; } = true;

        public string UserName { get; set; }

        public string AutoReplyState { get; set; }

        /// <summary>
        /// AllowHtml lets this field carry markup past MVC request validation. RequiredIf demands a
        /// value only when EnableAutoReply equals true.
        /// </summary>
        [AllowHtml]
        [RequiredIf(nameof(EnableAutoReply), Operator.EqualTo,
            true, "edit-mailboxsettings", "JS2")]
        public string InternalMessage { get; set; }

        /// <summary>
        /// Follows the same pattern, but is tied to SendExternalMessage rather than
        /// EnableAutoReply.
        /// </summary>
        [AllowHtml]
        [RequiredIf(nameof(SendExternalMessage), Operator.EqualTo,
            true, "edit-mailboxsettings", "JS3")]
        public string ExternalMessage { get; set; }

        public string ExternalAudience { get; set; }
        /// <summary>
        /// Start and end are held both as separate date and time parts and as the combined
        /// StartDateTime and EndDateTime values below.
        /// </summary>
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public TimeSpan StartTime { get; set; }
        public TimeSpan EndTime { get; set; }

        public DateTime StartDateTime { get; set; }
        public DateTime EndDateTime { get; set; }
    }

}
