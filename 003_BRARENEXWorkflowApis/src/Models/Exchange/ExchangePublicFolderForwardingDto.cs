/*
 * Models for a public folder's mail forwarding: one setting per folder, and a list of them with a
 * count. ForwardingAddress is a second name for MailboxForwardAddress, so a value set through
 * either is read back from both.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class ExchangePublicFolderForwardingDto : StatusDto
    {
        public int PublicFolderId { get; set; }
        public string ForwardingUserOrgName { get; set; }
        public string UserIdentity { get; set; }
        public string ForwardType { get; set; }
        [Required]
        public string MailboxForwardAddress { get; set; }
        public bool DeliverToMailboxAndForward { get; set; }

        /// <summary>
        /// Whom the mail is forwarded to (ForwardingAddressType) and that recipient's id; the
        /// address found for it is the forward address.
        /// </summary>
        public int ForwardingType { get; set; }
        public int ForwardingInternalId { get; set; }
        public int ExchangeServerId { get; set; }

        /// <summary>
        /// Hidden from serialization, so the address travels only as MailboxForwardAddress, which
        /// is required.
        /// </summary>
        [IgnoreDataMember]
        public string ForwardingAddress { get => MailboxForwardAddress; set => MailboxForwardAddress = value; }
    }

    public class ExchangePublicFolderForwardingListDto : StatusDto
    {
        /// <summary>
        /// The total is held as a string, not a number.
        /// </summary>
        public string TotalCount { get; set; }
        public List<ExchangePublicFolderForwardingDto> PfForwardingList { get; set; }
    }
}
