namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's currencies (BillingConfigController, prefix "billing"). A
    /// {placeholder} is filled by the client's parameter of that name.
    /// </summary>
    public static class CurrenciesController
    {
        public const string GetAllCurrencies = "billing/currencies";
        public const string UpdateCurrency = "billing/currencies/{currencyId}";
        public const string GetCurrencyDetail = "billing/currencies/{currencyId}";
    }
}
