#region NameSpaces

using System.Net.Http;
using BRARENEX.Web.Models.Dns;
using BRARENEX.Common.Configurations;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Resources.Controllers;
using HttpMethod = BRARENEX.Common.HttpRequest.Method.HttpMethod;

#endregion

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// The DNS zones and reseller name servers of the web layer; each call goes to the back end's
    /// dns-zones routes.
    /// </summary>
    public class DnsServiceClient : ServiceClientBase
    {
        #region Public Methods

        /// <summary>
        /// Sets the owner's reseller name servers: adds them, or changes the ones the owner has.
        /// </summary>
        public ResellerDnsModel SetResellerDns(ResellerDnsModel model)
        {
            var existing = HttpRequestHelper<ResellerDnsModel, object>.Instance
                .Urlsetting(new HcUriBuilder(WebConfig.ServiceRootUrl, DnsController.ResellerDns).AddParameter("ownerId", model.OwnerId))
                .HttpMethod(HttpMethod.Get).Run();
            return existing == null || existing.ResellerDnsId == 0
                ? SendStatus<ResellerDnsModel>(System.Net.Http.HttpMethod.Post, new HcUriBuilder(WebConfig.ServiceRootUrl, DnsController.AddResellerDns), model)
                : SendStatus<ResellerDnsModel>(System.Net.Http.HttpMethod.Put, new HcUriBuilder(WebConfig.ServiceRootUrl, DnsController.ResellerDns).AddParameter("ownerId", model.OwnerId), model);
        }

        /// <summary>
        /// One page of the zones the search names (the search model is sent as the query).
        /// </summary>
        public DnsZonesModel GetDnsZones(DnsZoneSearchModel model)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, DnsController.ListAllDnsZones);
            return HttpRequestHelper<DnsZonesModel, DnsZoneSearchModel>.Instance.Urlsetting(url, model)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// The zone with its records (ZoneSettings).
        /// </summary>
        public DnsZoneModel GetDnsZone(int dnsZoneId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, DnsController.GetDnsZoneDetail).AddParameter("dnsZoneId", dnsZoneId);
            return HttpRequestHelper<DnsZoneModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// The zone of that exact name, or null.
        /// </summary>
        public DnsZoneModel GetDnsZoneByName(string dnsZoneName)
        {
            var zones = GetDnsZones(new DnsZoneSearchModel { DnsZoneName = dnsZoneName, PageSize = int.MaxValue });
            return zones == null || zones.DnsZones == null ? null : System.Linq.Enumerable.FirstOrDefault(zones.DnsZones, z => string.Equals(z.DnsZoneName, dnsZoneName, System.StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The zones of the website whose names hold that name.
        /// </summary>
        public UserDnsZonesModel GetDnsZoneByNameExact(string dnsZoneName, int websiteId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, DnsController.ListAllDnsZones);
            url.AddParameter("DnsZoneName", dnsZoneName);
            url.AddParameter("WebsiteId", websiteId);
            var zones = HttpRequestHelper<DnsZonesModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
            return zones == null ? null : new UserDnsZonesModel { UserDnsZones = zones.DnsZones };
        }

        /// <summary>
        /// The owner's zones.
        /// </summary>
        public UserDnsZonesModel GetOwnerDnsZones(int ownerId)
        {
            var zones = GetDnsZones(new DnsZoneSearchModel { OwnerId = ownerId, PageSize = int.MaxValue });
            return zones == null ? null : new UserDnsZonesModel { UserDnsZones = zones.DnsZones };
        }

        /// <summary>
        /// Adds the zone on the DNS server role it names.
        /// </summary>
        public DnsZoneModel SetDnsZone(DnsZoneModel model)
        {
            return SendStatus<DnsZoneModel>(System.Net.Http.HttpMethod.Post, new HcUriBuilder(WebConfig.ServiceRootUrl, DnsController.AddDnsZone), model);
        }

        /// <summary>
        /// Replaces the zone's records by its ZoneSettings.
        /// </summary>
        public UpdateDnsZoneModel UpdateDnsZone(UpdateDnsZoneModel model)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, DnsController.UpdateDnsZone).AddParameter("dnsZoneId", model.DnsZoneId);
            return SendStatus<UpdateDnsZoneModel>(System.Net.Http.HttpMethod.Put, url, model);
        }

        /// <summary>
        /// Deletes the zone from its DNS servers and the panel.
        /// </summary>
        public StatusModelResult DeleteDnsZone(int dnsZoneId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, DnsController.DeleteDnsZone).AddParameter("dnsZoneId", dnsZoneId);
            var result = SendStatus<StatusModelResult>(System.Net.Http.HttpMethod.Delete, url);
            // The back end answers 200 whether or not it deleted; its Deleted flag says which.
            result.IsSuccess = result.IsSuccess && result.Deleted;
            return result;
        }

        #endregion

        /// <summary>
        /// The back end's answer to a delete: whether the zone was deleted.
        /// </summary>
        public class StatusModelResult : BRARENEX.Web.Models.Shared.StatusModel
        {
            public bool Deleted { get; set; }
        }
    }
}
