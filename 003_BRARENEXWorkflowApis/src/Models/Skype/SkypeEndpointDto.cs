namespace BRARENEX.Workflow.Apis.Models.Skype
{
    /// <summary>
    /// An endpoint of a SIP domain on a pool's server, for one modality.
    /// </summary>
    public class SkypeEndpointDto
    {
        public string Type { get; set; }
        public int AccessEdge { get; set; }
        public int ApplicationId { get; set; }
        public int DeploymentState { get; set; }
        public string DisplayName { get; set; }
        public int DynamicRegistrar { get; set; }
        public string Modality { get; set; }
        public string SipDomain { get; set; }
        public string UserName { get; set; }
        public bool IsNew { get; set; }
        public bool IsSkupeSip { get; set; }
        public int PageSize { get; set; }
        public int PageNumber { get; set; }
        public int SortOrder { get; set; }
        public string SortField { get; set; }
        public int ServerId { get; set; }

        /// <summary>
        /// The address the endpoint is called at (user name @ SIP domain).
        /// </summary>
        public string Number { get; set; }
    }

    public class EndpointDeleteDto
    {
        public int EndpointId { get; set; }
        public string ServerRole { get; set; }
    }

    /// <summary>
    /// The Skype for Business services a pool's licence may hold.
    /// </summary>
    public enum sfbServices
    {
        SkypeSipDomain = 1,
        SkypeFederatedDomain = 2
    }
}
