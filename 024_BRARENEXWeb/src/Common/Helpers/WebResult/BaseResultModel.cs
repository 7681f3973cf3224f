namespace BRARENEX.Common.Helpers.WebResult
{
    /// <summary>
    /// The outcome of a page's action as its script reads it: whether it was done, its message and
    /// code, and whether the page reloads.
    /// </summary>
    public class BaseResultModel
    {
        public bool Result { get; set; }
        public string Message { get; set; }
        public OperationResult Operation { get; set; }
        public string ResultCode { get; set; }
        public bool ReloadPage { get; set; }
    }

    /// <summary>
    /// How an action ended.
    /// </summary>
    public enum OperationResult
    {
        Ok
    }
}
