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
    }
}
