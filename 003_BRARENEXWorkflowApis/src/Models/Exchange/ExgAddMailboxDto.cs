namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    /// <summary>
    /// Base members come from ExgMailboxDto; this adds only the user choice.
    /// </summary>
    public class ExgAddMailboxDto : ExgMailboxDto
    {
        /// <summary>
        /// When false an existing user will be assigned the mailbox
        /// </summary>
        public bool CreateNewUser { get; set; } = true;
        /// <summary>
        /// Identity of the user that will be assigned the new mailbox
        /// </summary>
        public string ExistingMailboxUserName { get; set; }
    }
}
