namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// The result of a mailbox operation as the mailbox pages read it: Status 1 when the back end did
    /// it, 0 when it refused or failed (ErrorMessage says why), StatusMessage what the page shows.
    /// </summary>
    public class ExgMailboxOperationResult
    {
        public int Status { get; set; }

        public string StatusMessage { get; set; }

        public string ErrorMessage { get; set; }
    }

    /// <summary>
    /// The result of a mailbox read: EntityModel is what the back end answered.
    /// </summary>
    public class ExgMailboxOperationResult<T> : ExgMailboxOperationResult
    {
        public T EntityModel { get; set; }
    }
}
