using BRARENEX.Web.Common;

namespace BRARENEX.Web
{
    /// <summary>
    /// The e-mail template pages' texts (resource set "email-templates").
    /// </summary>
    public static class HCResources
    {
        public static string ACTIVE => Localizer.T("email-templates", "Active");

        public static string INACTIVE => Localizer.T("email-templates", "Inactive");

        public static string ENABLE => Localizer.T("email-templates", "Enable");

        public static string DISABLE => Localizer.T("email-templates", "Disable");

        public static string DELETE_EMAIL_TEMPLATE => Localizer.T("email-templates", "DeleteEmailTemplate");
    }
}
