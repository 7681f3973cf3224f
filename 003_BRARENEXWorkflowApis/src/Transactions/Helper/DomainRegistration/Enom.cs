using BRARENEX.Common.Constants;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Guard;
using BRARENEX.Workflow.Apis.Models.DomainRegistration;
using BRARENEX.Workflow.Apis.Models.TransferedDomain;
using System;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Web;

namespace BRARENEX.Workflow.Apis.Transactions.Helper.DomainRegistration
{
    /// <summary>
    /// Registrar adapter for one provider behind DomainRegistrationBase. Every override below
    /// returns null whatever the input, so callers get no result from this adapter and must treat
    /// null as that case rather than as an error string.
    /// </summary>
    public class Enom : DomainRegistrationBase
    {
        private readonly DomainRegistrationSettingsDto _settings;

        /// <summary>
        /// The settings argument goes through the NotNull guard once here, so a missing settings
        /// object surfaces when the adapter is built, not inside each operation.
        /// </summary>
        public Enom([NotNull] DomainRegistrationSettingsDto settings)
        {
            _settings = settings.NotNull(nameof(settings));
        }
        
        public override string CheckDomain(DomainAvailabilityDto inputDto)
        {
            return null;
		}

        public override String RegisterDomain(RegisteredDomainDto inputDto)
        {
            return null;
        }

        public override String GetDomainLockStatus(DomainDto inputDto)
        {
            return null;
        }

        public override String SetDomainLockStatus(DomainDto inputDto)
        {
            return null;
        }

        public override String RenewServices(DomainDto inputDto)
        {
            return null;
        }

        public override String GetOrderStatus(DomainDto inputDto)
        {
            return null;
        }

        public override String PurchaseService(DomainDto inputDto)
        {
            return null;
        }

        public override string EnableEnomPrivacy(DomainDto inputDto)
        {
            return null;
        }

        public override String SetDomainPassword(DomainDto inputDto)
        {
            return null;
        }

        public override String ChangeNameServer(DomainDto inputDto)
        {
            return null;
        }

        public override String GetWPPSInfo(DomainDto inputDto)
        {
            return null;
        }

        /// <summary>
        /// Returns null rather than a TransferedDomainDto, so any caller reading the result must
        /// check for null first.
        /// </summary>
        public override TransferedDomainDto TransferDomain(DomainDto inputDto)
        {
            return null;
        }

        /// <summary>
        /// Returns null rather than a DomainContactsDto, so WHOIS consumers must handle an absent
        /// contacts object.
        /// </summary>
        public override DomainContactsDto GetWhoisInfo(DomainDto inputDto)
        {
            return null;
        }

        public override string GetAllDomainsUnderAnAccount(DomainDto inputDto)
        {
            return null;
        }

        public override string EmailEppKeyToRegistrant(DomainDto inputDto)
        {
            return null;
        }

        public override string ChangeContacts(DomainDto inputDto)
        {
            return null;
        }

        public override string ExtendDuration(DomainDto inputDto)
        {
            return null;
        }
    }
}
