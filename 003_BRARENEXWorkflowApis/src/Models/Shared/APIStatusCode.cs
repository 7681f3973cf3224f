namespace BRARENEX.Workflow.Apis.Models.Shared
{
    /// <summary>
    /// The status codes the back end answers with; their texts are the rows of the status table.
    /// </summary>
    public enum APIStatusCode
    {
        Success = 200,
        EmailWithMatchingEmailIdNotFound = 404
    }
}
