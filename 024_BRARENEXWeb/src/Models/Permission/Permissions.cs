namespace BRARENEX.Web.Models.Permission
{
    /// <summary>
    /// The rights of the signed-in user that a page checks; the VLAN pages hold one and check none.
    /// </summary>
    public class Permissions
    {
    }
}
