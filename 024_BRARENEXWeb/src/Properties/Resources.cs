using BRARENEX.Web.Common;

namespace BRARENEX.Web.Properties
{
    /// <summary>
    /// The panel's texts the controllers use, in the signed-in user's language.
    /// </summary>
    public static class Resources
    {
        public static string NoActiveDirectoryGroupsforOrganization => Localizer.T("active-directory", "NoGroups");
    }
}
