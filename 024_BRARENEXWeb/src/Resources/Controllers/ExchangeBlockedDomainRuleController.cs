namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's blocked domain rules of an Exchange organization
    /// (ExchangeBlockedDomainRuleController, prefix "exchange/organizations"). A {placeholder} is
    /// filled by the client's parameter of that name.
    /// </summary>
    public static class ExchangeBlockedDomainRuleController
    {
        public const string GetExchangeBlockedDomainRules = "exchange/organizations/blocked-domain-rules";
        public const string GetBlockedDomainRuleDetails = "exchange/organizations/{organizationId}/blocked-domain-rules";
        public const string AddExchangeBlockedDomainRule = "exchange/organizations/{organizationId}/blocked-domain-rules";
        public const string UpdateExchangeBlockedDomainRule = "exchange/organizations/{organizationId}/blocked-domain-rules";
        public const string DeleteExchangeBlockedDomainRule = "exchange/organizations/{organizationId}/blocked-domain-rules";
        public const string EnableDisableExchangeBlockedDomainRule = "exchange/organizations/{organizationId}/blocked-domain-rules/enable-disable";
    }
}
