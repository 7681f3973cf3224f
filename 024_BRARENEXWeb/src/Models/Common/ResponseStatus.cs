namespace BRARENEX.Web.Models.Common
{
    /// <summary>
    /// Outcome of a request answered to the browser as JSON.
    /// </summary>
    public enum ResponseStatus
    {
        SUCCESS,
        ERROR
    }
}
