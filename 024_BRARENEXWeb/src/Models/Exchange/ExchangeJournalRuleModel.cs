using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.Validation.Enums;

namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// Screen model for one journaling rule and its journal mailbox, with password, recipient and
    /// size details.
    /// </summary>
    public class ExchangeJournalRuleModel : TemplateModel
    {
        /// <summary>
        ///     Mailbox Journal Id
        /// </summary>
        public int JournalMailboxId { get; set; }

        /// <summary>
        ///     The resource the rule is set up for (the back end refuses one it does not hold)
        /// </summary>
        public int ResourceId { get; set; }

        /// <summary>
        ///     The Mailbox Journaling mailbox
        /// </summary>
        [LocalizedRequired("add-journalrule", "JS4")]
        public string JournalingMailbox { get; set; }
        /// <summary>
        ///     The Journal Mailbox password
        /// </summary>
        public string JournalingMailboxPassword { get; set; }

        /// <summary>
        ///     The Journal Mailbox password
        /// </summary>
        [UIHint("Password")]
        [LocalizedRequired("add-journalrule", "JS2")]
        public string Password { get; set; }

        /// <summary>
        ///     The Journal Mailbox confirm password
        /// </summary>
        [UIHint("Password")]
        [LocalizedRequired("add-journalrule", "JS1")]
        [EqualTo("Password", "add-journalrule", "JS3")]
        public string ConfirmPassword { get; set; }

        /// <summary>
        ///     The journal rule name
        /// </summary>
        public string JournalRuleName { get; set; }

        /// <summary>
        ///     The mailbox database
        /// </summary>
        public string MailboxDatabase { get; set; }

        public string MailDomainName { get; set; }

        /// <summary>
        ///     The journal admin
        /// </summary>
        public string JournalAdmin { get; set; }

        /// <summary>
        ///     The journal rule recipient
        /// </summary>
        [RequiredIf("IsJournalRulePermission", Operator.EqualTo, true, "add-journalrule", "JS5")]
        public string RecipientName { get; set; }

        /// <summary>
        ///     Is true if the journal rule is to be enabled
        /// </summary>
        public Boolean EnableJournalRule { get; set; } = true;

        /// <summary>
        ///     Is true if the user has the journal rule permission
        /// </summary>
        public bool IsJournalRulePermission { get; set; } = true;

        /// <summary>
        ///     Is true if the journal rule is enabled
        /// </summary>
        public bool IsEnabled { get; set; } = true;

        #region Template Attributes

        /// <summary>
        ///     Gets the journal rule status.
        /// </summary>
        /// <value>
        ///     The journal rule status.
        /// </value>
        public string JournalRuleStatus { get { return IsEnabled ? Resources.Resources.UIC60.ToLower() : Resources.Resources.UIC61.ToLower(); } }

        /// <summary>
        /// MailboxSize is display text, while JournalMailboxSize holds the numeric size.
        /// </summary>
        public string MailboxSize { get; set; }

        /// <summary>
        ///     Size of the mailbox.
        /// </summary>
        /// <value>
        ///     The size of the mailbox.
        /// </value>
        public int JournalMailboxSize { get; set; }

        /// <summary>
        ///     Mailbox Disk Quota
        /// </summary>
        public string MailboxQuota { get; set; }
        #endregion

        /// <summary>
        /// Organization id
        /// </summary>
        public int OrganizationId { get; set; }

        /// <summary>
        ///     The logged on client
        /// </summary>
        public int OwnerId { get; set; }
    }
}
