namespace BRARENEX.Web.Integration.Enums
{
    /// <summary>
    /// Whose an organization is; the organizations the back end keeps are its customers'.
    /// </summary>
    public enum OrganizationType
    {
        Customer
    }
}
