/*
 * Holds one migration batch's counts, dates and endpoints for display, and turns its Status into
 * two 0/1 flags for the complete and remove actions. Both flags are recomputed from Status on each
 * read, so setting Status alone changes them.
 */
using System;

namespace BRARENEX.Web.Models.ExchangeHybrid
{
    public class MigrationBatchInfoModel
    {
        public MigrationBatchInfoModel()
        {

        }

        public string Identity { get; set; }

        public string Status { get; set; }

        public int TotalCount { get; set; }

        public int SyncedCount { get; set; }

        public int FinalizedCount { get; set; }

        public int FailedCount { get; set; }

        public string MigrationType { get; set; }

        public string BatchDirection { get; set; }

        public string CreationDateTime { get; set; }

        public string StartDateTime { get; set; }

        public string TargetDeliveryDomain { get; set; }

        public string SourceEndPoint { get; set; }

        public string TargetEndPoint { get; set; }

        public string CompleteAfter { get; set; }

        public string InitialSyncDateTime { get; set; }

        public string InitialSyncDuration { get; set; }

        public string CreatedBy { get; set; }

        public string LastSyncedTime { get; set; }

        /// <summary>
        /// Yields 1 only when Status is Synced, AutoSuspended or Suspended, ignoring case under the
        /// current culture; a null Status or any other value, such as "InProgress", gives 0.
        /// </summary>
        public int ShowCompleteOption
        {
            get
            {
                return null == this.Status ||
                    !(
                    this.Status.Equals("Synced", StringComparison.CurrentCultureIgnoreCase) ||
                    this.Status.Equals("AutoSuspended", StringComparison.CurrentCultureIgnoreCase) ||
                    this.Status.Equals("Suspended", StringComparison.CurrentCultureIgnoreCase))
                    ? 0
                    : 1;
            }
        }
        /// <summary>
        /// Yields 1 for Failed or Completed in any letter case; a null Status or any other value,
        /// such as "Syncing", gives 0.
        /// </summary>
        public int ShowRemoveOption
        {
            get
            {
                return null == Status ||
                    !(
                    Status.Equals("Failed", StringComparison.CurrentCultureIgnoreCase) ||
                    Status.Equals("Completed", StringComparison.CurrentCultureIgnoreCase))
                    ? 0
                    : 1;
            }
        }

    }
}
