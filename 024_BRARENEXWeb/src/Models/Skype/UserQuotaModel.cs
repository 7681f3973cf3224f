namespace BRARENEX.Web.Models.Skype
{
    /// <summary>
    /// The quota row of a Skype organization's SIP domain (the domain grid of AddSkypeOrganization):
    /// the domain, the Skype server it is on and its provider.
    /// </summary>
    public class UserQuotaModel
    {
        public int OrganizationId { get; set; }
        /// <summary>
        /// The organization the row was read from, when it is shown for another.
        /// </summary>
        public SkypeOrganizationModel OritionalOrganization { get; set; }
        public string VLanId { get; set; }
        public string DomainName { get; set; }
        public int LyncServerId { get; set; }
        public string ServerName { get; set; }
        public int ProviderId { get; set; }
        public string ProviderName { get; set; }
    }
}
