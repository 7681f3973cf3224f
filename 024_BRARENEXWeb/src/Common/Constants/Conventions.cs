namespace BRARENEX.Web.Common.Constants
{
    /// <summary>
    /// The names of the panel's actions and controllers that redirects point at.
    /// </summary>
    public static class Conventions
    {
        public static class Url
        {
            public const string Index = "Index";

            public const string AccessDenied = "AccessDenied";
        }

        public static class Controllers
        {
            public const string Office365MailDomains = "Office365MailDomains";

            public const string User = "User";
        }
    }

    /// <summary>
    /// The names of the systems a signed-in user may come from (ClaimModel.SystemName).
    /// </summary>
    public static class SystemNames
    {
        public const string Hcm = "Hcm";
    }

    /// <summary>
    /// Fixed contents of page values.
    /// </summary>
    public static class Contents
    {
        public const string Empty = "";
    }
}
