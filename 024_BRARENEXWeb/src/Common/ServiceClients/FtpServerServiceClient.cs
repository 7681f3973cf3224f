using BRARENEX.Web.Models.BillingConfig;
using BRARENEX.Web.Models.ServerRoles;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Site listing is a GET of the back end's ftp-server/sites with the server and FTP server type
    /// in the query string.
    /// </summary>
    public class FtpServerServiceClient : ServiceClientBase
    {
        public FtpSitesModel GetFtpServerSites(FtpSiteModel ftpSiteModel)
        {
            var url = GetServiceUrl("Get") + "/ftp-server/sites?ServerId=" + ftpSiteModel.ServerId + "&FtpServerType=" + ftpSiteModel.FtpServerType;
            return Get<FtpSitesModel>(url);
        }       
    }
}
