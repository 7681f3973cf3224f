namespace BRARENEX.Workflow.Apis.Models.Skype
{
    /// <summary>
    /// The endpoint a Skype for Business server role is provisioned through: the role (its id is the
    /// endpoint's), the server it is on, the role type and the administrator account (a SIP URI whose
    /// domain is the role's default SIP domain).
    /// </summary>
    public class ServerEndpoint
    {
        public int ApiEndpointId { get; set; }

        public int ApiServerRoleId { get; set; }

        public int ServerFarmId { get; set; }

        public int ServiceId { get; set; }

        public string AccountUri { get; set; }
    }

    /// <summary>
    /// A role type (service) an endpoint provides, such as Skype for Business.
    /// </summary>
    public class ServerService
    {
        public int ApiServiceId { get; set; }

        public string Name { get; set; }
    }
}
