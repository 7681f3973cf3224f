namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// An Exchange organization in the organization sync list, with its AD and resource sync flags.
    /// </summary>
    public class ExgOrganizationModel
    {
        public int ID { get; set; }
        public string OrganizationName { get; set; }
        public string OUSuffix { get; set; }
        public string SubDomainName { get; set; }
        public bool ADSyncInd { get; set; }
        public bool ResourceSyncInd { get; set; }
        public string ADSuffix1 { get; set; }
        public string ADSuffix2 { get; set; }
    }
}
