namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    /// <summary>
    /// How the Exchange server took a command: IsPSError with the server's message and the panel's
    /// error code when it refused; CommandCounter counts the commands a bulk run asked.
    /// </summary>
    public class CommandStatusDto
    {
        public bool IsPSError { get; set; }
        public string PSErrorMessage { get; set; }
        public string UIErrorCode { get; set; }
        public int CommandCounter { get; set; }
    }

    /// <summary>
    /// A reseller tenant's mailboxes: those assigned to it and those it pays for that are not reserved.
    /// </summary>
    public class TenantInfo
    {
        public int MailboxAssingedCount { get; set; }
        public int MailboxUnReservedCount { get; set; }
    }

    /// <summary>
    /// Which lists are asked for: those the user mailbox (its id) is a member of.
    /// </summary>
    public class UnAssignedListTypesDto
    {
        public int UserMailbox { get; set; }
    }
}
