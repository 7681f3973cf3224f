/*
 * Search filters for DNS zone lists: user, owner, zone name, provider and server, added to the
 * inherited paging fields.
 */
namespace BRARENEX.Web.Models.Dns
{
    using BRARENEX.Web.Models.Shared;

    public class DnsZoneSearchModel : PaginationModel
    {
        public int UserId { get; set; }

        public string DnsZoneName { get; set; }

        public string OwnerName { get; set; }

        public string ProviderName { get; set; }

        public string ServerName { get; set; }

        public int OwnerId { get; set; }
    }
}
