namespace BRARENEX.Web.Common.Enums
{
    /// <summary>
    /// The kinds of a SharePoint farm's servers its statistics are shown for: APA, the application
    /// servers, show the web applications of the farm's organizations; any other the quota assigned.
    /// </summary>
    public enum Roles
    {
        APA
    }
}
