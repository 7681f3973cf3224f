namespace BRARENEX.Web.Common.Enums
{
    /// <summary>
    /// The columns a subscription list sorts by.
    /// </summary>
    public enum SortColumn
    {
        Name,
        SubscriptionId,
        CreatedOn
    }

    public enum SortOrder
    {
        Ascending,
        Descending
    }

    /// <summary>
    /// Whether a subscription is active or suspended; the states of a managed server that leave it
    /// out of the lists of servers to work on.
    /// </summary>
    public enum Status
    {
        Active,
        InActive,
        Incomplete,
        Cancelled,
        Archived,
        Deleted
    }
}
