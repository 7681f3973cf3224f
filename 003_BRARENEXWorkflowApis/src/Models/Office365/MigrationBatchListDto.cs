/*
 * Describes migration batches as returned to a caller. MigrationBatchInfoDto holds one batch's
 * identity, status, per-state counts, direction, endpoints and timing, and MigrationBatchListDto
 * wraps a list of these together with the status members from StatusDto. Both are plain property
 * bags: no member computes, parses or checks anything. Times and durations are kept as strings
 * exactly as supplied, so any formatting or parsing belongs to the code that fills or reads them.
 */
using System.Collections.Generic;
using System.Web;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Office365
{
    /// <summary>
    /// Does not derive from StatusDto, so a single batch carries no status block of its own; status
    /// travels on the enclosing list.
    /// </summary>
    public class MigrationBatchInfoDto
    {
        string identity = null;
        public string Identity
        {
            get { return identity; }
            set { identity = value; }
        }
        string status = null;
        public string Status
        {
            get { return status; }
            set { status = value; }
        }
        /// <summary>
        /// The four counts are stored independently. Nothing ties SyncedCount, FinalizedCount or
        /// FailedCount to TotalCount, so their sum need not equal it.
        /// </summary>
        int totalCount = 0;
        public int TotalCount
        {
            get { return totalCount; }
            set { totalCount = value; }
        }
        int syncedCount = 0;
        public int SyncedCount
        {
            get { return syncedCount; }
            set { syncedCount = value; }
        }
        int finalizedCount = 0;
        public int FinalizedCount
        {
            get { return finalizedCount; }
            set { finalizedCount = value; }
        }
        int failedCount = 0;
        public int FailedCount
        {
            get { return failedCount; }
            set { failedCount = value; }
        }
        string migrationType = null;
        public string MigrationType
        {
            get { return migrationType; }
            set { migrationType = value; }
        }
        string batchDirection = null;
        public string BatchDirection
        {
            get { return batchDirection; }
            set { batchDirection = value; }
        }
        /// <summary>
        /// Kept as text rather than DateTime, so an empty or malformed value is accepted as is.
        /// Sorting on these strings compares characters, not points in time.
        /// </summary>
        string creationDateTime = null;
        public string CreationDateTime
        {
            get { return creationDateTime; }
            set { creationDateTime = value; }
        }
        string startDateTime = null;
        public string StartDateTime
        {
            get { return startDateTime; }
            set { startDateTime = value; }
        }
        string targetDeliveryDomain = null;
        public string TargetDeliveryDomain
        {
            get { return targetDeliveryDomain; }
            set { targetDeliveryDomain = value; }
        }
        string sourceEndPoint = null;
        public string SourceEndPoint
        {
            get { return sourceEndPoint; }
            set { sourceEndPoint = value; }
        }
        string targetEndPoint = null;
        public string TargetEndPoint
        {
            get { return targetEndPoint; }
            set { targetEndPoint = value; }
        }
        string completeAfter = null;
        public string CompleteAfter
        {
            get { return completeAfter; }
            set { completeAfter = value; }
        }
        string initialSyncDateTime = null;
        public string InitialSyncDateTime
        {
            get { return initialSyncDateTime; }
            set { initialSyncDateTime = value; }
        }
        /// <summary>
        /// A duration held as text in whatever format the code that fills it chose; no TimeSpan
        /// conversion happens here.
        /// </summary>
        string initialSyncDuration = null;
        public string InitialSyncDuration
        {
            get { return initialSyncDuration; }
            set { initialSyncDuration = value; }
        }
        string createdBy = null;
        public string CreatedBy
        {
            get { return createdBy; }
            set { createdBy = value; }
        }
        string lastSyncedTime = null;
        public string LastSyncedTime
        {
            get { return lastSyncedTime; }
            set { lastSyncedTime = value; }
        }
    }

    public class MigrationBatchListDto : StatusDto
    {
        /// <summary>
        /// Unlike the other fields, this one has no initializer, so the list is null until
        /// assigned. A list that was never set therefore reads as null, while one with no batches
        /// reads as empty.
        /// </summary>
        IList<MigrationBatchInfoDto> migrationBatches;
        public IList<MigrationBatchInfoDto> MigrationBatches
        {
            get { return migrationBatches; }
            set { migrationBatches = value; }
        }
    }
}
