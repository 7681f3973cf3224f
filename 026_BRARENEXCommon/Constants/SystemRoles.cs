namespace BRARENEX.Common.Constants
{
    /// <summary>
    /// The users' roles, by their ids in the userrole table.
    /// </summary>
    public enum SystemRoles
    {
        Admin = 1,
        Reseller = 2,
        Client = 3
    }
}
