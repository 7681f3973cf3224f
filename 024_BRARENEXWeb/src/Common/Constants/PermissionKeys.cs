namespace BRARENEX.Web.Common.Constants
{
    /// <summary>
    /// Permission keys (Controller-Action) a detail page names in its DetailsViewModel.
    /// </summary>
    public static class PermissionKeys
    {
        public const string AddMailDomain = "ExchangeMailDomains-AddMailDomain";
        public const string EditMailDomains = "ExchangeMailDomains-EditMailDomain";
    }
}
