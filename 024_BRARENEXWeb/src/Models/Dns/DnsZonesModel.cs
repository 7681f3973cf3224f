/*
 * Holds one page of zone models along with a TotalRecords count for paging.
 */
namespace BRARENEX.Web.Models.Dns
{
    using System.Collections.Generic;
    using BRARENEX.Web.Models.Shared;

    public class DnsZonesModel : PaginationModel
    {
        public IList<DnsZoneModel> DnsZones { get; set; }

        public int TotalRecords { get; set; }
    }
}
