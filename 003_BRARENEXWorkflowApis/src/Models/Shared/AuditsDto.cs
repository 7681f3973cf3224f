/*
 * Carries a list of audit log entries and a total record count, alongside status fields inherited
 * from StatusDto.
 */
#region

using System.Collections.Generic;

#endregion

namespace BRARENEX.Workflow.Apis.Models.Shared
{
    public class AuditsDto : StatusDto
    {
        /// <summary>
        /// Initializes nothing, so AuditList stays null until a caller assigns it.
        /// </summary>
        public AuditsDto()
        {
        }

        public IList<AuditLogDto> AuditList { get; set; }
        public int TotalRecords { get; set; }
    }
}
