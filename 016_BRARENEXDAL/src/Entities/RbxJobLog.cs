using System;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// One entry of the log of a backup job (or, IsRecovery, a rebuild job) of a managed server (ServerId);
    /// a job's summary entry is marked IsSummary.
    /// </summary>
    public class RbxJobLog
    {
        public int Id { get; set; }
        public Guid JobId { get; set; }
        public int ServerId { get; set; }
        /// <summary>
        /// The server a rebuild job restores onto (0 for a backup job).
        /// </summary>
        public int TargetServerId { get; set; }
        public bool IsRecovery { get; set; }
        public bool IsSummary { get; set; }
        public string Source { get; set; }
        public string Level { get; set; }
        public string Message { get; set; }
        public DateTime CreatedDate { get; set; }
    }
}
