namespace BRARENEX.Workflow.Apis.Models.Servers
{
    /// <summary>
    /// The answer when there was nothing to collect.
    /// </summary>
    public class NoDataDto
    {
        public string Message { get; set; } = "No data";
    }
}
