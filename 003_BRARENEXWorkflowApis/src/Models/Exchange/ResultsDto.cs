namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    /// <summary>
    /// The answer of the public folder routes: the results (one object or a list), how many there
    /// are, what was done (CrudOperation) and whether it failed, with its message.
    /// </summary>
    public class ResultsDto
    {
        public bool IsError { get; set; }
        public int CrudOperationType { get; set; }
        public string StatusMessage { get; set; }
        public int TotalCount { get; set; }
        public dynamic Results { get; set; }
    }
}
