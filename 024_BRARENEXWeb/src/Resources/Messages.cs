using BRARENEX.Web.Common;

namespace BRARENEX.Web.Resources
{
    /// <summary>
    /// The captions and texts of the alert messages the controllers set, in the signed-in user's language.
    /// </summary>
    public static class Messages
    {
        public static string Error => Localizer.T("active-directory", "AlertError");
        public static string Success => Localizer.T("active-directory", "AlertSuccess");
        public static string DeleteSuccessMessage => Localizer.T("active-directory", "DeleteSuccess");
    }
}
