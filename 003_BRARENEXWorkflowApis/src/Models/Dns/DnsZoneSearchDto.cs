/*
 * Paged search filter for DNS zones by user, zone name, owner, provider or server.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Dns
{
    public class DnsZoneSearchDto : Shared.PaginationDto
    {
        public int UserId { get; set; }             
        public string DnsZoneName { get; set; }
        public string OwnerName { get; set; }
        public string ProviderName { get; set; }        
        public string ServerName { get; set; }     
        /// <summary>
        /// The numeric owner, server and website ids carry IgnoreDataMember, so serializers that
        /// honor it skip them.
        /// </summary>
        [IgnoreDataMember]
        public int OwnerId { get; set; }        
        [IgnoreDataMember]
        public int ServerId { get; set; }        
        [IgnoreDataMember]
        public int WebsiteId { get; set; }       
        
    }
}
