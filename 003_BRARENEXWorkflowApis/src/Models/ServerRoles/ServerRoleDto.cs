#region

using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Attributes.Validation;
using BRARENEX.Workflow.Apis.Models.Shared;
using Newtonsoft.Json;

#endregion

namespace BRARENEX.Workflow.Apis.Models.ServerRoles {
    /// <summary>
    /// Payload for one server role. Each role's settings hang off their own property, and the
    /// properties left null are left out of the JSON, so a response shows only the roles that were
    /// filled in.
    /// </summary>
    public class ServerRoleDto : StatusDto {
        public int RoleId { get; set; }
        /// <summary>
        /// [NonZero] rejects a request that leaves ServerId at its default of 0, so a role cannot
        /// be sent without naming a server.
        /// </summary>
        [NonZero]
        public int ServerId { get; set; }

        public int ServerRoleId { get; set; }
        /// <summary>
        /// The Skype for Business pool the role is for.
        /// </summary>
        public int SfbPoolId { get; set; }
        public string ServerIp { get; set; }
        public string SystemName { get; set; }
        public string DisplayName { get; set; }
        public string PlatformName { get; set; }

        /// <summary>
        /// The role's name, description and remote desktop port, as a request to add or update the
        /// role sends them.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public HC_ServerRole ServerRole { get; set; }
        /// <summary>
        /// Settings properties leave the JSON entirely when null instead of appearing as "null",
        /// which keeps the response limited to the roles that apply.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public WebServerRole WebRoleSettings { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public FtpServerRole FtpRoleSettings { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DnsServerRole DnsRoleSettings { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DatabaseServerRole DatabaseRoleSettings { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public MailServerRole MailRoleSettings { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public SharePointServerRole SharePointRoleSettings { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public SkypeServerRole SkypeRoleSettings { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public ActiveDirectoryRole ActiveDirectoryRoleSettings { get; set; }

        /// <summary>
        /// How the role's organizations are kept: an Active Directory role's in the directory of its
        /// domain controller (synchronised with it).
        /// </summary>
        [JsonIgnore]
        [IgnoreDataMember]
        public BRARENEX.Common.Provisioning.DataContracts.SyncConfig SyncConfig => new BRARENEX.Common.Provisioning.DataContracts.SyncConfig { IsDirSync = ActiveDirectoryRoleSettings != null };

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public CrmServerRole CrmRoleSettings { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public VirtualizationServerRole VirtualizationRoleSettings { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public ExchangeServerRole ExchangeRoleSettings { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public BlackBerryServerRole BlackBerryRoleSettings { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public IaasServerRole IaasRoleSettings { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Office365ServerRole Office365ServerSettings { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public AmazonServerRole AmazonServerRoleSettings { get; set; }

        /// <summary>
        /// The accounts a cloud machine made for the role is given at its first start (its
        /// administrator, the proxy and service accounts and the two database logins); a machine
        /// whose administrator password is not given gets one made for it.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string VmUserName { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string VmPassword { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string KanProxyUserName { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string KanProxyPassword { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string KanServiceUserName { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string KanServicePassword { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string KanadaDatabaseUserName { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string KanadaDatabasePassword { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string AcDatabaseUserName { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string AcDatabasePassword { get; set; }

        /// <summary>
        /// Fields marked [IgnoreDataMember] stay off the data-contract wire format and are for use
        /// inside the service only.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
        [IgnoreDataMember]
        public int Capacity { get; set; }
        [IgnoreDataMember]
        public string Guid { get; set; }
        [IgnoreDataMember]
        public int ResourceCount { get; set; }

        /// <summary>
        /// The licence's slots of the role not yet taken, and those its servers leave.
        /// </summary>
        public int AvailableCapacity { get; set; }

        public int RoleCapacityLeft { get; set; }
    }
}
