namespace BRARENEX.Workflow.Apis.Models.Shared
{
    /// <summary>
    /// A size limit in kilobytes; no value means no limit.
    /// </summary>
    public class SizeDto
    {
        public int? SizeKB { get; set; }
    }
}
