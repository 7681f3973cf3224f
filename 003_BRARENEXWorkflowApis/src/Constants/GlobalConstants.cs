namespace BRARENEX.Workflow.Apis.Constants
{
    /// <summary>
    /// Values shared by the actions.
    /// </summary>
    public static class GlobalConstants
    {
        /// <summary>
        /// The key of the links the back end sends by e-mail (Cryptography.Encrypt/Decrypt).
        /// </summary>
        public const string Key = "BRARENEX-user-links";

        /// <summary>
        /// The codes (ErrorCode) of a refusal the actions answer with their own status: a name in
        /// use (409), nothing of that id (404), still used elsewhere (409).
        /// </summary>
        public const string NAME_ALREADY_EXISTS = "NameAlreadyExists";
        public const string OBJECT_NOT_FOUND = "ObjectNotFound";
        public const string USED_IN_ANOTHER_TABLE = "UsedInAnotherTable";

        /// <summary>
        /// The operation type of a control server's PKI tool.
        /// </summary>
        public const string PKI = "PKI";
    }
}
