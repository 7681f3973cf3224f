namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's journal rules of an Exchange organization
    /// (ExchangeJournalRuleController, prefix "exchange/organizations"). A {placeholder} is filled by
    /// the client's parameter of that name.
    /// </summary>
    public static class ExchangeJournalRuleController
    {
        public const string GetAllExchangeJournalRules = "exchange/organizations/journal-rules";
        public const string AddExchangeJournalRule = "exchange/organizations/{organizationId}/journal-rules";
        public const string DeleteExchangeJournalRule = "exchange/organizations/{organizationId}/journal-rules";
        public const string EnableDisableExchangeJournalRule = "exchange/organizations/{organizationId}/journal-rules/enable-disable";
    }
}
