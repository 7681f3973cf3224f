namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    /// <summary>
    /// A user of a resource mailbox's booking policy list: user name, address and domain.
    /// </summary>
    public class PolicyUsersDto
    {
        public string UserName { get; set; }
        public string EmailId { get; set; }
        public string DomainName { get; set; }
    }

    /// <summary>
    /// A delegate of a resource mailbox: user name, address and domain.
    /// </summary>
    public class ResourceDelegatesDto
    {
        public string UserName { get; set; }
        public string EmailId { get; set; }
        public string DomainName { get; set; }
    }
}
