namespace BRARENEX.Web.Common.Enums
{
    /// <summary>
    /// Outcome of an add through a service client.
    /// </summary>
    public enum CreateResult
    {
        Success,
        NotUnique,
        Failed
    }

    /// <summary>
    /// Outcome of a change through a service client.
    /// </summary>
    public enum UpdateResult
    {
        Success,
        NotUnique,
        Failed
    }

    /// <summary>
    /// Outcome of a delete through a service client.
    /// </summary>
    public enum DeleteResult
    {
        Success,
        Failed
    }

    /// <summary>
    /// Outcome of enabling or disabling a mail domain.
    /// </summary>
    public enum MailDomainChangeStateResult
    {
        Success,
        Failed
    }
}
