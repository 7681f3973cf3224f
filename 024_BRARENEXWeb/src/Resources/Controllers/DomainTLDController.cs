namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's TLDs (DomainTLDsController, prefix "domain-tlds") that the TLD
    /// client calls. A {placeholder} is filled by the client's parameter of that name.
    /// </summary>
    public static class DomainTLDController
    {
        public const string GetAllDomainTLDs = "domain-tlds";
        public const string AddTLD = "domain-tlds";
        public const string UpdateTLD = "domain-tlds/{tldId}";
        public const string DeleteTLD = "domain-tlds/{tldId}";
        public const string GetTLDDetails = "domain-tlds/{tldId}";
    }
}
