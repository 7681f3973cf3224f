/*
 * Carries one mailbox's account, contact, protocol-access and size-limit settings, adding them to
 * the status fields inherited from StatusDto. MailboxId, ViolationResourcesReport and ApiUserId
 * are marked IgnoreDataMember, so serializers that honor data-contract attributes neither write
 * nor read them. Those three values are therefore not carried in serialized form and must be set
 * on the object in code.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class ExgBulkMailboxDto : StatusDto
    {
        public string Password { get; set; }

        public string EmailAddress { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public int MailboxSize { get; set; }

        public string OfficeLocation { get; set; }

        public string City { get; set; }

        public string ZipCode { get; set; }

        public string State { get; set; }

        public string Country { get; set; }

        public bool Feasible { get; set; }

        public int CResourceId { get; set; }


        public string Address { get; set; }

        public string Phone { get; set; }
        public string Mobile { get; set; }

        public string DisplayName { get; set; }

        [IgnoreDataMember]
        public int MailboxId { get; set; }

        /// <summary>
        /// The five protocol flags default to false, so a protocol stays off unless incoming data
        /// or code sets it to true.
        /// </summary>
        public bool IMAP { get; set; } = false;

        public bool POP { get; set; } = false;

        public bool MAPI { get; set; } = false;

        public bool OWA { get; set; } = false;

        public bool ActiveSync { get; set; } = false;


        /// <summary>
        /// These size and quota limits are plain ints that default to 0 when not supplied.
        /// </summary>
        public int MaxIncomingMsgSize { get; set; }

        public int MaxOutgoingMsgSize { get; set; }

        public int ProhibitSend { get; set; }

        public int WarnAt { get; set; }


        [IgnoreDataMember]
        public ResourceQtyViolationReportDto ViolationResourcesReport { get; set; }

        [IgnoreDataMember]
        public int ApiUserId { get; set; }

        /// <summary>
        /// How the Exchange server took the run: CommandCounter counts the mailboxes it was asked for.
        /// </summary>
        public CommandStatusDto CommandStatus { get; set; }
    }
}
