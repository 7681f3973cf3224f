/*
 * Sends the requests that add, delete and list NAT IP address mappings. Each builds the URL from
 * WebConfig.ServiceRootUrl and a NatIpAddressController route and runs through HttpRequestHelper.
 * GetAll adapts the list call for a paged data source.
 */
using BRARENEX.Web.Models.NatIpAddress;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Common.Configurations;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Method;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Resources.Controllers;

namespace BRARENEX.Web.Common.ServiceClients
{
    public class NatIpAddressServiceClient : ServiceClientBase
    {
        public NatIpAddressModel AddNatIpAddress(NatIpAddressModel ipAddressDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, NatIpAddressController.AddNatIpAddress);
            return HttpRequestHelper<NatIpAddressModel, NatIpAddressModel>.Instance.Urlsetting(url, ipAddressDetail)
                                   .HttpMethod(HttpMethod.Post).Run();
        }

        public StatusModel DeleteNatIpAddress(int ipAddressId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, NatIpAddressController.DeleteNatIpAddress);
            // The mapping to delete is named in the query as "natId"; no body is sent.
            url.AddParameter("natId", ipAddressId);
            return HttpRequestHelper<StatusModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Delete).Run();
        }

        /// <summary>
        /// One page of the mappings the list page's search asks for; the pager gets the number
        /// found.
        /// </summary>
        public System.Collections.Generic.IEnumerable<NatIpAddressModel> GetAll(BRARENEX.Web.Common.ViewModels.DataSourceManager<NatIpAddressSearchModel> request)
        {
            // A null answer sets the pager's Total to 0 and returns an empty list; otherwise Total
            // comes from TotalRecords, and one page of mappings is returned.
            var natIpAddresses = GetAllNatIpAddresses(request.Model);
            request.Pager.Total = natIpAddresses?.TotalRecords ?? 0;
            return natIpAddresses?.NatIpAddresses ?? new System.Collections.Generic.List<NatIpAddressModel>();
        }

        public NatIpAddressesModel GetAllNatIpAddresses(NatIpAddressSearchModel searchDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, NatIpAddressController.GetAllNatIpAddresses);
            // The search model is passed to Urlsetting together with a GET.
            return HttpRequestHelper<NatIpAddressesModel, NatIpAddressSearchModel>.Instance.Urlsetting(url, searchDetail)
                                   .HttpMethod(HttpMethod.Get).Run();
        }
    }
}
