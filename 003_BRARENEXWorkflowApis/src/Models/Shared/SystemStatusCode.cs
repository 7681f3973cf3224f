namespace BRARENEX.Workflow.Apis.Models.Shared
{
    /// <summary>
    /// The status codes the workflow transactions answer in StatusDto.StatusCode, named as the HTTP
    /// statuses they stand for.
    /// </summary>
    public static class SystemStatusCode
    {
        public const string OK = "OK";

        public const string NotFound = "NotFound";

        public const string NotAuthorized = "NotAuthorized";

        public const string InternalServerError = "InternalServerError";
    }
}
