using BRARENEX.Web.Common;
using BRARENEX.Web.Models.License;
using BRARENEX.Web.Models.Servers;

namespace BRARENEX.Web.Helpers
{
    /// <summary>
    /// The licence pages' messages (resource set "licenseManager").
    /// </summary>
    public static class LicenseMessages
    {
        public static string SuccessSetLicenseKey => Localizer.T("licenseManager", "SuccessSetLicenseKey");
        public static string FailSetLicenseKey => Localizer.T("licenseManager", "FailSetLicenseKey");
        public static string SuccessActiveteLicense => Localizer.T("licenseManager", "SuccessActiveteLicense");
    }

    /// <summary>
    /// The titles of an action's message.
    /// </summary>
    public static class GeneralMessages
    {
        public const string Succeed = "Succeed";
        public const string Fail = "Fail";
    }

    public static class General
    {
        public static string ToManyRequest => Localizer.T("licenseManager", "ToManyRequest");
    }

    public static class LicenseHelpers
    {
        /// <summary>
        /// The server a licence is for, as the licence form carries it.
        /// </summary>
        public static LicenseServerModel ToModel(this ServerModel server)
        {
            return new LicenseServerModel { Id = server.ServerId, SystemName = server.SystemName, ServerIp = server.ServerIp };
        }
    }
}
