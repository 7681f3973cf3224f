namespace BRARENEX.Web.Common.Enums
{
    /// <summary>
    /// The server roles that host organizations, by their role id in the roles catalogue.
    /// </summary>
    public enum ServerOrganizationActivityType
    {
        Exchange = 8,
        Skype = 9
    }
}
