// Stand-in for the FTP server provisioning agent (the IIS FTP agent behind IFtpServerService that
// WinFtpServerEndpoint calls over WCF). It keeps the FTP users it is told about (password, folder,
// rights, disabled or not) and the FTP sites it is told to make in memory and answers from them;
// nothing reaches a real FTP server.
// Operations no job calls are refused.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.FtpServer;
using BRARENEX.Provisioning.Endpoints.FtpServerService;

namespace BRARENEX.Stubs.FtpServerAgent
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class FtpServerAgentStandIn : IFtpServerService
    {
        #region Class Variables

        private readonly Dictionary<string, FtpUserPDto> _users = new Dictionary<string, FtpUserPDto>(StringComparer.OrdinalIgnoreCase);
        private readonly SortedSet<string> _sites = new SortedSet<string>(StringComparer.OrdinalIgnoreCase);

        #endregion

        #region Users

        /// <summary>
        /// Creates the user, or sets the folder, password and rights of one that exists.
        /// </summary>
        public StatusPDto CreateFtpUser(FtpUserPDto ftpUser)
        {
            lock (_users)
            {
                FtpUserPDto existing;
                if (_users.TryGetValue(ftpUser.UserName, out existing))
                {
                    if (!string.IsNullOrEmpty(ftpUser.Password)) existing.Password = ftpUser.Password;
                    if (!string.IsNullOrEmpty(ftpUser.PermittedPath)) existing.PermittedPath = ftpUser.PermittedPath;
                    existing.Read = ftpUser.Read;
                    existing.Write = ftpUser.Write;
                    return Status(true, "FTP user updated");
                }
                _users[ftpUser.UserName] = ftpUser;
                return Status(true, "FTP user created");
            }
        }

        public StatusPDto DeleteFtpUser(string ftpServerType, string userName, string dcName)
        {
            lock (_users)
                return _users.Remove(userName) ? Status(true, "FTP user deleted") : Status(false, "No FTP user " + userName);
        }

        public FtpResultPDto CheckFtpUserExistence(string ftpServerType, string userName, string dcName)
        {
            lock (_users)
                return new FtpResultPDto { Result = _users.ContainsKey(userName), ResultText = userName };
        }

        public FtpResultPDto EnableDisableFtpUser(FtpUserPDto ftpUser)
        {
            lock (_users)
            {
                FtpUserPDto existing;
                if (!_users.TryGetValue(ftpUser.UserName, out existing))
                    return new FtpResultPDto { Result = false, ResultText = "No FTP user " + ftpUser.UserName };
                existing.IsDisabled = ftpUser.IsDisabled;
                return new FtpResultPDto { Result = true, ResultText = ftpUser.IsDisabled ? "FTP user disabled" : "FTP user enabled" };
            }
        }

        public FtpResultPDto ChangeFtpUserPassword(FtpUserPDto ftpUser)
        {
            lock (_users)
            {
                FtpUserPDto existing;
                if (!_users.TryGetValue(ftpUser.UserName, out existing))
                    return new FtpResultPDto { Result = false, ResultText = "No FTP user " + ftpUser.UserName };
                existing.Password = ftpUser.Password;
                return new FtpResultPDto { Result = true, ResultText = "Password changed" };
            }
        }

        /// <summary>
        /// The user as the stand-in holds it, or null.
        /// </summary>
        public FtpUserPDto GetUser(string userName)
        {
            lock (_users)
            {
                FtpUserPDto user;
                return _users.TryGetValue(userName, out user) ? user : null;
            }
        }

        private static StatusPDto Status(bool succeed, string message) =>
            new StatusPDto { IsSucceed = succeed, StatusCode = succeed ? ResponseStatus.Success : ResponseStatus.Error, StatusMessage = message };

        #endregion

        #region Sites

        public StatusPDto CreateFtpSite(FtpSitePDto ftpManager)
        {
            lock (_sites)
                return _sites.Add(ftpManager.SiteName) ? Status(true, "FTP site created") : Status(false, "FTP site " + ftpManager.SiteName + " already exists");
        }

        public FtpSitesPDto GetFtpSiteList(string ftpServerType)
        {
            lock (_sites)
                return new FtpSitesPDto { FtpSites = _sites.Select(name => new FtpSitePDto { SiteName = name }).ToList() };
        }

        #endregion

        #region Operations no job calls

        public StatusPDto DeleteFtpSite(FtpSitePDto ftpManager) => throw new NotSupportedException("DeleteFtpSite is not kept by the FTP server stand-in");
        public FtpResultPDto FtpSiteExists(FtpSitePDto ftpManager) => throw new NotSupportedException("FtpSiteExists is not kept by the FTP server stand-in");
        public FtpSitePDto GetFtpInfo(FtpSitePDto ftpManager) => throw new NotSupportedException("GetFtpInfo is not kept by the FTP server stand-in");
        public StatusPDto UpdateFtpInfo(FtpSitePDto ftpManager) => throw new NotSupportedException("UpdateFtpInfo is not kept by the FTP server stand-in");
        public FtpResultPDto GetFtpVersion(string ftpServerType) => throw new NotSupportedException("GetFtpVersion is not kept by the FTP server stand-in");
        public StatusPDto SetFtpPermissions(FolderSecurityPDto folderSecurity) => throw new NotSupportedException("SetFtpPermissions is not kept by the FTP server stand-in");

        #endregion

        #region Task-based operations (the same operations as above)

        public Task<StatusPDto> CreateFtpSiteAsync(FtpSitePDto f) => Task.FromResult(CreateFtpSite(f));
        public Task<StatusPDto> DeleteFtpSiteAsync(FtpSitePDto f) => Task.FromResult(DeleteFtpSite(f));
        public Task<FtpResultPDto> FtpSiteExistsAsync(FtpSitePDto f) => Task.FromResult(FtpSiteExists(f));
        public Task<FtpSitePDto> GetFtpInfoAsync(FtpSitePDto f) => Task.FromResult(GetFtpInfo(f));
        public Task<StatusPDto> UpdateFtpInfoAsync(FtpSitePDto f) => Task.FromResult(UpdateFtpInfo(f));
        public Task<FtpSitesPDto> GetFtpSiteListAsync(string t) => Task.FromResult(GetFtpSiteList(t));
        public Task<FtpResultPDto> GetFtpVersionAsync(string t) => Task.FromResult(GetFtpVersion(t));
        public Task<StatusPDto> CreateFtpUserAsync(FtpUserPDto u) => Task.FromResult(CreateFtpUser(u));
        public Task<StatusPDto> DeleteFtpUserAsync(string t, string u, string d) => Task.FromResult(DeleteFtpUser(t, u, d));
        public Task<StatusPDto> SetFtpPermissionsAsync(FolderSecurityPDto f) => Task.FromResult(SetFtpPermissions(f));
        public Task<FtpResultPDto> CheckFtpUserExistenceAsync(string t, string u, string d) => Task.FromResult(CheckFtpUserExistence(t, u, d));
        public Task<FtpResultPDto> EnableDisableFtpUserAsync(FtpUserPDto u) => Task.FromResult(EnableDisableFtpUser(u));
        public Task<FtpResultPDto> ChangeFtpUserPasswordAsync(FtpUserPDto u) => Task.FromResult(ChangeFtpUserPassword(u));

        #endregion
    }
}
