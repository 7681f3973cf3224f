namespace BRARENEX.Common.Constants
{
    /// <summary>
    /// Names of the HTTP methods, as the rights of a role are kept for them.
    /// </summary>
    public static class HttpMethodTypes
    {
        public const string GET = "GET";
        public const string POST = "POST";
        public const string PUT = "PUT";
        public const string DELETE = "DELETE";
    }
}
