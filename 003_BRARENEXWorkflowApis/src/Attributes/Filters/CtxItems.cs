namespace BRARENEX.Workflow.Apis.Attributes.Filters
{
    /// <summary>
    /// Keys of the request items (HttpContext.Items) that hold the signed-in API user.
    /// </summary>
    public static class CtxItems
    {
        public const string ApiUserId = "ApiUserId";
        public const string ApiUserName = "ApiUserName";
        public const string ApiUserOwnerId = "ApiUserOwnerId";
    }
}
