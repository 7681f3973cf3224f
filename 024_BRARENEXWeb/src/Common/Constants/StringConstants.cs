namespace BRARENEX.Web.Common.Constants
{
    /// <summary>
    /// The texts a list's filter shows when it is not narrowed to one website or user, or is
    /// narrowed to what belongs to no user.
    /// </summary>
    public static class StringConstants
    {
        public const string AllWebsites = "All Websites";
        public const string AllUsers = "All Users";
        public const string Unassigned = "Unassigned";
    }
}
