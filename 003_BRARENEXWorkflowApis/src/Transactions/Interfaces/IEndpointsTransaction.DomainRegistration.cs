using BRARENEX.Workflow.Apis.Models.DomainRegistration;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// The domain registrar's reseller interface: one command a request, with the request's
    /// parameters; the answer says what the registrar did or why it refused.
    /// </summary>
    public partial interface IEndpointsTransaction
    {
        ResponseDto CheckDomain(RequestDto request);
        ResponseDto RegisterDomain(RequestDto request);
        ResponseDto AddDomain(RequestDto request);
        ResponseDto DeleteRegisteredDomain(RequestDto request);
        ResponseDto GetDomainLockStatus(RequestDto request);
        ResponseDto SetDomainLockStatus(RequestDto request);
        ResponseDto RenewServices(RequestDto request);
        ResponseDto GetOrderStatus(RequestDto request);
        ResponseDto PurchaseService(RequestDto request);
        ResponseDto EnableEnomPrivacy(RequestDto request);
        ResponseDto SetDomainPassword(RequestDto request);
        ResponseDto ChangeNameServer(RequestDto request);
        ResponseDto GetWPPSInfo(RequestDto request);
        ResponseDto TransferDomain(RequestDto request);
        ResponseDto GetWhoisInfo(RequestDto request);
        ResponseDto GetAllDomainsUnderAnAccount(RequestDto request);
        ResponseDto EmailEppKeyToRegistrant(RequestDto request);
        ResponseDto ChangeContacts(RequestDto request);
        ResponseDto ExtendDuration(RequestDto request);
    }
}
