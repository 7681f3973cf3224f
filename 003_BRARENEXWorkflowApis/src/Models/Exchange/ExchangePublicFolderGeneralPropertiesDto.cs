/*
 * Holds a public folder's general settings, keyed by organization and folder id: send and warning
 * limits, the item size limit, and retention and age limits in days.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class ExchangePublicFolderGeneralPropertiesDto : StatusDto
    {
        /// <summary>
        /// The organization of the folder.
        /// </summary>
        public int OrganizationId { get; set; }

        public int PublicFolderId { get; set; }
        public int ProhibitSend { get; set; }
        public int WarnAt { get; set; }
        public int MaxItemSize { get; set; }
        public int RetentionDays { get; set; }
        public int AgeLimitsDays { get; set; }
        public int CResourceId { get; set; }
    }
}
