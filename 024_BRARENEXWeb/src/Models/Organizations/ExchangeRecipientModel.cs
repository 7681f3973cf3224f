/*
 * Describes one Exchange recipient as a row for a list. It holds the required address, the display
 * name, the mailbox id and size, the forwarding settings and a sub-unit path. IsSelected and
 * IsPreSelected hold the row's selection state, and DistributionListMemberId ties the row to a
 * distribution list membership.
 */
#region Imports

using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Models.Shared;

#endregion

namespace BRARENEX.Web.Models.Organizations
{
    public class ExchangeRecipientModel
    {
        #region Public Properties

        [Required] public string EmailAddress { get; set; }
        public string DisplayName { get; set; }
        public string AutoMapping { get; set; }
        public int MailboxId { get; set; }
        public string MailboxForwardAddress { get; set; }
        public string ForwardType { get; set; }
        public string SubOuPath { get; set; }
        public bool DeliverToMailboxAndForward { get; set; }
        public bool IsSelected { get; set; }
        public bool IsPreSelected { get; set; }
        public int MailboxSize { get; set; }

        /// <summary>
        /// The recipient's record as a distribution list's member.
        /// </summary>
        public int DistributionListMemberId { get; set; }

        #endregion
    }
}
