namespace BRARENEX.Web.Common.Enums
{
    /// <summary>
    /// The outcome of a call to the back end or of a file's save.
    /// </summary>
    public enum ResultType
    {
        Success = 0,

        Failure = 1
    }
}
