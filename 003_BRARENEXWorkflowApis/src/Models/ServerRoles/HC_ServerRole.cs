namespace BRARENEX.Workflow.Apis.Models.ServerRoles
{
    /// <summary>
    /// The identity of a server role as a request names it: the server and role, the role's name and
    /// description, and the remote desktop port it is reached at.
    /// </summary>
    public class HC_ServerRole
    {
        public int ServerId { get; set; }

        public int ServerRoleId { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public int? RdpPort { get; set; }
    }
}
