namespace BRARENEX.Web.Common.Constants
{
    /// <summary>
    /// Base paths of the back end's modules; a client adds one of <see cref="Actions"/> to one of
    /// these and both to Config.ServiceRootUrl.
    /// </summary>
    public static partial class Modules
    {
        /// <summary>
        /// Office 365 mail domains (OfficeMailDomainsController, prefix "office365").
        /// </summary>
        public static class O365MaiLDomains
        {
            public const string BASE_O365_MAIL_DOMAIN_URL = "/office365/mail-domains";
        }
    }
}
