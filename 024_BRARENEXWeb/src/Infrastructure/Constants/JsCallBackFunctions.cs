namespace BRARENEX.Web.Infrastructure.Constants
{
    /// <summary>
    /// Script functions a save's answer names for the page to call next.
    /// </summary>
    public static class JsCallBackFunctions
    {
        public const string GoToManageAddResponseGroupPage = "GoToManageAddResponseGroupPage";
        public const string GoToManageUpdateResponseGroupPage = "GoToManageUpdateResponseGroupPage";
        public const string GoToManageForEditResponseGroupPage = "GoToManageForEditResponseGroupPage";
    }
}
