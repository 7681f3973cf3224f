using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis
{
    /// <summary>
    /// Builds the answers of the routes from their message codes.
    /// </summary>
    public static class ObjectFactory
    {
        private static readonly Dictionary<string, string> _defaultErrors = new Dictionary<string, string>
        {
            { MessageCodes.AmazonInputModelIsInvalid, "The IaaS provider's name or input is invalid." }
        };

        /// <summary>
        /// The text of the error with the code (the code itself when it has no text).
        /// </summary>
        public static string CreateDefaultErrorResponse(string messageCode)
        {
            string message;
            return _defaultErrors.TryGetValue(messageCode, out message) ? message : messageCode;
        }
    }
}
