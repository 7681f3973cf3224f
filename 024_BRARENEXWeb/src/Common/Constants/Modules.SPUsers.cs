namespace BRARENEX.Web.Common.Constants
{
    public static partial class Modules
    {
        /// <summary>
        /// Users of SharePoint sites (SharePointUserController, prefix "sharepoint", routes under
        /// "sites/{siteId}/users").
        /// </summary>
        public static class SPUsers
        {
            public const string BASE_SP_USER_URL = "/sharepoint/users";
        }
    }
}
