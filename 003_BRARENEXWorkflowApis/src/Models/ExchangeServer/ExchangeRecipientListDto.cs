using System.Collections.Generic;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    public class ExchangeRecipientListDto : StatusDto
    {        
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
    }
}
