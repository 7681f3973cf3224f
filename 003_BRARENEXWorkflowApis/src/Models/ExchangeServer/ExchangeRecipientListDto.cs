using System.Collections.Generic;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    public partial class ExchangeRecipientListDto : StatusDto
    {        
        /// <summary>
        /// A refusal with its HTTP status and message.
        /// </summary>
        public static new ExchangeRecipientListDto CreateInstance(int statusCode, string message)
        {
            return CreateInstance<ExchangeRecipientListDto>(statusCode, message);
        }

        public IList<ExchangeRecipientDto> ExchangeRecipients { get; set; }
        public int MailboxId { get; set; }
        public int PublicFolderId { get; set; }
        public bool IsAllSender { get; set; }
        public int RecipientId { get; set; }
        /// <summary>
        /// The serializer skips OwnerId in both directions, so it must be set on the server after
        /// binding.
        /// </summary>
        [IgnoreDataMember]
        public int OwnerId { get; set; }
        /// <summary>
        /// The organization the users were read from, so that a selection can be sent back.
        /// </summary>
        /// <summary>
        /// For a distribution list: the list's record, the recipient's and the administrator's records
        /// a permission names, and the recipients (distinguished names) of a list of senders.
        /// </summary>
        public int ListId { get; set; }
        public int RecipientResourceId { get; set; }
        public int AdminResourceId { get; set; }
        public IList<string> RecipientList { get; set; } = new List<string>();

        public ExchangeRecipientUsersDto users { get; set; } = new ExchangeRecipientUsersDto();

        /// <summary>
        /// A distribution list (its record's id) and the mailboxes (their ids) to add to it or remove from it.
        /// </summary>
        public int Identity { get; set; }
        public IList<int> Members { get; set; } = new List<int>();

        /// <summary>
        /// The addresses of the mailboxes a bulk run would make.
        /// </summary>
        public IList<string> EmailAddresses { get; set; } = new List<string>();

        /// The mailbox whose recipients change, the mailboxes named (by their ids) and the user who asks.
        public int ExchangeMailboxId { get; set; }
        public IList<int> UserIdList { get; set; } = new List<int>();
        [IgnoreDataMember]
        public int LoginUserId { get; set; }
    }

    public class ExchangeRecipientUsersDto
    {
        public string organizationName { get; set; }
        public int? selectedActiveDirectoryTrustId { get; set; }
        public int selectedOrganizationId { get; set; }
        public int serverProviderId { get; set; }
    }
}
