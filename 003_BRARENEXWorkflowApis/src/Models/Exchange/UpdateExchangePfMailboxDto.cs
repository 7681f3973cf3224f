/*
 * Carries a required PfMailboxName and an ExcludeFromServingHierarchy flag. ServerRoleId and
 * ApiUserId are excluded from serialization.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class UpdateExchangePfMailboxDto
    {
        [IgnoreDataMember]
        public int ServerRoleId { get; set; }

        [Required]
        public string PfMailboxName { get; set; }

        /// <summary>
        /// Unlike ExchangePfMailboxDto, this flag has no initializer, so it stays false when not
        /// set.
        /// </summary>
        public bool ExcludeFromServingHierarchy { get; set; }

        [IgnoreDataMember]
        public int ApiUserId { get; set; }
    }
}
