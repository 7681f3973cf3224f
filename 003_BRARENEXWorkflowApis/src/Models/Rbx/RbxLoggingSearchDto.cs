namespace BRARENEX.Workflow.Apis.Models.Rbx
{
    /// <summary>
    /// Search criteria for log entries of one server, filtered by operation type.
    /// </summary>
    public class RbxLoggingSearchDto
    {
        public int ServerId { get; set; }

        public string OperationType { get; set; }
    }
}
