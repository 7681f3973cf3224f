namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's mail disclaimers of an Exchange organization
    /// (ExchangeMailDisclaimerController, prefix "exchange/organizations"). A {placeholder} is filled by
    /// the client's parameter of that name.
    /// </summary>
    public static class ExchangeMailDisclaimerController
    {
        public const string GetAllExchangeMailDisclaimer = "exchange/organizations/{organizationId}/mail-disclaimers";
        public const string AddExchangeMailDisclaimer = "exchange/organizations/{organizationId}/mail-disclaimers";
        public const string UpdateExchangeMailDisclaimer = "exchange/organizations/{organizationId}/mail-disclaimers";
        public const string DeleteMailDisclaimer = "exchange/organizations/{organizationId}/mail-disclaimers";
        public const string EnableDisableMailDisclaimer = "exchange/organizations/{organizationId}/mail-disclaimers/enable-disable";
    }
}
