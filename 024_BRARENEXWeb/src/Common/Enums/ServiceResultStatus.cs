namespace BRARENEX.Web.Common.Enums
{
    /// <summary>
    /// The outcome of a back-end call as a page tests it (Fail is Failed's other name).
    /// </summary>
    public enum ServiceResultStatus
    {
        Success,
        Failed,
        Fail = Failed
    }

    /// <summary>
    /// The kind of item a list of Office 365 tenants is offered for.
    /// </summary>
    public enum ItemTypes
    {
        Mailbox,
        ResourceMailbox
    }
}
