namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's Exchange mail domains (ExchangeMailDomainsController, prefix
    /// "exchange"), read through GetControllerAction: each method gives the route of one action.
    /// The back end reads a domain's id from the path ("exchange/mail-domains/{id}", and
    /// ".../{id}/enable-disable") and takes edit and enable/disable as PUT, delete as DELETE.
    /// </summary>
    public class ExchangeMailDomainController
    {
        public string List()
        {
            return "exchange/mail-domains";
        }

        public string Add()
        {
            return "exchange/mail-domains";
        }

        public string Edit()
        {
            return "exchange/mail-domains";
        }

        public string Delete()
        {
            return "exchange/mail-domains";
        }

        public string EnableDisableMailDomain()
        {
            return "exchange/mail-domains/{0}/enable-disable";
        }
    }
}
