// Stand-in for the web server provisioning agent (the IIS agent behind IWebServerService that
// WinWebServerEndpoint calls over WCF). It keeps the websites it is told about, with their host
// headers, virtual directories, custom errors, certificates and the application pools, and the users'
// rights on folders, in memory and answers from them; nothing reaches a real web server. Operations no
// job calls are refused.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Threading.Tasks;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.FtpServer;
using BRARENEX.Common.Provisioning.Dtos.Rbx;
using BRARENEX.Common.Provisioning.Dtos.WebServer;
using BRARENEX.Provisioning.Endpoints.WebServerService;

namespace BRARENEX.Stubs.WebServerAgent
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public partial class WebServerAgentStandIn : IWebServerService
    {
        #region Class Variables

        private class Site
        {
            public WebsitePDto Info;
            public readonly List<HostHeaderPDto> HostHeaders = new List<HostHeaderPDto>();
            public readonly Dictionary<string, VirtualDirectoryPDto> VirtualDirectories = new Dictionary<string, VirtualDirectoryPDto>(StringComparer.OrdinalIgnoreCase);
            public readonly Dictionary<string, CustomErrorPDto> CustomErrors = new Dictionary<string, CustomErrorPDto>();
            public readonly Dictionary<string, DedicatedSslPDto> Certificates = new Dictionary<string, DedicatedSslPDto>();
        }

        private readonly Dictionary<string, Site> _sites = new Dictionary<string, Site>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, ApplicationPoolPDto> _pools = new Dictionary<string, ApplicationPoolPDto>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, int> _recycles = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, Dictionary<string, FolderSecurityPDto>> _acls = new Dictionary<string, Dictionary<string, FolderSecurityPDto>>(StringComparer.OrdinalIgnoreCase);

        #endregion

        #region Websites

        public StatusPDto CreateWebsite(WebsitePDto websitePDto)
        {
            lock (_sites)
            {
                if (_sites.ContainsKey(websitePDto.WebsiteName))
                    return Status(false, "Website " + websitePDto.WebsiteName + " already exists");
                var site = new Site { Info = websitePDto };
                site.Info.State = "Started";
                site.VirtualDirectories["/"] = new VirtualDirectoryPDto { WebsiteName = websitePDto.WebsiteName, VirtualDirectoryName = "/", VirDirectoryRootPath = websitePDto.WwwFolder, ApplicationPoolName = websitePDto.ApplicationPoolName };
                _sites[websitePDto.WebsiteName] = site;
                // the site's folders, made on this machine's disk as the agent makes them on its server (a relative
                // path in its working folder; a Windows path, which names no folder here, is not made)
                foreach (var folder in new[] { websitePDto.WwwFolder, websitePDto.LogFolder })
                    if (!string.IsNullOrEmpty(folder) && (System.IO.Path.IsPathRooted(folder) || folder.IndexOfAny(new[] { '\\', ':' }) < 0)) System.IO.Directory.CreateDirectory(folder);
                if (!string.IsNullOrEmpty(websitePDto.ApplicationPoolName) && !_pools.ContainsKey(websitePDto.ApplicationPoolName))
                    _pools[websitePDto.ApplicationPoolName] = new ApplicationPoolPDto { ApplicationPoolName = websitePDto.ApplicationPoolName };
                return Status(true, "Website created");
            }
        }

        public StatusPDto DeleteWebsite(WebsitePDto websitePDto)
        {
            lock (_sites)
                return _sites.Remove(websitePDto.WebsiteName) ? Status(true, "Website deleted") : NoSite(websitePDto.WebsiteName);
        }

        public WebsiteExistencePDto WebsiteExists(WebsiteExistencePDto inputPDto)
        {
            lock (_sites)
                return new WebsiteExistencePDto { WebsiteName = inputPDto.WebsiteName, Exists = _sites.ContainsKey(inputPDto.WebsiteName) };
        }

        public WebsitePDto GetSiteInfo(WebsitePDto websitePDto)
        {
            lock (_sites)
                return Find(websitePDto.WebsiteName)?.Info;
        }

        public StatusPDto SetSiteInfo(WebsitePDto websitePDto)
        {
            lock (_sites)
            {
                var site = Find(websitePDto.WebsiteName);
                if (site == null) return NoSite(websitePDto.WebsiteName);
                websitePDto.State = site.Info.State;
                site.Info = websitePDto;
                return Status(true, "Website settings saved");
            }
        }

        /// <summary>
        /// Puts a website's settings (redirect, default documents, permissions) back as they were made: only its name,
        /// binding, folders, pool and state stay.
        /// </summary>
        public StatusPDto RestoreDefault(WebsitePDto websitePDto)
        {
            lock (_sites)
            {
                var site = Find(websitePDto.WebsiteName);
                if (site == null) return NoSite(websitePDto.WebsiteName);
                var info = site.Info;
                site.Info = new WebsitePDto { WebsiteName = info.WebsiteName, ServerIp = info.ServerIp, IpAddress = info.IpAddress, Port = info.Port, RootFolderPath = info.RootFolderPath,
                    WwwFolder = info.WwwFolder, LogFolder = info.LogFolder, ApplicationPoolName = info.ApplicationPoolName, WebserverConfigFile = info.WebserverConfigFile, State = info.State };
                return Status(true, "Website settings restored");
            }
        }

        public WebsiteListPDto GetAllWebsites(WebsitePDto website)
        {
            lock (_sites)
                return new WebsiteListPDto { Websites = _sites.Values.Select(s => s.Info).ToList() };
        }

        public StatusPDto StartSite(WebsitePDto websitePDto) => SetState(websitePDto.WebsiteName, "Started");

        public StatusPDto StopSite(WebsitePDto websitePDto) => SetState(websitePDto.WebsiteName, "Stopped");

        public WebsiteStatePDto GetSiteStatus(WebsiteStatePDto websiteStatePDto)
        {
            lock (_sites)
                return new WebsiteStatePDto { WebsiteName = websiteStatePDto.WebsiteName, State = Find(websiteStatePDto.WebsiteName)?.Info.State };
        }

        private StatusPDto SetState(string websiteName, string state)
        {
            lock (_sites)
            {
                var site = Find(websiteName);
                if (site == null) return NoSite(websiteName);
                site.Info.State = state;
                return Status(true, "Website " + state.ToLowerInvariant());
            }
        }

        #endregion

        #region Host headers

        public StatusPDto AddHostHeader(HostHeaderPDto hostHeaderPDto)
        {
            lock (_sites)
            {
                var site = Find(hostHeaderPDto.WebsiteName);
                if (site == null) return NoSite(hostHeaderPDto.WebsiteName);
                if (_sites.Values.Any(s => s.HostHeaders.Any(h => string.Equals(h.HostHeaderName, hostHeaderPDto.HostHeaderName, StringComparison.OrdinalIgnoreCase) && h.Port == hostHeaderPDto.Port)))
                    return Status(false, "Host header " + hostHeaderPDto.HostHeaderName + ":" + hostHeaderPDto.Port + " is already bound");
                site.HostHeaders.Add(hostHeaderPDto);
                return Status(true, "Host header added");
            }
        }

        public StatusPDto RemoveHostHeader(HostHeaderPDto hostHeaderPDto)
        {
            lock (_sites)
            {
                var site = Find(hostHeaderPDto.WebsiteName);
                if (site == null) return NoSite(hostHeaderPDto.WebsiteName);
                return site.HostHeaders.RemoveAll(h => string.Equals(h.HostHeaderName, hostHeaderPDto.HostHeaderName, StringComparison.OrdinalIgnoreCase)) > 0
                    ? Status(true, "Host header removed") : Status(false, "No host header " + hostHeaderPDto.HostHeaderName);
            }
        }

        public HostHeadersPDto GetHostHeaders(HostHeaderPDto hostHeaderPDto)
        {
            lock (_sites)
                return new HostHeadersPDto { HostHeaders = Find(hostHeaderPDto.WebsiteName)?.HostHeaders.ToList() ?? new List<HostHeaderPDto>() };
        }

        #endregion

        #region Virtual directories

        public StatusPDto CreateVirtualDirectory(VirtualDirectoryPDto virtualDirectory)
        {
            lock (_sites)
            {
                var site = Find(virtualDirectory.WebsiteName);
                if (site == null) return NoSite(virtualDirectory.WebsiteName);
                if (site.VirtualDirectories.ContainsKey(virtualDirectory.VirtualDirectoryName))
                    return Status(false, "Virtual directory " + virtualDirectory.VirtualDirectoryName + " already exists");
                site.VirtualDirectories[virtualDirectory.VirtualDirectoryName] = virtualDirectory;
                return Status(true, "Virtual directory created");
            }
        }

        public StatusPDto DeleteVirtualDirectory(VirtualDirectoryPDto virtualDirectory)
        {
            lock (_sites)
            {
                var site = Find(virtualDirectory.WebsiteName);
                if (site == null) return NoSite(virtualDirectory.WebsiteName);
                return site.VirtualDirectories.Remove(virtualDirectory.VirtualDirectoryName)
                    ? Status(true, "Virtual directory deleted") : Status(false, "No virtual directory " + virtualDirectory.VirtualDirectoryName);
            }
        }

        public VirtualDirectoryPDto VirtualDirectoryExists(VirtualDirectoryPDto virtualDirectory)
        {
            lock (_sites)
            {
                var site = Find(virtualDirectory.WebsiteName);
                virtualDirectory.Exists = site != null && site.VirtualDirectories.ContainsKey(virtualDirectory.VirtualDirectoryName);
                return virtualDirectory;
            }
        }

        public VirtualDirectoryPDto GetVirtualDirectoryInfo(VirtualDirectoryPDto virtualDirectory)
        {
            lock (_sites)
            {
                VirtualDirectoryPDto found = null;
                Find(virtualDirectory.WebsiteName)?.VirtualDirectories.TryGetValue(virtualDirectory.VirtualDirectoryName, out found);
                return found;
            }
        }

        public StatusPDto SetVirtualDirectoryInfo(VirtualDirectoryPDto virtualDirectory)
        {
            lock (_sites)
            {
                var site = Find(virtualDirectory.WebsiteName);
                if (site == null || !site.VirtualDirectories.ContainsKey(virtualDirectory.VirtualDirectoryName))
                    return Status(false, "No virtual directory " + virtualDirectory.VirtualDirectoryName);
                site.VirtualDirectories[virtualDirectory.VirtualDirectoryName] = virtualDirectory;
                return Status(true, "Virtual directory saved");
            }
        }

        public VirtualDirectoriesPDto GetVirtualDirectoryList(VirtualDirectoryPDto virtualDirectory)
        {
            lock (_sites)
                return new VirtualDirectoriesPDto { VirtualDirectories = Find(virtualDirectory.WebsiteName)?.VirtualDirectories.Values.Where(v => v.VirtualDirectoryName != "/").ToList() ?? new List<VirtualDirectoryPDto>() };
        }

        #endregion

        #region Custom errors

        public CustomErrorsPDto GetCustomErrors(CustomErrorPDto customErrorPDto)
        {
            lock (_sites)
                return new CustomErrorsPDto { CustomErrors = Find(customErrorPDto.WebsiteName)?.CustomErrors.Values.ToList() ?? new List<CustomErrorPDto>() };
        }

        public StatusPDto UpdateCustomErrors(CustomErrorPDto customErrorPDto)
        {
            lock (_sites)
            {
                var site = Find(customErrorPDto.WebsiteName);
                if (site == null) return NoSite(customErrorPDto.WebsiteName);
                site.CustomErrors[customErrorPDto.HttpError] = customErrorPDto;
                return Status(true, "Custom error saved");
            }
        }

        #endregion

        #region Application pools

        public StatusPDto CreateApplicationPool(ApplicationPoolPDto appPoolPDto)
        {
            lock (_sites)
            {
                if (_pools.ContainsKey(appPoolPDto.ApplicationPoolName))
                    return Status(false, "Application pool " + appPoolPDto.ApplicationPoolName + " already exists");
                _pools[appPoolPDto.ApplicationPoolName] = appPoolPDto;
                return Status(true, "Application pool created");
            }
        }

        public StatusPDto DeleteApplicationPool(ApplicationPoolPDto appPoolPDto)
        {
            lock (_sites)
                return _pools.Remove(appPoolPDto.ApplicationPoolName) ? Status(true, "Application pool deleted") : Status(false, "No application pool " + appPoolPDto.ApplicationPoolName);
        }

        public ApplicationPoolPDto GetApplicationPoolInfo(ApplicationPoolPDto appPoolPDto)
        {
            lock (_sites)
            {
                ApplicationPoolPDto pool;
                return _pools.TryGetValue(appPoolPDto.ApplicationPoolName, out pool) ? pool : null;
            }
        }

        public StatusPDto SetApplicationPoolInfo(ApplicationPoolPDto appPoolPDto)
        {
            lock (_sites)
            {
                if (!_pools.ContainsKey(appPoolPDto.ApplicationPoolName))
                    return Status(false, "No application pool " + appPoolPDto.ApplicationPoolName);
                _pools[appPoolPDto.ApplicationPoolName] = appPoolPDto;
                return Status(true, "Application pool saved");
            }
        }

        public StatusPDto RecycleApplicationPool(WebsitePDto websitePDto)
        {
            lock (_sites)
            {
                var name = string.IsNullOrEmpty(websitePDto.ApplicationPoolName) ? Find(websitePDto.WebsiteName)?.Info.ApplicationPoolName : websitePDto.ApplicationPoolName;
                if (name == null || !_pools.ContainsKey(name)) return Status(false, "No application pool " + name);
                _recycles[name] = (_recycles.ContainsKey(name) ? _recycles[name] : 0) + 1;
                return Status(true, "Application pool recycled");
            }
        }

        public ApplicationPoolsWithVDPDto GetApplicationPoolList(ApplicationPoolWithVDPDto appPoolPDto)
        {
            lock (_sites)
            {
                var site = Find(appPoolPDto.WebsiteName);
                return new ApplicationPoolsWithVDPDto
                {
                    ApplicationPools = site == null ? new List<ApplicationPoolWithVDPDto>() : site.VirtualDirectories.Values
                        .Where(v => !string.IsNullOrEmpty(v.ApplicationPoolName))
                        .Select(v => new ApplicationPoolWithVDPDto { WebsiteName = site.Info.WebsiteName, VirtualDirectoryName = v.VirtualDirectoryName, ApplicationPoolName = v.ApplicationPoolName }).ToList()
                };
            }
        }

        #endregion

        #region SSL

        public GenerateCsrPDto CreateCsr(GenerateCsrPDto sslHelper)
        {
            // A request that carries the subject the caller gave, keyed by a fresh key of its own.
            var key = Guid.NewGuid().ToString("N");
            var subject = "CN=" + sslHelper.CommonName + ", O=" + sslHelper.OrganizationName + ", OU=" + sslHelper.OrganizationalUnit
                          + ", L=" + sslHelper.City + ", S=" + sslHelper.State + ", C=" + sslHelper.Country;
            sslHelper.CsrContent = "-----BEGIN CERTIFICATE REQUEST-----\n" + Convert.ToBase64String(Encoding.UTF8.GetBytes(subject + "\n" + key)) + "\n-----END CERTIFICATE REQUEST-----";
            sslHelper.PrivateKey = "-----BEGIN PRIVATE KEY-----\n" + Convert.ToBase64String(Encoding.UTF8.GetBytes(key)) + "\n-----END PRIVATE KEY-----";
            return sslHelper;
        }

        public StatusPDto InstallCertificate(DedicatedSslPDto dedicatedSsl)
        {
            lock (_sites)
            {
                var site = Find(dedicatedSsl.WebsiteName);
                if (site == null) return NoSite(dedicatedSsl.WebsiteName);
                site.Certificates[dedicatedSsl.CertificateType ?? "certificate"] = dedicatedSsl;
                return Status(true, "Certificate installed");
            }
        }

        public StatusPDto UnInstallCertificate(DedicatedSslPDto sslHelper)
        {
            lock (_sites)
            {
                var site = Find(sslHelper.WebsiteName);
                if (site == null) return NoSite(sslHelper.WebsiteName);
                if (site.Certificates.Count == 0) return Status(false, "No certificate on " + sslHelper.WebsiteName);
                site.Certificates.Clear();
                return Status(true, "Certificate removed");
            }
        }

        #endregion

        #region Folder rights

        public UserPermissionsPDto GetAclPermissions(string folderPath)
        {
            lock (_acls)
            {
                Dictionary<string, FolderSecurityPDto> acl;
                var users = _acls.TryGetValue(folderPath ?? string.Empty, out acl) ? acl.Values.ToList() : new List<FolderSecurityPDto>();
                return new UserPermissionsPDto { FolderPath = folderPath, UserPermissions = users };
            }
        }

        /// <summary>
        /// Gives the user these rights on the folder; no rights take the user off the folder.
        /// </summary>
        public StatusPDto SetPermissions(FolderSecurityPDto folderSecurity)
        {
            lock (_acls)
            {
                Dictionary<string, FolderSecurityPDto> acl;
                if (!_acls.TryGetValue(folderSecurity.FolderPath ?? string.Empty, out acl))
                    _acls[folderSecurity.FolderPath ?? string.Empty] = acl = new Dictionary<string, FolderSecurityPDto>(StringComparer.OrdinalIgnoreCase);
                if (string.IsNullOrEmpty(folderSecurity.Permission)) acl.Remove(folderSecurity.UserName);
                else acl[folderSecurity.UserName] = folderSecurity;
                return Status(true, "Rights set");
            }
        }

        #endregion

        #region The server

        /// <summary>
        /// The IPv4 addresses of the machine the stand-in runs on.
        /// </summary>
        public ServerGarvarenPDto GetServerIpList(ServerIpPDto serverIp)
        {
            var addresses = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces()
                .SelectMany(n => n.GetIPProperties().UnicastAddresses)
                .Where(a => a.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                .Select(a => a.Address.ToString()).Distinct();
            return new ServerGarvarenPDto { ServerGarvarenList = addresses.Select(ip => new ServerIpPDto { IpAddress = ip }).ToList() };
        }

        public ServerWebsitesPDto GetServerWebsites()
        {
            lock (_sites)
                return new ServerWebsitesPDto { WebsiteNames = _sites.Keys.OrderBy(n => n).ToList() };
        }

        /// <summary>
        /// The machine the stand-in runs on belongs to no domain: it knows no domain controller.
        /// </summary>
        public DomainControllersPDto GetDomainControllers() => new DomainControllersPDto { DomainControllers = new List<string>() };

        #endregion

        #region Helpers

        private Site Find(string websiteName)
        {
            Site site;
            return websiteName != null && _sites.TryGetValue(websiteName, out site) ? site : null;
        }

        private static StatusPDto NoSite(string websiteName) => Status(false, "No website " + websiteName);

        private static StatusPDto Status(bool succeed, string message) =>
            new StatusPDto { IsSucceed = succeed, StatusCode = succeed ? ResponseStatus.Success : ResponseStatus.Error, StatusMessage = message };

        #endregion

        #region Operations no job calls

        public SystemUsersPDto ListSystemUsers(string dcName) => throw new NotSupportedException("ListSystemUsers is not kept by the web server stand-in");
        public AnonymousUserPDto CreateSiteAnonymousUser(AnonymousUserPDto anonymousUserPDto) => throw new NotSupportedException("CreateSiteAnonymousUser is not kept by the web server stand-in");
        public StatusPDto ChangeUserPassword(AnonymousUserPDto anonymousUserPDto) => throw new NotSupportedException("ChangeUserPassword is not kept by the web server stand-in");
        public FrameworkVersionsPDto GetFrameworkVersions() => throw new NotSupportedException("GetFrameworkVersions is not kept by the web server stand-in");
        public ScriptingStatusPDto IsColdFusionInstalled(ScriptingPDto scriptingPDto) => throw new NotSupportedException("IsColdFusionInstalled is not kept by the web server stand-in");
        public ScriptingStatusPDto IsPerlInstalled(ScriptingPDto scriptingPDto) => throw new NotSupportedException("IsPerlInstalled is not kept by the web server stand-in");
        public StatusPDto AddIsaApiFilter(ScriptingPDto scriptingPDto) => throw new NotSupportedException("AddIsaApiFilter is not kept by the web server stand-in");
        public StatusPDto RemoveIsaApiFilter(ScriptingPDto scriptingPDto) => throw new NotSupportedException("RemoveIsaApiFilter is not kept by the web server stand-in");
        public StatusPDto DeleteAnonymousUser(AnonymousUserPDto anonymousUserPDto) => throw new NotSupportedException("DeleteAnonymousUser is not kept by the web server stand-in");
        public AnonymousUserExistencePDto CheckAnonymousUserExistence(AnonymousUserExistencePDto inputPDto) => throw new NotSupportedException("CheckAnonymousUserExistence is not kept by the web server stand-in");
        public WebsiteCreationStatusPDto CreateCompleteWebsite(WebsitePDto website, WebsiteCreationInputPDto input) => throw new NotSupportedException("CreateCompleteWebsite is not kept by the web server stand-in");
        public RbxErrorsPDto RbxBackupWebServer(RbxWebsitesPDto input) => throw new NotSupportedException("RbxBackupWebServer is not kept by the web server stand-in");

        #endregion

        #region Task-based operations (the same operations as above)

        public Task<GenerateCsrPDto> CreateCsrAsync(GenerateCsrPDto sslHelper) => Task.FromResult(CreateCsr(sslHelper));
        public Task<UserPermissionsPDto> GetAclPermissionsAsync(string folderPath) => Task.FromResult(GetAclPermissions(folderPath));
        public Task<SystemUsersPDto> ListSystemUsersAsync(string dcName) => Task.FromResult(ListSystemUsers(dcName));
        public Task<WebsiteListPDto> GetAllWebsitesAsync(WebsitePDto website) => Task.FromResult(GetAllWebsites(website));
        public Task<ServerGarvarenPDto> GetServerIpListAsync(ServerIpPDto serverIp) => Task.FromResult(GetServerIpList(serverIp));
        public Task<ServerWebsitesPDto> GetServerWebsitesAsync() => Task.FromResult(GetServerWebsites());
        public Task<DomainControllersPDto> GetDomainControllersAsync() => Task.FromResult(GetDomainControllers());
        public Task<StatusPDto> CreateWebsiteAsync(WebsitePDto websitePDto) => Task.FromResult(CreateWebsite(websitePDto));
        public Task<StatusPDto> RestoreDefaultAsync(WebsitePDto websitePDto) => Task.FromResult(RestoreDefault(websitePDto));
        public Task<AnonymousUserPDto> CreateSiteAnonymousUserAsync(AnonymousUserPDto anonymousUserPDto) => Task.FromResult(CreateSiteAnonymousUser(anonymousUserPDto));
        public Task<StatusPDto> ChangeUserPasswordAsync(AnonymousUserPDto anonymousUserPDto) => Task.FromResult(ChangeUserPassword(anonymousUserPDto));
        public Task<StatusPDto> CreateVirtualDirectoryAsync(VirtualDirectoryPDto virtualDirectory) => Task.FromResult(CreateVirtualDirectory(virtualDirectory));
        public Task<StatusPDto> AddHostHeaderAsync(HostHeaderPDto hostHeaderPDto) => Task.FromResult(AddHostHeader(hostHeaderPDto));
        public Task<StatusPDto> RemoveHostHeaderAsync(HostHeaderPDto hostHeaderPDto) => Task.FromResult(RemoveHostHeader(hostHeaderPDto));
        public Task<HostHeadersPDto> GetHostHeadersAsync(HostHeaderPDto hostHeaderPDto) => Task.FromResult(GetHostHeaders(hostHeaderPDto));
        public Task<StatusPDto> SetSiteInfoAsync(WebsitePDto websitePDto) => Task.FromResult(SetSiteInfo(websitePDto));
        public Task<WebsitePDto> GetSiteInfoAsync(WebsitePDto websitePDto) => Task.FromResult(GetSiteInfo(websitePDto));
        public Task<CustomErrorsPDto> GetCustomErrorsAsync(CustomErrorPDto customErrorPDto) => Task.FromResult(GetCustomErrors(customErrorPDto));
        public Task<StatusPDto> UpdateCustomErrorsAsync(CustomErrorPDto customErrorPDto) => Task.FromResult(UpdateCustomErrors(customErrorPDto));
        public Task<FrameworkVersionsPDto> GetFrameworkVersionsAsync() => Task.FromResult(GetFrameworkVersions());
        public Task<StatusPDto> StartSiteAsync(WebsitePDto websitePDto) => Task.FromResult(StartSite(websitePDto));
        public Task<StatusPDto> StopSiteAsync(WebsitePDto websitePDto) => Task.FromResult(StopSite(websitePDto));
        public Task<WebsiteStatePDto> GetSiteStatusAsync(WebsiteStatePDto websiteStatePDto) => Task.FromResult(GetSiteStatus(websiteStatePDto));
        public Task<StatusPDto> RecycleApplicationPoolAsync(WebsitePDto websitePDto) => Task.FromResult(RecycleApplicationPool(websitePDto));
        public Task<StatusPDto> DeleteVirtualDirectoryAsync(VirtualDirectoryPDto virtualDirectory) => Task.FromResult(DeleteVirtualDirectory(virtualDirectory));
        public Task<VirtualDirectoryPDto> VirtualDirectoryExistsAsync(VirtualDirectoryPDto virtualDirectory) => Task.FromResult(VirtualDirectoryExists(virtualDirectory));
        public Task<VirtualDirectoryPDto> GetVirtualDirectoryInfoAsync(VirtualDirectoryPDto virtualDirectory) => Task.FromResult(GetVirtualDirectoryInfo(virtualDirectory));
        public Task<StatusPDto> SetVirtualDirectoryInfoAsync(VirtualDirectoryPDto virtualDirectory) => Task.FromResult(SetVirtualDirectoryInfo(virtualDirectory));
        public Task<VirtualDirectoriesPDto> GetVirtualDirectoryListAsync(VirtualDirectoryPDto virtualDirectory) => Task.FromResult(GetVirtualDirectoryList(virtualDirectory));
        public Task<ApplicationPoolsWithVDPDto> GetApplicationPoolListAsync(ApplicationPoolWithVDPDto appPoolPDto) => Task.FromResult(GetApplicationPoolList(appPoolPDto));
        public Task<StatusPDto> SetApplicationPoolInfoAsync(ApplicationPoolPDto appPoolPDto) => Task.FromResult(SetApplicationPoolInfo(appPoolPDto));
        public Task<ApplicationPoolPDto> GetApplicationPoolInfoAsync(ApplicationPoolPDto appPoolPDto) => Task.FromResult(GetApplicationPoolInfo(appPoolPDto));
        public Task<ApplicationPoolProcessInfoPDto> GetApplicationPoolProcessInfoAsync(string appPoolName) => Task.FromResult(GetApplicationPoolProcessInfo(appPoolName));
        public Task<StatusPDto> DotNetInstallAsync(ScriptingPDto scriptingPDto) => Task.FromResult(DotNetInstall(scriptingPDto));
        public Task<StatusPDto> DotNetUnInstallAsync(ScriptingPDto scriptingPDto) => Task.FromResult(DotNetUnInstall(scriptingPDto));
        public Task<DotNetInstalledVersionsPDto> GetInstalledDotnetVersionAsync(ScriptingPDto scriptingPDto) => Task.FromResult(GetInstalledDotnetVersion(scriptingPDto));
        public Task<StatusPDto> PhpInstallAsync(ScriptingPDto scriptingPDto) => Task.FromResult(PhpInstall(scriptingPDto));
        public Task<StatusPDto> PhpUnInstallAsync(ScriptingPDto scriptingPDto) => Task.FromResult(PhpUnInstall(scriptingPDto));
        public Task<StatusPDto> ColdFusionInstallAsync(ScriptingPDto scriptingPDto) => Task.FromResult(ColdFusionInstall(scriptingPDto));
        public Task<StatusPDto> ColdFusionUnInstallAsync(ScriptingPDto scriptingPDto) => Task.FromResult(ColdFusionUnInstall(scriptingPDto));
        public Task<ScriptingStatusPDto> IsColdFusionInstalledAsync(ScriptingPDto scriptingPDto) => Task.FromResult(IsColdFusionInstalled(scriptingPDto));
        public Task<StatusPDto> PerlInstallAsync(ScriptingPDto scriptingPDto) => Task.FromResult(PerlInstall(scriptingPDto));
        public Task<StatusPDto> PerlUnInstallAsync(ScriptingPDto scriptingPDto) => Task.FromResult(PerlUnInstall(scriptingPDto));
        public Task<ScriptingStatusPDto> IsPerlInstalledAsync(ScriptingPDto scriptingPDto) => Task.FromResult(IsPerlInstalled(scriptingPDto));
        public Task<StatusPDto> AddIsaApiFilterAsync(ScriptingPDto scriptingPDto) => Task.FromResult(AddIsaApiFilter(scriptingPDto));
        public Task<StatusPDto> RemoveIsaApiFilterAsync(ScriptingPDto scriptingPDto) => Task.FromResult(RemoveIsaApiFilter(scriptingPDto));
        public Task<StatusPDto> CreateApplicationPoolAsync(ApplicationPoolPDto appPoolPDto) => Task.FromResult(CreateApplicationPool(appPoolPDto));
        public Task<StatusPDto> DeleteApplicationPoolAsync(ApplicationPoolPDto appPoolPDto) => Task.FromResult(DeleteApplicationPool(appPoolPDto));
        public Task<StatusPDto> DeleteWebsiteAsync(WebsitePDto websitePDto) => Task.FromResult(DeleteWebsite(websitePDto));
        public Task<StatusPDto> DeleteAnonymousUserAsync(AnonymousUserPDto anonymousUserPDto) => Task.FromResult(DeleteAnonymousUser(anonymousUserPDto));
        public Task<StatusPDto> SetPermissionsAsync(FolderSecurityPDto folderSecurity) => Task.FromResult(SetPermissions(folderSecurity));
        public Task<StatusPDto> CreateStatsSiteAsync(WebStatPDto statsPDto) => Task.FromResult(CreateStatsSite(statsPDto));
        public Task<StatusPDto> UpdateSiteStatsAsync(WebStatPDto statsPDto) => Task.FromResult(UpdateSiteStats(statsPDto));
        public Task<StatusPDto> DeleteStatsSiteAsync(WebStatPDto statsPDto) => Task.FromResult(DeleteStatsSite(statsPDto));
        public Task<StatSiteInfoPDto> GetStatsSiteInfoAsync(WebStatPDto statsPDto) => Task.FromResult(GetStatsSiteInfo(statsPDto));
        public Task<BandwidthFolerManagerPDto> ParseForUsedBandwidthExAsync(BandwidthFolerManagerPDto folderManager) => Task.FromResult(ParseForUsedBandwidthEx(folderManager));
        public Task<WebsiteExistencePDto> WebsiteExistsAsync(WebsiteExistencePDto inputPDto) => Task.FromResult(WebsiteExists(inputPDto));
        public Task<AnonymousUserExistencePDto> CheckAnonymousUserExistenceAsync(AnonymousUserExistencePDto inputPDto) => Task.FromResult(CheckAnonymousUserExistence(inputPDto));
        public Task<WebsiteCreationStatusPDto> CreateCompleteWebsiteAsync(WebsitePDto website, WebsiteCreationInputPDto input) => Task.FromResult(CreateCompleteWebsite(website, input));
        public Task<StatusPDto> InstallCertificateAsync(DedicatedSslPDto dedicatedSsl) => Task.FromResult(InstallCertificate(dedicatedSsl));
        public Task<StatusPDto> UnInstallCertificateAsync(DedicatedSslPDto sslHelper) => Task.FromResult(UnInstallCertificate(sslHelper));
        public Task<RbxErrorsPDto> RbxBackupWebServerAsync(RbxWebsitesPDto input) => Task.FromResult(RbxBackupWebServer(input));

        #endregion
    }
}
