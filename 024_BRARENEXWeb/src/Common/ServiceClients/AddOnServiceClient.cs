using BRARENEX.Common.Constants;
using BRARENEX.Web.Models;
using BRARENEX.Web.Models.AddOns;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Common.Configurations;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Resources.Controllers;
using HttpMethod = BRARENEX.Common.HttpRequest.Method.HttpMethod;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Sells add-ons and lists, reads, updates and deletes the sold ones on the back end. The back
    /// end has no route that updates an add-on from a SellAddOnModel, so UpdateAddon gives null;
    /// a sold add-on is updated through UpdateSoldAddon.
    /// </summary>
    public class AddOnServiceClient : ServiceClientBase
    {
        public SellAddonsModel GetAllSoldAddOns(SellAddonSearchModel model)
        {
            // The search model is sent as the query of a GET.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, AddOnController.GetAllSoldAddOns);
            return HttpRequestHelper<SellAddonsModel, SellAddonSearchModel>.Instance.Urlsetting(url, model)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// The sale as the back end answers it: the first sold add-on's SoldAddOnId when sold, else
        /// the refusal (with ErrorCode and ErrorDesc when it gives a reason).
        /// </summary>
        public SellAddOnModel AddAddon(SellAddOnModel resourceDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, AddOnController.AddAddon);
            return HttpRequestHelper<SellAddOnModel, SellAddOnModel>.Instance.Urlsetting(url, resourceDetail)
                                   .HttpMethod(HttpMethod.Post).Run();
        }

        public StatusModel UpdateAddon(SellAddOnModel resourceDetail)
        {
            return null;
        }

        public StatusModel UpdateSoldAddon(AddUpdateSoldAddOnModel resourceDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, AddOnController.UpdateSoldAddon);
            url.AddParameter("soldAddOnId", resourceDetail.SoldAddOnId);
            return HttpRequestHelper<StatusModel, AddUpdateSoldAddOnModel>.Instance.Urlsetting(url, resourceDetail)
                                   .HttpMethod(HttpMethod.Put).Run();
        }
        public StatusModel DeleteAddon(int addOnId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, AddOnController.DeleteAddon);
            url.AddParameter("soldAddOnId", addOnId);
            return HttpRequestHelper<StatusModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Delete).Run();
        }

        public SoldAddOnModel GetSoldAddonDetail(int addOnId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, AddOnController.GetSoldAddonDetail);
            url.AddParameter("soldAddOnId", addOnId);
            return HttpRequestHelper<SoldAddOnModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }
    }
}
