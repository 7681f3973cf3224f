namespace BRARENEX.Common.HttpRequest.Method
{
    /// <summary>
    /// The HTTP verbs a request to a service is sent with.
    /// </summary>
    public enum HttpMethod
    {
        Get,
        Post,
        Put,
        Delete
    }
}
