namespace BRARENEX.DAL.Models.Common
{
    /// <summary>
    /// The direction a search's rows are ordered in.
    /// </summary>
    public enum SortOrder
    {
        Ascending,
        Descending
    }
}
