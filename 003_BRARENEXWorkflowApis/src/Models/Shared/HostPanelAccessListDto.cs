/*
 * Carries a set of IP addresses with access type, website and flag text, plus the status fields
 * inherited from StatusDto.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Shared
{
    public class HostPanelAccessListDto: StatusDto
    {
        public List<string> IpAddresses { get; set; }
        public string AccessType { get; set; }
        public string Website { get; set; }
        public string Flag { get; set; }

        /// <summary>
        /// IgnoreDataMember keeps both ids out of serialized data.
        /// </summary>
        [IgnoreDataMember]
        public int OwnerId { get; set; }
        [IgnoreDataMember]
        public int AddedBy { get; set; }
    }
}
