using Newtonsoft.Json;

namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    /// <summary>
    /// Optional fields below are left out of the JSON when null, so clients must treat a missing
    /// key as null. Role flags stay strings.
    /// </summary>
    public class ExchangeServerDto : DomainControllerDto
    {
        public string Domain { get; set; }
        public string IsClientAccessServer { get; set; }
        public string IsMailboxServer { get; set; }
        public string IsPublicFolderServer { get; set; }
        public string AdminDisplayVersion { get; set; }
        public string Edition { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string HostName { get; set; }

        /// <summary>
        /// The address the server's agent is reached at.
        /// </summary>
        public string OutsideIn { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool OutLookAnywhereEnabled { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ExchangeVersion { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string DataPath { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string DataPathEx { get; set; }

        /// <summary>
        /// The server and Exchange role of the panel this Exchange server is (the Exchange resource sync's view):
        /// ExchangeServerId is the role's row, ServerRoleId its kind, Organization the first organization on it.
        /// </summary>
        [JsonIgnore]
        public int ServerId { get; set; }
        [JsonIgnore]
        public int ServerRoleId { get; set; }
        [JsonIgnore]
        public int ExchangeServerId { get; set; }
        [JsonIgnore]
        public int PlatformServicesId { get; set; }
        [JsonIgnore]
        public string DisplayName { get; set; }
        [JsonIgnore]
        public Servers.ServerDto Server { get; set; }
        [JsonIgnore]
        public ServerRoles.ServerRoleDto ServerRoleHolder { get; set; }
        [JsonIgnore]
        public ExchangeServerOrganizationDto Organization { get; set; }
    }

    /// <summary>
    /// The organization of an Exchange server by its primary (default) domain.
    /// </summary>
    public class ExchangeServerOrganizationDto
    {
        public int OrganizationId { get; set; }
        public string PrimaryDomain { get; set; }
    }
}
