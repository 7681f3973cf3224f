namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's mail domains (MailDomainsController, prefix "mail-domains") that
    /// the domains client calls. A {placeholder} is filled by the client's parameter of that name.
    /// </summary>
    public static class DomainsController
    {
        public const string GetForIndexPage = "mail-domains";
    }
}
