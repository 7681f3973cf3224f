/*
 * Describes one DNS zone in requests and replies: its owner, website, server role, web and mail
 * addresses, settings text and up to four name servers, on top of the shared status fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace BRARENEX.Workflow.Apis.Models.Dns
{
    public class DnsZoneDto : Shared.StatusDto
    {
        public int DnsZoneId { get; set; }
        public int OwnerId { get; set; }
        public int WebsiteId { get; set; }
        public int ServerRoleId { get; set; }
        public string OwnerName { get; set; }
        /// <summary>
        /// Model validation rejects a missing or empty zone name.
        /// </summary>
        [Required]
        public string DnsZoneName { get; set; }
        /// <summary>
        /// Defaults to true, so a payload that omits it still counts as name-based.
        /// </summary>
        public bool IsNameBased { get; set; } = true;
        public string ProviderName { get; set; }
        public string UserName { get; set; }
        public string WebServerIp { get; set; }
        public string MailServerIp { get; set; }
        public string WebsiteType { get; set; }
        public string ZoneSettings { get; set; }
        public int TimeDifference { get; set; }
        /// <summary>
        /// These audit and caller fields carry IgnoreDataMember, so serializers that honor it
        /// neither read nor write them.
        /// </summary>
        [IgnoreDataMember]
        public int ModifiedBy { get; set; }
        [IgnoreDataMember]
        public DateTime DateModified { get; set; }
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
        /// <summary>
        /// Json.NET leaves this property out of its output when it is null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ServerName { get; set; }
        public string DnsServerIp { get; set; }
        public string NameServer1 { get; set; }
        public string NameServer2 { get; set; }
        public string NameServer3 { get; set; }
        public string NameServer4 { get; set; }
        
    }
}
