namespace BRARENEX.Workflow.Apis.Models.Shared
{
    /// <summary>
    /// The answer of a request refused: its status code and why.
    /// </summary>
    public class ExceptionResultDto
    {
        public int Code { get; set; }

        public string Message { get; set; }
    }

    /// <summary>
    /// The answer of an update done.
    /// </summary>
    public class UpdateResultDto : StatusDto
    {
    }

    /// <summary>
    /// The answer of a delete done.
    /// </summary>
    public class DeleteResultDto : StatusDto
    {
    }
}
