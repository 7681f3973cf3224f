namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// An Exchange organization's mailbox databases: primary, archive and DD, each with its server,
    /// description and database.
    /// </summary>
    public class ExgOrganizationSyncModel
    {
        public int ID { get; set; }
        public string SubDomainName { get; set; }
        public string OrganizationName { get; set; }
        public string DistinguishedName { get; set; }
        public string PrimaryMailBoxDescription { get; set; }
        public int PrimaryMailBoxServerId { get; set; }
        public string PrimaryMailBoxServer { get; set; }
        public string PrimaryMailBoxDBRef { get; set; }
        public string PrimaryMailBoxDB { get; set; }
        public int ExchangeSyncStatusId { get; set; }
        public string ExchangeSyncStatusName { get; set; }
        public string ArchiveMailBoxDescription { get; set; }
        public int? ArchiveMailBoxServerId { get; set; }
        public string ArchiveMailBoxServer { get; set; }
        public string ArchiveMailBoxDBRef { get; set; }
        public string ArchiveMailBoxDB { get; set; }
        public string DDMailBoxDescription { get; set; }
        public int DDMailBoxServerId { get; set; }
        public string DDMailBoxServer { get; set; }
        public string DDMailBoxDBRef { get; set; }
        public string DDMailBoxDB { get; set; }
    }
}
