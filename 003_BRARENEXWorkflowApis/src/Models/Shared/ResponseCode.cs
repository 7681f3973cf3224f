namespace BRARENEX.Workflow.Apis.Models.Shared
{
    /// <summary>
    /// The outcome of an operation as a status code (StatusDto's Status and ReturnCode).
    /// </summary>
    public enum ResponseCode
    {
        Success = 1,
        Failure = 0
    }
}
