namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's DNS zones and reseller name servers (DnsController, prefix
    /// "dns-zones"). A {placeholder} is filled by the client's parameter of that name.
    /// </summary>
    public static class DnsController
    {
        public const string ListAllDnsZones = "dns-zones";
        public const string AddDnsZone = "dns-zones";
        public const string GetDnsZoneDetail = "dns-zones/{dnsZoneId}";
        public const string UpdateDnsZone = "dns-zones/{dnsZoneId}";
        public const string DeleteDnsZone = "dns-zones/{dnsZoneId}";
        public const string AddResellerDns = "dns-zones/reseller-dns";
        public const string ResellerDns = "dns-zones/reseller-dns/{ownerId}";
    }
}
