using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;
using System.Linq;

namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    /// <summary>
    /// Policy users list from Exchange Policy
    /// </summary>
    public class PolicyUserListDto : StatusDto
    {
        public string Username { get; set; }
        /// <summary>
        /// RecordCount is set separately from ExchangeRecipients and need not equal its Count.
        /// </summary>
        public IList<PolicyUserDto> ExchangeRecipients { get; set; }
        public int RecordCount { get; set; }
    
        /// <summary>
        /// The policy users: each one's user name and resource (the id a removal names).
        /// </summary>
        public List<RecipientAccessSettings> Users { get; set; }

        /// The users of each booking policy list of a resource mailbox, and how many.
        public IList<PolicyUsersDto> ResourceBookPolicyUsers { get; set; }
        public IList<PolicyUsersDto> ResourceRequestPolicyUsers { get; set; }
        public IList<PolicyUsersDto> ResourceOutOfPolicyUsers { get; set; }
        public int ItemsCount { get; set; }
    }
}
