using System.Configuration;
using System.Net;
using System.Net.Http;
using System.Collections.Generic;
using System.Text;
using BRARENEX.Workflow.Apis.Exceptions;
using BRARENEX.Workflow.Apis.Models.License;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using Newtonsoft.Json;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// A server's product licence: each request goes to the vendor's licence service (the
    /// LicenseServiceUrl setting), whose answer is the licence's state; nothing is granted here.
    /// </summary>
    public partial class LicenseTransaction : TransactionBase, ILicenseTransaction
    {
        #region Licence key

        public LicenseDto SetLicenseKey(LicenseDto licenseDto)
        {
            return Ask<LicenseDto>("set-key", licenseDto);
        }

        public LicenseDto ActivateLicenseKey(LicenseDto licenseDto)
        {
            return Ask<LicenseDto>("activate", licenseDto);
        }

        public StatusDto DeActivateLicenseKey(string serverGuid, string serverIP)
        {
            return Ask<StatusDto>("deactivate", new { ServerGuid = serverGuid, ServerIp = serverIP });
        }

        public LicenseDto GetLicenseDetail(string serverGuid)
        {
            return Ask<LicenseDto>("detail", new { ServerGuid = serverGuid });
        }

        public StatusDto CheckServerLisenceStatus(CheckLicenseDto checkLicenseDto)
        {
            return Ask<StatusDto>("check", checkLicenseDto);
        }

        public StatusDto UpgradeLicense(string serverIp, string serverGuid)
        {
            return Ask<StatusDto>("upgrade", new { ServerGuid = serverGuid, ServerIp = serverIp });
        }

        /// <summary>
        /// The licence service says whether the pool's licence holds the service; a refusal is thrown with its reason.
        /// </summary>
        public void CheckServiceAdded(int poolId, int service)
        {
            var answer = Ask<StatusDto>("service", new { PoolId = poolId, Service = service });
            if (!answer.IsSuccess)
            {
                throw new HCBusinessRuleException(answer.ErrorDesc ?? answer.Message ?? "The licence does not hold the service.");
            }
        }

        public LicenseDto GetActivityLicense(int organizationId)
        {
            return Ask<LicenseDto>("activity", new { OrganizationId = organizationId });
        }

        public TagDto CreateSkypeQueueTag(TagDto tag)
        {
            return Refused(Ask<TagDto>("skype-queue-tag", tag));
        }

        public TagDto DeleteSkypeQueueTag(TagDto tag)
        {
            return Refused(Ask<TagDto>("skype-queue-tag-delete", tag));
        }

        public TagDto UpdateTag(UpdateSkypeQueueTag tag)
        {
            return Refused(Ask<TagDto>("skype-queue-tag-update", tag));
        }

        /// <summary>
        /// An answer that is not a success carries its refusal as its Error.
        /// </summary>
        private static TagDto Refused(TagDto answer)
        {
            if (!answer.IsSuccess && answer.Error == null)
            {
                answer.Error = new ErrorDto { Status = HttpStatusCode.Forbidden, Code = answer.ErrorCode, Message = answer.ErrorDesc };
            }
            return answer;
        }

        /// <summary>
        /// Nothing is held between requests.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// What the licence grants a mail server of the type given (its custom fields).
        /// </summary>
        public LicenseDto GetMailServerInfo(DtoValueBase<string> mailServerType)
        {
            return Ask<LicenseDto>("mail-server-info", mailServerType);
        }

        /// <summary>
        /// The modules the licence entitles the user to; a refusal entitles to none.
        /// </summary>
        public EntitlementsDto GetEntitlements(int userId)
        {
            var answer = Ask<EntitlementsDto>("entitlements", new { UserId = userId });
            if (!answer.IsSuccess)
            {
                answer.Entitlements = new List<EntitlementDto>();
            }
            return answer;
        }

        #endregion

        #region Licence service

        /// <summary>
        /// Posts the request to the licence service's action and reads its answer; an answer that
        /// is not a success is handed back as it came (IsSuccess false, with its reason).
        /// </summary>
        private static T Ask<T>(string action, object request) where T : StatusDto, new()
        {
            var url = (ConfigurationManager.AppSettings["LicenseServiceUrl"] ?? string.Empty).TrimEnd('/') + "/" + action;
            using (var client = new HttpClient())
            {
                var response = client.PostAsync(url, new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json")).Result;
                var answer = JsonConvert.DeserializeObject<T>(response.Content.ReadAsStringAsync().Result) ?? new T();
                answer.IsSuccess = answer.IsSuccess && response.IsSuccessStatusCode;
                return answer;
            }
        }

        #endregion
    }
}
