using BRARENEX.Common.Configurations;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Models.Currency;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Resources.Controllers;
using HttpMethod = BRARENEX.Common.HttpRequest.Method.HttpMethod;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Lists, reads and updates the currencies of the back end's billing.
    /// </summary>
    public class CurrenciesServiceClient : ServiceClientBase
    {
        public CurrenciesModel GetAllCurrencies(CurrencySearchModel model)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, CurrenciesController.GetAllCurrencies);
            // The search model is sent as the query of a GET.
            return HttpRequestHelper<CurrenciesModel, CurrencySearchModel>.Instance.Urlsetting(url, model)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public CurrencyModel UpdateCurrency(CurrencyModel currencyModel)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, CurrenciesController.UpdateCurrency);
            url.AddParameter("currencyId", currencyModel.CurrencyId);
            return SendStatus<CurrencyModel>(System.Net.Http.HttpMethod.Put, url, currencyModel);
        }

        public CurrencyModel GetCurrencyDetail(int currencyId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, CurrenciesController.GetCurrencyDetail);
            url.AddParameter("currencyId", currencyId);
            return HttpRequestHelper<CurrencyModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }
    }
}
