/*
 * Describes one user's migration progress: identity, mailbox id, status and workflow text, skipped
 * and synced item counts, error summary and last sync time. A second type wraps a list of these
 * users and inherits the shared status fields so a single response can report the outcome too.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Office365
{
    public class MigrationUserDto
    {
        public string Username { get; set; }
        public string EmailAddress { get; set; }

        public string MailboxGuid { get; set; }
        public string Status { get; set; }
        public string State { get; set; }
        public string StatusSummary { get; set; }
        public string WorkflowStage { get; set; }
        public string WorkflowStep { get; set; }
        public int SkippedItemCount { get; set; }
        public int SyncedItemCount { get; set; }
        public string ErrorSummary { get; set; }
        /// <summary>
        /// The sync time is kept as text, so callers must parse it themselves before comparing
        /// times.
        /// </summary>
        public string LastSuccessfulSyncTime { get; set; }
    }

    public class MigrationUserListDto : StatusDto
    {
        /// <summary>
        /// No constructor creates this list, so it stays null until a caller assigns it.
        /// </summary>
        public IList<MigrationUserDto> MigrationUsers { get; set; }
    }
}
