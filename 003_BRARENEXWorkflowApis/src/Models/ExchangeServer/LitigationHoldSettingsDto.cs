/*
 * Holds a mailbox's litigation hold switch, its duration, retention link and comment, along with
 * the status fields that StatusDto supplies.
 */
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    public class LitigationHoldSettingsDto : StatusDto
    {
        public int MailboxId { get; set; }
        public int OwnerId { get; set; }
        /// <summary>
        /// ApiUserId and the violation report carry IgnoreDataMember, so data-contract
        /// serialization skips them.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
        public bool LitigationHoldEnabled { get; set; }
        public string RetentionUrl { get; set; }
        public string RetentionComment { get; set; }
        public string LitigationHoldDuration { get; set; }
        [IgnoreDataMember]
        public ResourceQtyViolationReportDto ViolationResourcesReport { get; set; }

    }
}
