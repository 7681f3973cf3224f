using BRARENEX.Web.Models.BillingConfig;
using BRARENEX.Web.Models.ServerRoles;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Site listing is sent as a POST with the filter model in the body, not as a query string.
    /// </summary>
    public class FtpServerServiceClient : ServiceClientBase
    {
        public FtpSitesModel GetFtpServerSites(FtpSiteModel ftpSiteModel)
        {
            var url = GetServiceUrl("Post") + "/api/ftpservers/getftpserversites";
            return PostAsync<FtpSitesModel>(url, ftpSiteModel);
        }       
    }
}
