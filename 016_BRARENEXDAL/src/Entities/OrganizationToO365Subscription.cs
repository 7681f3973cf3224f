namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// The link of an organization to an Office 365 subscription it holds.
    /// </summary>
    public class OrganizationToO365Subscription
    {
        public int OrganizationId { get; set; }
        public int O365SubscriptionId { get; set; }
        public bool IsDeleted { get; set; }
    }
}
