/*
 * Declares the contract for an FTP server endpoint that is disposable and receives a
 * ServiceDetailDto through ConnectTo. It covers site and version queries, user creation, deletion,
 * existence checks, enabling or disabling users, password changes and folder permissions.
 */
using System;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.FtpServer;

namespace BRARENEX.Provisioning.Endpoints.Interfaces
{
    public interface IFtpServerEndpoint: IDisposable
    {
        void ConnectTo(ServiceDetailDto serviceDetail);

        FtpSitesPDto GetFtpSiteList(string ftpServerType);

        FtpResultPDto GetFtpVersion(string ftpServerType);

        StatusPDto CreateFtpUser(FtpUserPDto ftpUser);

        /// <summary>
        /// Deletion and existence checks identify a user by server type, user name and dcName
        /// rather than by an FtpUserPDto.
        /// </summary>
        StatusPDto DeleteFtpUser(string ftpServerType,string userName, string dcName);

        StatusPDto SetFtpPermissions(FolderSecurityPDto folderSecurity);

        FtpResultPDto CheckFtpUserExistence(string ftpServerType, string userName, string dcName);

        FtpResultPDto EnableDisableFtpUser(FtpUserPDto ftpUser);

        FtpResultPDto ChangeFtpUserPassword(FtpUserPDto ftpUser);

    }


}
