namespace BRARENEX.Workflow.Apis.Constants
{
    /// <summary>
    /// The messages of a SIP service that can't be reached: the marker its answer's message starts with, and the
    /// message the routes answer with.
    /// </summary>
    public static partial class Constants
    {
        public const string ERROR_CONN = "Unable to connect to the remote server";

        public const string ERROR_CONN_MESSAGE = "The SIP service can't be reached; try again later.";
    }
}
