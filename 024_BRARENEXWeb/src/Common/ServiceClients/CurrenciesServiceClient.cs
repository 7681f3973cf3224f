using BRARENEX.Web.Models.Currency;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Every member of this client returns null whatever the input, so callers must treat a null
    /// result as possible.
    /// </summary>
    public class CurrenciesServiceClient : ServiceClientBase
    {
        public CurrenciesModel GetAllCurrencies(CurrencySearchModel model)
        {
            return null;
        }

        public CurrencyModel UpdateCurrency(CurrencyModel currencyModel)
        {
            return null;
        }

        public CurrencyModel GetCurrencyDetail(int currencyId)
        {
            return null;
        }
    }
}
