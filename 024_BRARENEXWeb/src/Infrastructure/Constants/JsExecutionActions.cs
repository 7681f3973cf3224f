namespace BRARENEX.Web.Infrastructure.Constants
{
    /// <summary>
    /// What the page's script does with a save's answer.
    /// </summary>
    public static class JsExecutionActions
    {
        public const string WebGridReload = "WebGridReload";
        public const string ThrowException = "ThrowException";
    }
}
