namespace BRARENEX.Web.Infrastructure.Constants
{
    /// <summary>
    /// Messages shown after a save; {0} is what was saved, {1} what was done.
    /// </summary>
    public static class ValidationMessages
    {
        public const string SkypeGroupAddSuccess = "Response group '{0}': {1} done successfully.";
        public const string ActionFailed = "'{0}': {1} failed.";
    }
}
