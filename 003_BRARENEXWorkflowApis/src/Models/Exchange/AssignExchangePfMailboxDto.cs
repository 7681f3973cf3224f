/*
 * Request to assign a list of PfMailboxes to a user. ServerRoleId and ApiUserId are excluded from
 * serialization, so they stay 0 unless code sets them.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Attributes.Validation;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class AssignExchangePfMailboxDto
    {
        [IgnoreDataMember]
        public int ServerRoleId { get; set; }

        /// <summary>
        /// Required alone cannot catch a missing int, because an absent value becomes 0 and 0 is
        /// not null.
        /// </summary>
        [Required]
        [NonZero]
        public int UserId { get; set; }

        [Required]
        public List<string> PfMailboxes { get; set; }

        [IgnoreDataMember]
        public int ApiUserId { get; set; }
    }
}
