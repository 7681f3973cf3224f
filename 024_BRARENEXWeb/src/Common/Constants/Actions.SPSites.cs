namespace BRARENEX.Web.Common.Constants
{
    public static partial class Actions
    {
        /// <summary>
        /// SharePoint sites. The back end adds a site by a POST to the base path; it lists sites and
        /// subsites by a GET and takes a site's id in the path ("sites/{id}": GET details, DELETE
        /// removes; ".../{id}/subsites" lists and adds subsites, ".../{id}/stats" gives the
        /// statistics), so the other actions, which post their searches or send the id in the
        /// query, are not served.
        /// </summary>
        public static class SPSites
        {
            public const string ADD_SITE = "";
            public const string GET_ALL_SITES = "/list";
            public const string GET_SITE_DETAIL = "/detail";
            public const string DELETE_SP_SITE = "/delete";
            public const string GET_ALL_SUBSITES = "/subsites/list";
            public const string ADD_SUBSITE = "/subsites/add";
            public const string GET_SUBSITE_DETAIL = "/subsites/detail";
            public const string GET_STATS = "/stats";
        }
    }
}
