namespace BRARENEX.Workflow.Services
{
    /// <summary>
    /// The messages the transactions answer with.
    /// </summary>
    public static class Messages
    {
        public const string TokenEmailSuccess = "The user's tokens were revoked.";

        public const string TokenEmailFail = "The user has no token to revoke.";

        public const string TicketRegisterSuccess = "The ticket was deleted.";

        public const string TicketRegisterFail = "The ticket was not found.";

        public const string CategoryDeleteSuccess = "The ticket category was deleted.";

        public const string CategoryDeleteFail = "The ticket category was not found.";
    }
}
