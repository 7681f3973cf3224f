namespace BRARENEX.Workflow.Apis.Models.Rbx
{
    /// <summary>
    /// Search criteria for log entries of one server, filtered by operation type.
    /// </summary>
    public class RbxLoggingSearchDto
    {
        public int ServerId { get; set; }

        public string OperationType { get; set; }

        /// <summary>
        /// The backup (or, with IsRecovery, rebuild) job whose log is read, and how many entries.
        /// </summary>
        public System.Guid JobId { get; set; }

        public bool IsRecovery { get; set; }

        public int PageSize { get; set; }
    }
}
