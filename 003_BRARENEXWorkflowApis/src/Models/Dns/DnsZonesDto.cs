/*
 * One page of DNS zones with a record count, plus status fields.
 */
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.Dns
{
    public class DnsZonesDto : Shared.StatusDto
    {
        public DnsZonesDto()
        {
        }
        public IList<DnsZoneDto> DnsZones { get; set; }
        public int TotalRecords { get; set; }
    }
}
