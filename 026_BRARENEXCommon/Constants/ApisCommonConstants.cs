namespace BRARENEX.Common.Constants
{
    /// <summary>
    /// Messages and values shared by the back end's transactions and helpers.
    /// </summary>
    public static class ApisCommonConstants
    {
        /// <summary>
        /// Message of the error raised when a step is registered without the action that runs it.
        /// </summary>
        public const string SetExceptionMsg = "The step's Execute action must be set.";

        /// <summary>
        /// Given to a server's agent as the password when its settings hold none.
        /// </summary>
        public const string DecrptKeyForNotProvidingPassword = "NoPasswordProvided";
    }
}
