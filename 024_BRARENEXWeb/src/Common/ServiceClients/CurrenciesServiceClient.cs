using System.Collections.Generic;
using BRARENEX.Common.Configurations;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Models.BillingConfig;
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

        /// <summary>
        /// The signed-in owner's currency configuration (its default and gateway currency with the
        /// exchange rate; none stored: none chosen) with the currencies they are chosen from. The
        /// back end's currencies carry one name, the same in every language.
        /// </summary>
        public List<BillingConfigCurrencyModel> GetLogicalCurrencies(int languageId)
        {
            var currencyConfig = new BillingConfigServiceClient().GetCurrencyConfig() ?? new BillingConfigCurrencyModel();
            currencyConfig.Currencies = GetAllCurrencies(new CurrencySearchModel()) ?? new CurrenciesModel { Currencies = new List<CurrencyModel>() };
            return new List<BillingConfigCurrencyModel> { currencyConfig };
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
