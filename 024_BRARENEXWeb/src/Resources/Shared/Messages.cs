using BRARENEX.Web.Common;

namespace BRARENEX.Web.Resources.Shared
{
    /// <summary>
    /// Messages shared by the panel's pages (resource set "shell").
    /// </summary>
    public static class Messages
    {
        public static string Executed => Localizer.T("shell", "Executed");
    }
}
