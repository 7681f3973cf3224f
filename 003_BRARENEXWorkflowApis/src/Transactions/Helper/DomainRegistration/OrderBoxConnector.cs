using BRARENEX.Workflow.Apis.Models.DomainRegistration;
using BRARENEX.Workflow.Apis.Models.TransferedDomain;
using System;

namespace BRARENEX.Workflow.Apis.Transactions.Helper.DomainRegistration
{
    /// <summary>
    /// The OrderBox registrar's connector, as DomainRegistrationFactory names it. The panel holds no
    /// OrderBox account nor interface setting (its registrant rows name eNom only), so each operation
    /// is refused as the factory refuses a registrant it does not know.
    /// </summary>
    public class OrderBoxConnector : DomainRegistrationBase
    {
        private static NotSupportedException NotSupported() => new NotSupportedException("The registrant is not supported.");

        public override string CheckDomain(DomainAvailabilityDto inputDto) => throw NotSupported();
        public override string RegisterDomain(RegisteredDomainDto inputDto) => throw NotSupported();
        public override string GetDomainLockStatus(DomainDto inputDto) => throw NotSupported();
        public override string SetDomainLockStatus(DomainDto inputDto) => throw NotSupported();
        public override string RenewServices(DomainDto inputDto) => throw NotSupported();
        public override string GetOrderStatus(DomainDto inputDto) => throw NotSupported();
        public override string PurchaseService(DomainDto inputDto) => throw NotSupported();
        public override string EnableEnomPrivacy(DomainDto inputDto) => throw NotSupported();
        public override string SetDomainPassword(DomainDto inputDto) => throw NotSupported();
        public override string ChangeNameServer(DomainDto inputDto) => throw NotSupported();
        public override string GetWPPSInfo(DomainDto inputDto) => throw NotSupported();
        public override TransferedDomainDto TransferDomain(DomainDto inputDto) => throw NotSupported();
        public override DomainContactsDto GetWhoisInfo(DomainDto inputDto) => throw NotSupported();
        public override string EmailEppKeyToRegistrant(DomainDto inputDto) => throw NotSupported();
        public override string GetAllDomainsUnderAnAccount(DomainDto inputDto) => throw NotSupported();
        public override string ChangeContacts(DomainDto inputDto) => throw NotSupported();
        public override string ExtendDuration(DomainDto inputDto) => throw NotSupported();
    }
}
