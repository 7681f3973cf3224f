namespace BRARENEX.Workflow.Apis.Models.Skype
{
    /// <summary>
    /// The Skype pool endpoint a user is provisioned on, as its details show it.
    /// </summary>
    public class SkypeUserEndpointsDto
    {
        public int Id { get; set; }

        public string DisplayName { get; set; }

        public string SimpleName { get; set; }

        public string SipAddress { get; set; }

        public string PoolName { get; set; }

        public string SipDomain { get; set; }

        public string Version { get; set; }

        public string Domain { get; set; }
    }
}
