namespace BRARENEX.Web.Constants
{
    /// <summary>
    /// The plain answers of an action a page's script reads: done or not.
    /// </summary>
    public static class ResponseConstants
    {
        public const string Success = "success";
        public const string Error = "error";
    }
}
