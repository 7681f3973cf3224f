namespace BRARENEX.Web.Models.Dns
{
    using System.Collections.Generic;

    /// <summary>
    /// The zones of one user, or of one website, as the DNS dashboards list them.
    /// </summary>
    public class UserDnsZonesModel
    {
        public IList<DnsZoneModel> UserDnsZones { get; set; }
    }
}
