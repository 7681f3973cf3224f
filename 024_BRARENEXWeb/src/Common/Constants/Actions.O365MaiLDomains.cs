namespace BRARENEX.Web.Common.Constants
{
    /// <summary>
    /// Action paths of the back end's modules, each added to its module's base path in
    /// <see cref="Modules"/>.
    /// </summary>
    public static partial class Actions
    {
        /// <summary>
        /// Office 365 mail domains. The back end adds a domain by a POST to the base path; it takes a
        /// domain's id in the path ("mail-domains/{id}": DELETE removes, PUT verifies,
        /// ".../{id}/dnsrecord" gives the DNS record) and has no listing or detail route, so the
        /// other actions, which send the id in the query, are not served.
        /// </summary>
        public static class O365MaiLDomains
        {
            public const string ADD_MAIL_DOMAIN = "";
            public const string GET_ALL_MAIL_DOMAINS = "/list";
            public const string GET_MAIL_DOMAIN_DETAIL = "/detail";
            public const string DELETE_MAIL_DOMAIN = "/delete";
            public const string VERIFY_MAIL_DOMAIN = "/verify";
            public const string GET_DNS_RECORD = "/dnsrecord";
        }
    }
}
