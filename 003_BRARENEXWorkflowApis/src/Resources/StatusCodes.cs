namespace BRARENEX.Workflow.Apis.Resources
{
    /// <summary>
    /// The status codes (and their texts) the OS templates transaction puts in its results'
    /// StatusCode and Message: 0 done, 2 failed.
    /// </summary>
    public static class StatusCodes
    {
        public const string Status0Ok = "0";

        public const string Status0OkMessage = "The operation was completed successfully.";

        public const string Status2OperationFailed = "2";

        public const string Status2OperationFailedMessage = "The operation could not be completed.";

        /// <summary>
        /// A StatusDto's Status: done, failed, or refused as the request stands.
        /// </summary>
        public const string Success = "Success";

        public const string Failure = "Failure";

        public const string Error = "Error";

        /// <summary>
        /// A StatusDto's StatusCode when the call succeeded.
        /// </summary>
        public const string OK = "OK";

        /// <summary>
        /// The HTTP status codes a transaction answers a route with (ProcessResponse.ResponseCode).
        /// </summary>
        public const int Status200OK = 200;
        public const int Status201Created = 201;
        public const int Status400BadRequest = 400;
        public const int Status404NotFound = 404;
        public const int Status409Conflict = 409;
    }
}
