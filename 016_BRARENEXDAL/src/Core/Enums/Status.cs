namespace BRARENEX.DAL.Core.Enums
{
    /// <summary>
    /// The outcome of a repository call that answers a status (AddOrUpdate(where, set)).
    /// </summary>
    public enum Status
    {
        Failure = 0,
        Success = 1
    }
}
