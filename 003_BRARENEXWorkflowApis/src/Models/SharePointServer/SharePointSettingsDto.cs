namespace BRARENEX.Workflow.Apis.Models.SharePointServer
{
    using Attributes;
    using System.ComponentModel.DataAnnotations;

    public class SharePointSettingsDto
    {
        [Required]
        public string SharePointServerType { get; set; }

        [Required]
        public string HostName { get; set; }

        [Required]
        public string AdminUserName { get; set; }

        /// <summary>
        /// Marked with Encrypt alongside the AD admin password; both credentials are the sensitive
        /// fields in these settings.
        /// </summary>
        [Encrypt]
        [Required]
        public string AdminUserPassword { get; set; }

        public string DomainController { get; set; }

        public string ADAdmin { get; set; }

        [Encrypt]
        public string ADAdminPassword { get; set; }

        public string ParentOU { get; set; }

        /// <summary>
        /// Defaults to true, so a request that omits it still asks for the web role.
        /// </summary>
        public bool WebRole { get; set; } = true;

        public string WebApplication { get; set; }

        /// <summary>
        /// The SharePoint server role the settings are for.
        /// </summary>
        public int ServerRoleId { get; set; }

        /// <summary>
        /// The web application whose connection is checked.
        /// </summary>
        public string ApplicationName { get; set; }

        /// <summary>
        /// Whether a failed check undoes the changes made for it.
        /// </summary>
        public bool RevertUserChanges { get; set; }

        public ProvisioningEventLogDto ProvisioningEventLog { get; set; } = new ProvisioningEventLogDto();
    }
}
