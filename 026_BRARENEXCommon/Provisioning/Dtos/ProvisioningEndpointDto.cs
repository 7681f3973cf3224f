namespace BRARENEX.Common.Provisioning.Dtos
{
    /// <summary>
    /// The endpoints an entity (a cluster) publishes its events, data and notifications to.
    /// </summary>
    public class ProvisioningEndpointDto
    {
        public int EntityType { get; set; }
        public string EntityName { get; set; }
        public string RoleName { get; set; }
        public string UserName { get; set; }
        public string EventPublishEndpoint { get; set; }
        public string DataPublishEndpoint { get; set; }
        public string NotificationPublishEndpoint { get; set; }
    }
}
