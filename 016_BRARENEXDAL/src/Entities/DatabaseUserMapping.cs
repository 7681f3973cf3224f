using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A database user assigned to a database of the same server role.
    /// </summary>
    public class DatabaseUserMapping : BusinessBaseObject
    {
        public int DatabaseUserMappingId { get; set; }

        public int DatabaseId { get; set; }

        public int UserId { get; set; }

        public int ServerRoleId { get; set; }
    }
}
