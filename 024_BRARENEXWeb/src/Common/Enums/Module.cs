namespace BRARENEX.Web.Common.Enums
{
    /// <summary>
    /// The panel's modules whose user roles are asked for (UserRolesServiceClient.GetUserRolesByModule).
    /// </summary>
    public enum Module
    {
        User
    }
}
