using BRARENEX.Web.Common;

namespace BRARENEX.Web.Localization
{
    /// <summary>
    /// The logging pages' messages (resource set "logging").
    /// </summary>
    public static class LoggingResources
    {
        public static string LogDeleted => Localizer.T("logging", "LogDeleted");

        public static string LogDeleteError => Localizer.T("logging", "LogDeleteError");
    }
}
