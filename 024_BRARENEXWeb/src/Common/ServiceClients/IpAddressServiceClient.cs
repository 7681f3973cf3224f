using BRARENEX.Common.Constants;
using BRARENEX.Web.Models;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Virtualization;
using BRARENEX.Common.Configurations;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Method;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Resources.Controllers;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Virtualization IP addresses through the back end's ip-addresses routes. The back end has no
    /// route to update an address, so UpdateIpAddress returns null.
    /// </summary>
    public class IpAddressServiceClient : ServiceClientBase
    {
        public IpAddressModel AddIpAddress(IpAddressModel ipAddressDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, IpAddressController.AddIpAddress);
            return HttpRequestHelper<IpAddressModel, IpAddressModel>.Instance.Urlsetting(url, ipAddressDetail)
                                   .HttpMethod(HttpMethod.Post).Run();
        }

        public StatusModel UpdateIpAddress(IpAddressModel ipAddressDetail)
        {
            return null;
        }

        public StatusModel DeleteIpAddress(int ipAddressId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, IpAddressController.DeleteIpAddress);
            url.AddParameter("ipAddressId", ipAddressId);
            return HttpRequestHelper<StatusModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Delete).Run();
        }

        public IpAddressModel GetIpAddressDetail(int ipAddressId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, IpAddressController.GetIpAddressDetail);
            url.AddParameter("ipAddressId", ipAddressId);
            return HttpRequestHelper<IpAddressModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public IpAddressesModel GetAllIpAddresses(IpAddressSearchModel searchDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, IpAddressController.GetAllIpAddresses);
            return HttpRequestHelper<IpAddressesModel, IpAddressSearchModel>.Instance.Urlsetting(url, searchDetail)
                                   .HttpMethod(HttpMethod.Get).Run();
        }
    }
}
