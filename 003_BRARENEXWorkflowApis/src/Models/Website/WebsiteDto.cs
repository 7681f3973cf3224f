/*
 * Carries one website's settings, ownership, server placement, usage figures and provisioning
 * results, extending CommonWebsitePropertiesDto as a partial class so that other partial
 * declarations can add members. Newtonsoft attributes decide which optional values reach JSON, and
 * IgnoreDataMember marks values kept out of data-contract serialization.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Web;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Website
{
    public partial class WebsiteDto : CommonWebsitePropertiesDto
    {
        public int WebsiteId { get; set; }
        public string OwnerName { get; set; }
        public string RootFolderPath { get; set; }
         
        public string IpAddress { get; set; }
         
        public string DotnetVersion { get; set; } 
        public int OwnerId { get; set; }
        public int ServerId { get; set; }
        public int ServerRoleId { get; set; }
        public int CResourceId { get; set; }
        public string ProviderName { get; set; }
        public string WebsiteState { get; set; }

        /// <summary>
        /// Each feature flag starts as true. A new instance, or JSON that omits the flag, has it
        /// switched on, so a client must send false to turn it off.
        /// </summary>
        public bool IsNameBased { get; set; } = true; 
        public bool DotNetEnabled { get; set; } = true; 
        public bool PhpEnabled { get; set; } = true; 
        public string PHPVersion { get; set; }
        public bool PerlEnabled { get; set; } = true; 
        public bool ColdFusionEnabled { get; set; } = true; 
        public bool StatsEnabled { get; set; } = true;
        public bool IsSubDomain { get; set; } = true;
        public string Status { get; set; }
        public bool EnableLogging { get; set; } = true;
        public bool SubDomain { get; set; } = true;
        public bool IsDedicated { get; set; } = true;

        /// <summary>
        /// Null is left out of serialized JSON, while true and false are written, so this value has
        /// three states.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? LoggingUpdate { get; set; }
         
        /// <summary>
        /// DateTime is a value type, so an unset date is DateTime.MinValue rather than null.
        /// </summary>
        public DateTime ExpiryDate { get; set; }
         
        public DateTime DateAdded { get; set; }

        /// <summary>
        /// Neither read from nor written to payloads by serializers that honour IgnoreDataMember.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }

        [IgnoreDataMember]
        public ResourceQtyViolationReportDto ViolationResourcesReport { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public WebsiteCreationReportDto WebsiteCreationReport { get; set; }
         
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? SendMailToUser { get; set; }

        /// <summary>
        /// WwwFolder, LogFolder, Port and OldIpAdderss are excluded from data-contract payloads in
        /// the same way.
        /// </summary>
        [IgnoreDataMember] 
        public string WwwFolder { get; set; }

        [IgnoreDataMember]
        public string LogFolder { get; set; }

        /// <summary>
        /// Being a uint, the port cannot hold a negative value.
        /// </summary>
        [IgnoreDataMember]
        public uint Port { get; set; }
        public double DiskUsage { get; set; }
        public double BandwidthUsage { get; set; }
        public string SoftaculousPath { get; set; }
        /// <summary>
        /// The FTP request and result fields are each dropped from JSON while null, so output
        /// carries only the ones that were assigned.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? CreateFtpUser { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string FtpUserName { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string FtpUserPassword { get; set; }

        [IgnoreDataMember]
        public string OldIpAdderss { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ServerName { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? FtpUserCreated { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? FtpSiteCreated { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? VirtualDirectoryCreated { get; set; }
        /// <summary>
        /// Ignore never drops this value when writing, since a plain bool cannot be null. When
        /// reading, a JSON null is skipped and the default true stays.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool IsDedicatedSslEnabled { get; set; } = true;
        
        public int MailDomainId { get; set; }

        /// <summary>
        /// Whether the website is marked to be restored; the websites list then offers the restore
        /// (DisableRestore "N") only when the website has a system or FTP user, else not ("Y").
        /// </summary>
        public bool RestoreStatus { get; set; }
        public string DisableRestore { get; set; }
    }
}
