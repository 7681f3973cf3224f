using Newtonsoft.Json;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Organizations
{
    /// <summary>
    /// View model for one organisation with its owner, mail server and totals.
    /// </summary>
    public class OrganizationModel : TemplateModel
    {
        public int OrganizationId { get; set; }

        /// <summary>
        /// The organizations a page offers to pick from.
        /// </summary>
        public System.Collections.Generic.List<OrganizationModel> Organizations { get; set; }

        public string SystemName { get; set; }

        public string MailboxDatabaseName { get; set; }

        public int OwnerId { get; set; }

        /// <summary>
        /// Getter only with no initializer, so it stays null unless the class sets it.
        /// </summary>
        public string DisplayProviders { get; }

        public string OwnerName { get; set; }

        public int ServerRoleId { get; set; }

        /// <summary>
        /// Left out of the JSON when null, so clients see no ServerName key at all.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ServerName { get; set; }

        public string OUPath { get; set; }

        public string MailServerType { get; set; }

        public string OWAAccess { get; set; }

        public int TotalMailDomains { get; set; }

        /// <summary>
        /// The accepted domain a new organization is made with.
        /// </summary>
        public string DefaultDomain { get; set; }

        public int TotalMailboxes { get; set; }

        /// <summary>
        /// Whose the organization is; every organization the back end keeps is a customer's.
        /// </summary>
        public Integration.Enums.OrganizationType Type { get; set; }
    
        /// <summary>
        /// The organization's Office 365 id (the back end's OrganizationMSOLId).
        /// </summary>
        [JsonProperty("OrganizationMSOLId")]
        public string MSOLId { get; set; }

        /// <summary>
        /// Whether the organization's users are synchronized with its Active Directory (none
        /// when the back end does not say).
        /// </summary>
        public bool? EnableActiveDirectorySynchronization { get; set; }

        /// <summary>
        /// The servers the organization's roles are on.
        /// </summary>
        public System.Collections.Generic.List<Servers.ServerModel> Servers { get; set; }

        /// <summary>
        /// The Exchange address book policy of the organization (none for an organization of
        /// Active Directory only).
        /// </summary>
        public string AddressBookPolicy { get; set; }
    }
}
