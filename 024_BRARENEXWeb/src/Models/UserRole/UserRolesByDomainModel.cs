namespace BRARENEX.Web.Models.UserRole
{
    /// <summary>
    /// A user role of a module, with the directory domain it belongs to ("" for the panel's own roles).
    /// </summary>
    public class UserRolesByDomainModel
    {
        public int RoleId { get; set; }
        public string Role { get; set; }
        public string Domain { get; set; }
    }
}
