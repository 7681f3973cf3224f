namespace BRARENEX.Web.Common.Enums
{
    /// <summary>
    /// The sign-up state of an organization the panel enables: Temporary while it is saved for
    /// later, Active once its sign-up is finished.
    /// </summary>
    public enum OrganizationStatus
    {
        Active,
        Temporary
    }
}
