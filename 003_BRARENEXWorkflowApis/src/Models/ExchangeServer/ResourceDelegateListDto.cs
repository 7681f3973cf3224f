using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    public class ResourceDelegateListDto : StatusDto
    {
        public string Username { get; set; }
        public IList<ResourceDelegateDto> ExchangeRecipients { get; set; }
        /// <summary>
        /// This count is stored separately and is not computed from ExchangeRecipients.Count.
        /// </summary>
        public int RecordCount { get; set; }

    
        /// <summary>
        /// The delegates with the permission each holds, as the panel records them.
        /// </summary>
        public List<RecipientAccessSettings> Users { get; set; }

        /// A resource mailbox's delegates, and how many.
        public IList<ResourceDelegatesDto> Mailboxes { get; set; }
        public int ItemsCount { get; set; }
    }
}
