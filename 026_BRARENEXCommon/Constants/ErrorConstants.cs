namespace BRARENEX.Common.Constants
{
    /// <summary>
    /// Codes of the errors the controllers raise; ValidationMessages gives the text of each.
    /// </summary>
    public static class ErrorConstants
    {
        public const string BadRequest = "BadRequest";
        public const string Required = "Required";
        public const string Invalid = "Invalid";
        public const string InvalidAccess = "InvalidAccess";

        /// <summary>
        /// A caller asked for the data of another user; the text takes that user ({0}) and the
        /// caller ({1}).
        /// </summary>
        public const string AccessedOtherUserData = "AccessedOtherUserData";

        /// <summary>
        /// A mailbox of the address asked for already exists.
        /// </summary>
        public const string ErrorUserMailboxAlreadyUsed = "A mailbox with this user principal name already exists.";
    }
}
