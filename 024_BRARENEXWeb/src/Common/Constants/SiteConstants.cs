namespace BRARENEX.Web.Common
{
    /// <summary>
    /// Fixed options of the panel's pages: the two kinds of Skype for Business server a role offers.
    /// </summary>
    public static class SiteConstants
    {
        public const string SKYPE_DEFAULT_SERVER_TEXT = "Default Skype for Business server";
        public const string SKYPE_DEFAULT_SERVER_VALUE = "Default";
        public const string SKYPE_SERVER_TEXT = "Skype for Business server";
        public const string SKYPE_SERVER_VALUE = "Skype";
    }
}
