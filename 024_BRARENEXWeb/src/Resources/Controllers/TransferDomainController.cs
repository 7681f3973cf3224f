namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's incoming transfers (TransferDomainController, prefix "transfer-domain") and its
    /// registrars (DomainRegistrantsController, prefix "domain-registrant") that the transfer client calls. A
    /// {placeholder} is filled by the client's parameter of that name.
    /// </summary>
    public static class TransferDomainController
    {
        public const string GetAllTransferDomain = "transfer-domain";
        public const string AddTransferDomain = "transfer-domain";
        public const string GetTransferedDomainDetails = "transfer-domain/{domainId}";
        public const string DeleteTransferedDomain = "transfer-domain/{domainId}";
        public const string GetAllDomainRegistrants = "domain-registrant";
    }
}
