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
    /// Whether a subscription is active or suspended.
    /// </summary>
    public enum Status
    {
        Active,
        InActive
    }
}
