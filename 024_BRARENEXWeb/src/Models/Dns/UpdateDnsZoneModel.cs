/*
 * Carries only what an edit needs: the zone's id, owner, name, settings text and SaveReload flag.
 */
namespace BRARENEX.Web.Models.Dns
{
    using BRARENEX.Web.Models.Shared;

    public class UpdateDnsZoneModel : TemplateModel
    {
        public int DnsZoneId { get; set; }

        public int OwnerId { get; set; }

        public string DnsZoneName { get; set; }

        public string ZoneSettings { get; set; }

        public bool SaveReload { get; set; }
    }
}
