using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A binding of a server: the name a role's service is reached by on that server, and the
    /// address it answers at.
    /// </summary>
    public class ServerBindings : BusinessBaseObject
    {
        public int ServerBindingsId { get; set; }

        public int ServerId { get; set; }

        /// <summary>
        /// The role the binding serves on the server.
        /// </summary>
        public int RoleId { get; set; }

        public string BindingName { get; set; }

        public string ServerIp { get; set; }

        /// <summary>
        /// A binding of a remote role (reached through another server).
        /// </summary>
        public bool IsRemote { get; set; }

        /// <summary>
        /// Whether the role service is up; lookups refuse a server whose binding is not active.
        /// </summary>
        public bool IsActive { get; set; }
    }
}
