using fastJSON;
using fastJSON.Extension;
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
            return fastJSON.JSON.ToObject<LicenseModel>(response.ResponseData.ToString());

        }

        /// <summary>
        /// Deactivate and upgrade return only a StatusModel, so any changed licence must be fetched
        /// again with GetLicenseDetail.
        /// </summary>
        public StatusModel DeActivateLicense(int serverId)
        {
            base.ApiUrl = "license/deactivate-license";

            var response = CallPostMethod(serverId.SerializeToString());
            return fastJSON.JSON.ToObject<StatusModel>(response.ResponseData.ToString());

        }

        /// <summary>
        /// This posts the same bare server id as the deactivate and upgrade calls; only the route
        /// differs.
        /// </summary>
        public LicenseModel GetLicenseDetail(int serverId)
        {
            base.ApiUrl = "license/license-detail";

            var response = CallPostMethod(serverId.SerializeToString());
            return fastJSON.JSON.ToObject<LicenseModel>(response.ResponseData.ToString());

        }

        public StatusModel UpgradeLicense(int serverId)
        {
            base.ApiUrl = "license/upgrade-license";

            var response = CallPostMethod(serverId.SerializeToString());
            return fastJSON.JSON.ToObject<StatusModel>(response.ResponseData.ToString());

        }
    }


}
