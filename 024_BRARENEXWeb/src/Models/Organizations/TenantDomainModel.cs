namespace BRARENEX.Web.Models.Organizations
{
    /// <summary>
    /// A mail domain of an organization a mailbox may take (the first is the default).
    /// </summary>
    public class TenantDomainModel
    {
        public string DomainName { get; set; }

        public bool IsDefault { get; set; }

        public string DomainDescription { get; set; }
    }
}
