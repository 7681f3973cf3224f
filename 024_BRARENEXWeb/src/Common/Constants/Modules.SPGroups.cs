namespace BRARENEX.Web.Common.Constants
{
    /// <summary>
    /// Base paths of the back end's modules; a client adds one of <see cref="Actions"/> to one of
    /// these and both to Config.ServiceRootUrl.
    /// </summary>
    public static partial class Modules
    {
        /// <summary>
        /// SharePoint groups (SharePointGroupController, prefix "sharepoint").
        /// </summary>
        public static class SPGroups
        {
            public const string BASE_SP_GROUP_URL = "/sharepoint/groups";
        }
    }
}
