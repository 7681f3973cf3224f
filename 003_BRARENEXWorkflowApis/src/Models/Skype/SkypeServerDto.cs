namespace BRARENEX.Workflow.Apis.Models.Skype
{
    /// <summary>
    /// A Skype for Business server of an organization's response groups: its address and the login the
    /// panel connects with.
    /// </summary>
    public class SkypeServerDto
    {
        public int Id { get; set; }

        public int SkypeServerId { get; set; }

        public int SkypeGroupId { get; set; }

        public int OrganizationId { get; set; }

        public string ServerName { get; set; }

        public string Ip { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        /// <summary>
        /// The Skype server a user is enabled on, as the users' routes read it: its address, its SIP domain and its count of users.
        /// </summary>
        public string WebSite { get; set; }
        public SkypeSipDomainDto SipDomain { get; set; }
        public int TotalUsers { get; set; }
    }
}
