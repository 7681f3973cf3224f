namespace BRARENEX.Workflow.Apis.Models.Shared
{
    /// <summary>
    /// The outcome code of a transaction that answers a code (the SharePoint users' actions switch on it).
    /// </summary>
    public enum TransactionStatus
    {
        Success,
        Failed,
        UnknownError,
        NotFound,
        BadRequest,
        DataDuplication,
        MaxLimit,
        InvalidServerRole,
        AdminUserLoginMissingOnSite,
        AdminUserLoginWrongOnSite
    }

    /// <summary>
    /// A transaction's outcome code with what it found.
    /// </summary>
    public class TransactionResultDto
    {
        public TransactionStatus ResultCode { get; set; }
        public object Result { get; set; }
    }

    /// <summary>
    /// A page of a list: the transaction's outcome with the page, the search it answers and the count of all matches.
    /// </summary>
    public class TransactionListResultDto
    {
        public TransactionResultDto TResult { get; set; }
        public object DisplayCriteria { get; set; }
        public int TotalRecords { get; set; }
    }
}
