namespace BRARENEX.Workflow.Apis.Models.Shared
{
    /// <summary>
    /// What a transaction answers a route with: the HTTP status code (StatusCodes) and the body.
    /// </summary>
    public class ProcessResponse
    {
        public int ResponseCode { get; set; }
        public object Response { get; set; }
    }
}
