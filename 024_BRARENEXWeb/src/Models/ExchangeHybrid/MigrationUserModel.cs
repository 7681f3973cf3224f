/*
 * Describes one user's mailbox migration and derives from Status and ErrorSummary a combined
 * status text and a 0/1 removal flag.
 */
using System;

namespace BRARENEX.Web.Models.ExchangeHybrid
{
    public class MigrationUserModel
    {
        public MigrationUserModel()
        {
        }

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

        public string LastSuccessfulSyncTime { get; set; }

        /// <summary>
        /// Adds ": " and ErrorSummary only when the summary is non-empty, so Failed with Timeout
        /// gives "Failed: Timeout" and a null summary gives "Failed".
        /// </summary>
        public string StatusWithError
        {
            get
            {
                return Status + (null == ErrorSummary || 0 == ErrorSummary.Length ? "" : ": " + ErrorSummary);
            }
        }

        /// <summary>
        /// Gives 1 only for Failed or CorruptedSync in any case; the null check runs before Equals
        /// is called.
        /// </summary>
        public int ShowRemoveOption
        {
            get
            {
                return null != Status &&
                    (Status.Equals("Failed", StringComparison.CurrentCultureIgnoreCase) ||
                    Status.Equals("CorruptedSync", StringComparison.CurrentCultureIgnoreCase))
                    ? 1
                    : 0;
            }
        }
    }
}
