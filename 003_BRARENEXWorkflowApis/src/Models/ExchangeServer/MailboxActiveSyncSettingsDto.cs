/*
 * Reports a mailbox's ActiveSync state and policy details along with the inherited status fields
 * and a resource violation report.
 */
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    public class MailboxActiveSyncSettingsDto : StatusDto
    {
        public bool IsActivated { get; set; }
        public string ActiveSyncMailboxPolicy { get; set; }
        public string DisplayName { get; set; }

        /// <summary>
        /// Held as strings, unlike the boolean IsActivated above.
        /// </summary>
        public string ActivesyncEnabled { get; set; }
        public string IsDefault { get; set; }
        public string Identity { get; set; }
        public string Name { get; set; }


        /// <summary>
        /// Kept out of serialization by serializers that honor IgnoreDataMember.
        /// </summary>
        [IgnoreDataMember]
        public ResourceQtyViolationReportDto ViolationResourcesReport { get; set; }
    }
}
