namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    /// <summary>
    /// A mail-enabled group of an organization's directory: its record, names, address and place.
    /// </summary>
    public class ActiveDirectoryExchangeDistributionListDto
    {
        public int ExchangeDistributionListId { get; set; }
        public int OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public int OwnerId { get; set; }
        public string ListName { get; set; }
        public string Alias { get; set; }
        public string PrimaryEmailAddress { get; set; }
        public string DistinguishedName { get; set; }
        public string OrganizationalUnit { get; set; }
        public string ManagedBy { get; set; }
    }
}
