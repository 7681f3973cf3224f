namespace BRARENEX.Workflow.Services
{
    /// <summary>
    /// The messages the transactions answer with.
    /// </summary>
    public static class Messages
    {
        public const string TokenEmailSuccess = "The user's tokens were revoked.";

        public const string TokenEmailFail = "The user has no token to revoke.";
    }
}
