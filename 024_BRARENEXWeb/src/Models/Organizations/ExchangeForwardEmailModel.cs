/*
 * Carries a recipient's forwarding settings together with the status fields inherited from
 * StatusModel. Only EmailAddress is marked required. The other fields hold the forwarding target,
 * its type and owning organization name, the deliver-and-forward flag, and a mailbox id and a
 * public folder id.
 */
#region Imports

using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Models.Shared;

#endregion

namespace BRARENEX.Web.Models.Organizations
{
    public class ExchangeForwardEmailModel : StatusModel
    {
        #region Public Properties

        [Required] public string EmailAddress { get; set; }
        public string DisplayName { get; set; }
        public string MailboxForwardAddress { get; set; }
        /// <summary>The address the back end forwards to (its ForwardingAddress).</summary>
        public string ForwardingAddress { get; set; }
        public string ForwardType { get; set; }
        public bool DeliverToMailboxAndForward { get; set; }
        public int MailboxId { get; set; }
        public int PublicFolderId { get; set; }
        public string ForwardingUserOrgName { get; set; }

        #endregion
    }
}
