using System.Net.Http;
using System.Text;
using fastJSON;
using fastJSON.Extension;
using BRARENEX.Service.LicenseService.Input;
using BRARENEX.Service.LicenseService.Output;
using BRARENEX.Web.Models.License;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Every call posts a single serialized value and parses ResponseData into the stated model
    /// type.
    /// </summary>
    public class LicenseServiceClient : ServiceClientBase
    {
        public LicenseModel SetLicenseKey(LicenseModel licenseModel)
        {
            base.ApiUrl = "license";

            var response = CallPostMethod(licenseModel.SerializeToString());
            var license = fastJSON.JSON.ToObject<LicenseModel>(response.ResponseData.ToString()) ?? new LicenseModel();
            license.IsSuccess = response.StatusCode == System.Net.HttpStatusCode.OK && string.IsNullOrEmpty(license.ErrorCode);
            return license;

        }

        /// <summary>
        /// Deactivate and upgrade return only a StatusModel, so any changed licence must be fetched
        /// again with GetLicenseDetail.
        /// </summary>
        public StatusModel DeActivateLicense(int serverId)
        {
            base.ApiUrl = "license/" + serverId + "/deactivate";

            return ReadStatus(ServiceClient.PutAsync(GetServiceBaseUrl() + ApiUrl, new StringContent(string.Empty, Encoding.UTF8, "application/json")).Result);

        }

        /// <summary>
        /// This posts the same bare server id as the deactivate and upgrade calls; only the route
        /// differs.
        /// </summary>
        public LicenseModel GetLicenseDetail(int serverId)
        {
            base.ApiUrl = "license/" + serverId;

            var response = ServiceClient.GetAsync(GetServiceBaseUrl() + ApiUrl).Result;
            return fastJSON.JSON.ToObject<LicenseModel>(response.Content.ReadAsStringAsync().Result);

        }

        public StatusModel UpgradeLicense(int serverId)
        {
            base.ApiUrl = "license/" + serverId + "/upgrade";

            return ReadStatus(ServiceClient.PutAsync(GetServiceBaseUrl() + ApiUrl, new StringContent(string.Empty, Encoding.UTF8, "application/json")).Result);

        }

        /// <summary>
        /// The key kept for the server and whether it is activated (a licence the service holds
        /// as valid).
        /// </summary>
        public LicenseKeyOutput GetByServerId(GetByIdInput input)
        {
            var license = GetLicenseDetail(input.Id);
            return new LicenseKeyOutput { Key = license?.LicenseKey, IsLicenseActivated = license != null && license.IsValid };
        }

        /// <summary>
        /// Keeps the key for the server; the user who sets it is the licence's contact.
        /// </summary>
        public LicenseServiceOutput SetKey(SetKeyInput input)
        {
            return LicenseServiceOutput.From(SetLicenseKey(WithContact(new LicenseModel { ServerId = input.ServerId, LicenseKey = input.Key, EmailAddress = input.EmailAddress }, input.CreatedByUserId)));
        }

        /// <summary>
        /// Activates the key for the server; the signed-in user is the licence's contact.
        /// </summary>
        public LicenseServiceOutput ActiveteLicense(ActiveteLicenseInput input)
        {
            var license = new LicenseModel { ServerId = input.ServerId, LicenseKey = input.License, Activate = true, EmailAddress = input.EmailAddress };
            return LicenseServiceOutput.From(SetLicenseKey(WithContact(license, Common.SessionObjects.LoginedUserId)));
        }

        public LicenseServiceOutput DeActiveteLicense(GetByIdInput input)
        {
            return LicenseServiceOutput.From(DeActivateLicense(input.Id));
        }

        public LicenseServiceOutput UpgradeLicense(GetByIdInput input)
        {
            return LicenseServiceOutput.From(UpgradeLicense(input.Id));
        }

        /// <summary>
        /// The user is the licence's contact: its name, and the address the form gives, else the user's.
        /// </summary>
        private static LicenseModel WithContact(LicenseModel license, int userId)
        {
            var user = new UsersServiceClient().GetUserDetail(userId);
            license.ContactName = user?.UserName;
            license.EmailAddress = string.IsNullOrWhiteSpace(license.EmailAddress) ? user?.EmailAddress : license.EmailAddress;
            return license;
        }

        /// <summary>
        /// The back end's answer to a change: done when it answers 200 with no error code, else
        /// its error (the licence service's refusal).
        /// </summary>
        private static StatusModel ReadStatus(HttpResponseMessage response)
        {
            var status = fastJSON.JSON.ToObject<StatusModel>(response.Content.ReadAsStringAsync().Result) ?? new StatusModel();
            status.IsSuccess = response.IsSuccessStatusCode && string.IsNullOrEmpty(status.ErrorCode);
            return status;
        }
    }


}
