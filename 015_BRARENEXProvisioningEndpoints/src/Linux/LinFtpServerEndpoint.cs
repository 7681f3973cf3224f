/*
 * Serves as the Linux implementation of the FTP server endpoint interface, built on LinuxBase.
 * Every site, user, permission and version operation returns null whatever its argument. ConnectTo
 * and Dispose have empty bodies, so the class opens no connection and holds no resources.
 */
using System.Security.Principal;
using System.ServiceModel;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Common.Provisioning.Dtos.FtpServer;

namespace BRARENEX.Provisioning.Endpoints.Linux
{
    public class LinFtpServerEndpoint : LinuxBase, IFtpServerEndpoint
    {
        private ServiceDetailDto _serviceDetail;

        /// <summary>
        /// Ignores the service details and connects to nothing, so the other methods can be called
        /// in any order.
        /// </summary>
        public void ConnectTo(ServiceDetailDto serviceDetail)
        {
        }

        public StatusPDto CreateFtpSite(FtpSitePDto ftpManager)
        {
            // Callers get null instead of a status object, so they must check for null before
            // reading it.
            return null;
        }

        public StatusPDto DeleteFtpSite(FtpSitePDto ftpManager)
        {
            return null;
        }

        /// <summary>
        /// Null here is not a false result, so whether the site exists cannot be read from it.
        /// </summary>
        public FtpResultPDto FtpSiteExists(FtpSitePDto ftpManager)
        {
            return null;
        }

        public FtpSitePDto GetFtpInfo(FtpSitePDto ftpManager)
        {
            return null;
        }

        public UserPermissionsPDto GetAclPermissions(string folderPath)
        {
            return null;
        }

        public StatusPDto UpdateFtpInfo(FtpSitePDto ftpManager)
        {
            return null;
        }

        public FtpSitesPDto GetFtpSiteList(string ftpServerType)
        {
            return null;
        }

        public FtpResultPDto GetFtpVersion(string ftpServerType)
        {
            return null;
        }

        public StatusPDto CreateFtpUser(FtpUserPDto ftpUser)
        {
            return null;
        }

        /// <summary>
        /// All three arguments are ignored, including null or empty names.
        /// </summary>
        public StatusPDto DeleteFtpUser(string ftpServerType, string userName, string dcName)
        {
            return null;
        }

        public StatusPDto SetFtpPermissions(FolderSecurityPDto folderSecurity)
        {
            return null;
        }

        public FtpResultPDto CheckFtpUserExistence(string ftpServerType, string userName,string dcName)
        {
            return null;
        }

        public FtpResultPDto EnableDisableFtpUser(FtpUserPDto ftpUser)
        {
            return null;
        }

        public FtpResultPDto ChangeFtpUserPassword(FtpUserPDto ftpUser)
        {
            return null;
        }

        public void Dispose()
        {

        }
    }
}
