using BRARENEX.Common.Constants;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Guard;
using BRARENEX.Workflow.Apis.Models.DomainRegistration;
using BRARENEX.Workflow.Apis.Models.TransferedDomain;
using System;
using System.Linq;
using System.Xml.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Web;

namespace BRARENEX.Workflow.Apis.Transactions.Helper.DomainRegistration
{
    /// <summary>
    /// Registrar adapter for eNom's reseller interface behind DomainRegistrationBase: transfer
    /// orders and their status. The other overrides return null whatever the input, so callers get
    /// no result from them and must treat null as that case rather than as an error string.
    /// </summary>
    public class EnomExecutor : DomainRegistrationBase
    {
        private readonly DomainRegistrationSettingsDto _settings;

        /// <summary>
        /// The settings argument goes through the NotNull guard once here, so a missing settings
        /// object surfaces when the adapter is built, not inside each operation.
        /// </summary>
        public EnomExecutor([NotNull] DomainRegistrationSettingsDto settings)
        {
            _settings = settings.NotNull(nameof(settings));
        }

        /// <summary>
        /// The account of its parts, as DomainRegistrationFactory hands them on; the registrar's one
        /// interface (RegistrarServiceUrl) serves the test and live environments alike.
        /// </summary>
        public EnomExecutor(string name, string username, string password, string isTest, bool isTestingEnv, bool isLiveForProcessing)
            : this(new DomainRegistrationSettingsDto { RegistrantName = name, AccountLoginId = username, AccountPassword = password, IsTest = isTest, IsTestingEnv = isTestingEnv, IsLiveForProcessing = isLiveForProcessing })
        {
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

        /// <summary>
        /// The status of the account's transfer order, or null when the registrar knows no such order.
        /// </summary>
        public override String GetOrderStatus(DomainDto inputDto)
        {
            string url = SetBaseURL(_settings.AccountLoginId, _settings.AccountPassword, "TP_GetOrder", _settings.IsTest);
            AddParams("TransferOrderID", inputDto.OrderId.ToString(), ref url);
            return (string)Ask(url, "TP_GetOrder").Root.Element("transferorder")?.Element("statusdesc");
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
        /// Orders the transfer of the domain into the account with its EPP key (AuthInfo); the
        /// answer carries the registrar's order id and its status, or the reason it was refused.
        /// </summary>
        public override TransferedDomainDto TransferDomain(DomainDto inputDto)
        {
            string url = SetBaseURL(_settings.AccountLoginId, _settings.AccountPassword, "TP_CreateOrder", _settings.IsTest);
            AddParams("OrderType", "Autoverification", ref url);
            AddParams("DomainCount", "1", ref url);
            AddParams("SLD1", inputDto.DomainName, ref url);
            AddParams("TLD1", inputDto.TopLevelDomain, ref url);
            AddParams("AuthInfo1", inputDto.AuthInfo, ref url);
            var answer = Ask(url, "TP_CreateOrder");
            var order = answer.Root.Element("transferorder");
            return new TransferedDomainDto
            {
                IsSuccess = order != null,
                ErrorDesc = order == null ? ErrorText(answer) : null,
                TransferOrderId = order == null ? 0 : (int)order.Element("transferorderid"),
                Status = order == null ? null : (string)order.Element("statusdesc")
            };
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

        #region Private Methods

        /// <summary>
        /// Sends the command and reads the registrar's XML answer.
        /// </summary>
        private static XDocument Ask(string url, string command)
        {
            using (var client = new HttpClient())
            {
                return XDocument.Parse(client.GetStringAsync(url).Result);
            }
        }

        /// <summary>
        /// The registrar's reason for an error answer (its command's ErrorInfo section).
        /// </summary>
        private static string ErrorText(XDocument answer)
        {
            var errors = answer.Root.Elements().FirstOrDefault(e => e.Name.LocalName.EndsWith(".ErrorInfo"));
            return errors == null ? ErrorCode.GetEnumDescription((int)Common.Constants.Enums.ErrorCode.ApiCommandURLException) : string.Join(" ", errors.Elements().Select(e => e.Value));
        }

        #endregion
    }
}
