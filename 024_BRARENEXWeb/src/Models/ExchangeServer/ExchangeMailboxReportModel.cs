/*
 * Holds one mailbox's report data as plain settable properties: identifiers, protocol switches,
 * size limits and directory details. It adds two read-only properties, computed on each read, that
 * turn raw values into display text. MailboxStatus is derived from IsDisabled, and
 * MailboxTypeDisplay is derived from MailboxType.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using BRARENEX.Common.Helpers.Strings;
using static BRARENEX.Web.Common.Localizer;

namespace BRARENEX.Web.Models.ExchangeServer
{
    /// <summary>
    /// Represents the ExchangeMailboxReport Model.
    /// </summary>
    public class ExchangeMailboxReportModel : Shared.StatusModel
    {
        #region Localization Properties
        /// <summary>
        /// Delegate bound to Localizer.T for looking up captions; the shown
        /// members never call it.
        /// </summary>
        CaptionDelegate _displayText = new CaptionDelegate(T);

        #endregion

        #region Properties
        public int MailboxId { get; set; }
        public int OwnerId { get; set; }
        public int MailDomainId { get; set; }
        public string MailboxType { get; set; }
        public string SystemName { get; set; }
        public string DisplayName { get; set; }
        public string MaildomainName { get; set; }
        public bool ActiveSync { get; set; }
        public string ActiveSyncPolicy { get; set; }
        public bool IMAP { get; set; }
        public bool POP { get; set; }
        public bool MAPI { get; set; }
        public bool OWA { get; set; }
        public int MailboxSize { get; set; }
        public int OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public int ServerRoleId { get; set; }
        public bool HideFromAddressBook { get; set; }
        public int MaxIncomingMsgSize { get; set; }
        public int MaxOutgoingMsgSize { get; set; }
        public int ProhibitSend { get; set; }
        public int WarnAt { get; set; }
        public bool IsDisabled { get; set; }
        public string Flag { get; set; }
        public string OfficeLocation { get; set; }
        public string SAMAccount { get; set; }
        public string PrimarySMTPAddress { get; set; }
        public string Guid { get; set; }
        public bool MailboxLitigationHoldEnabled { get; set; }
        public int ArchiveMailboxId { get; set; }
        public string MailboxDatabase { get; set; }
        /// <summary>
        /// This property has no setter, so it always mirrors IsDisabled and cannot be assigned on
        /// its own. For example, IsDisabled true gives "Disabled" and false gives "Enabled".
        /// </summary>
        public string MailboxStatus
        {
            get
            {
                return this.IsDisabled ? "Disabled" : "Enabled";
            }
        }
        /// <summary>
        /// When the IsNotNullOrWhiteSpace check on MailboxType fails, this returns an empty string
        /// and ToUpper is never called. Otherwise the whole value is upper-cased before
        /// SplitCapital runs, so SplitCapital always receives an all-capitals string.
        /// </summary>
        public string MailboxTypeDisplay
        {
            get
            {
                return this.MailboxType.IsNotNullOrWhiteSpace() ? this.MailboxType.ToUpper().SplitCapital() : "";
            }
        }
        #endregion
    }
}
