namespace BRARENEX.Web.Models.ServerRoles
{
    /// <summary>
    /// One model carries every role kind. RoleType names the kind, and each kind has its own
    /// settings property. Nothing here ties the two together, so any settings property may be null.
    /// Each settings property is independent of the others.
    /// </summary>
    public class ServerRoleModel : Shared.StatusModel
    {
        // Base role identifiers
        public int RoleId { get; set; }
        public int ServerRoleId { get; set; }
        public int ServerId { get; set; }
        public string ServerIp { get; set; }
        public string SystemName { get; set; }
        public string DisplayName { get; set; }
        public string RoleType { get; set; }
        /// <summary>
        /// The role of the catalogue that the server holds, and the names it is shown by on the
        /// server's roles editor (its resource name where the editor lists resources).
        /// </summary>
        public int SelectedRoleId { get; set; }
        public string RoleDisplayName { get; set; }
        public string ResourceName { get; set; }
        /// <summary>
        /// ConfigurationXml is kept as raw text next to the typed settings objects. The shown code
        /// never syncs the two, so they can disagree.
        /// </summary>
        public string ConfigurationXml { get; set; }

        // Role-specific configuration objects
        public WebServerRole WebRoleSettings { get; set; }
        public FtpServerRole FtpRoleSettings { get; set; }
        public DnsServerRole DnsRoleSettings { get; set; }
        public DatabaseServerRole DatabaseRoleSettings { get; set; }
        public MailServerRole MailRoleSettings { get; set; }
        public SharePointServerRole SharePointRoleSettings { get; set; }
        public SkypeServerRole SkypeRoleSettings { get; set; }
        public ActiveDirectoryRole ActiveDirectoryRoleSettings { get; set; }
        public CrmServerRole CrmRoleSettings { get; set; }
        public VirtualizationServerRole VirtualizationRoleSettings { get; set; }
        public ExchangeServerRole ExchangeRoleSettings { get; set; }
        public BlackBerryServerRole BlackBerryRoleSettings { get; set; }
        public IaasServerRole IaasRoleSettings { get; set; }
        /// <summary>
        /// The name ends in ServerSettings, not RoleSettings. Binding and views use the name as
        /// written.
        /// </summary>
        public Office365ServerRole Office365ServerSettings { get; set; }
        public AmazonServerRole AmazonServerRoleSettings { get; set; }
    }
}
