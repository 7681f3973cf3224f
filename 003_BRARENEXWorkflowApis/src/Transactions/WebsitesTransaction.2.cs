using System;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Logging;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.DbEntities.Workflow;
using BRARENEX.DAL.Enums;
using BRARENEX.DAL.Extensions.Workflow;
using BRARENEX.DAL.Extensions.Workflow.Pocos;
using BRARENEX.Provisioning.Endpoints.Sitepro;
using BRARENEX.Providers.IIS;
using BRARENEX.Providers.FtpUsers;
using BRARENEX.Providers.SSL;
using BRARENEX.DNN.CertificateInformation;
using BRARENEX.Providers.Ftp;
using BRARENEX.Providers.SharedLibrary;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.Applications;
using BRARENEX.Workflow.Apis.Models.FtpUser;
using BRARENEX.Workflow.Apis.Models.HostingPackages;
using BRARENEX.Workflow.Apis.Models.Resources;
using BRARENEX.Workflow.Apis.Models.Servers;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Settings;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Websites;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Amazon;
using BRARENEX.Workflow.Apis.Models.Website;
using BRARENEX.Workflow.Apis.Resources;
using BRARENEX.Workflow.Helpers;
using Microsoft.Win32.TaskScheduler;
using Action = Microsoft.Win32.TaskScheduler.Action;
namespace BRARENEX.Workflow.Apis.Transactions
{
    public class WebsitesTransaction : ServicesBaseTransaction, IWebsitesTransaction
    {

        public SiteproLaunchDto Sitepro(WebsiteDto websiteDetails, SiteproDto siteproDetails)
        {
            if (websiteDetails == null)
            {
                throw new ArgumentNullException("Website Details are null");
            }

            using (var uow = GetUnitOfWork())
            {
                try
                {
                    var selectedHost = uow.HostingRepository.SingleOrDefault(
                    where: y => y.Id ==  websiteDetails.HostId,
                    include: inc => inc.Include(y => y.Servers.Select(z => z.Server.ServerRoles.Select(x => x.ServerRole)))
                    .Include(y => y.Servers.Select(z => z.Server.ServerDrives)));

                    if (selectedHost == null)
                    {
                        throw new ArgumentNullException("Host Not Found");
                    }

                    var databaseServer = selectedHost.Servers
                     .FirstOrDefault(y => y.Server.ServerRoles.Any(z => z.ServerRole.Name == ServerRoles.Database))
                     .Server;

                    var webServer = selectedHost.Servers
                    .FirstOrDefault(y => y.Server.ServerRoles.Any(z => z.ServerRole.Name == ServerRoles.Web))
                    .Server;
                    var databaseConnectionInformation = new DatabaseConnectionInformations();
                    databaseConnectionInformation.DatabaseUsername = databaseServer.DatabaseUserName;
                    databaseConnectionInformation.DatabasePassword = databaseServer.DatabasePassword;
                    databaseConnectionInformation.DatabaseInstance = databaseServer.DatabaseInstanceName;
                    databaseConnectionInformation.TablePrefix = siteproDetails.TablePrefix;
                    var siteproResult = SiteProFactory.Instance.Sitepro(siteproDetails.PortalName, siteproDetails.AdminUserName, siteproDetails.AdminPassword,
                                   siteproDetails.CompanyName, siteproDetails.Description, siteproDetails.CompanyName, siteproDetails.Keywords,
                                   false, false, false,databaseConnectionInformation);
                    if (!siteproResult.InstallStatus)
                    {

                        throw new Exception(siteproResult.ErrorMessage);

                    }

                    return siteproResult;
                }
                catch (Exception exception)
                {
                    // Log exception with details
                    LogHelper.LogException(ErrorLevel.Error, exception, uow.currentUser.Id);

                    throw;
                }
            }
        }

        #region private Methods

        private string FindHostDifferenceFeatureName(string name)
        {
            switch (name)
            {
                case WebsiteFeatures.Hostebs:
                    {
                        return HostStatus.EBS;
                    }
                default:
                    {
                        return HostStatus.EBSAndNAS;
                    }
            }

        }

        private string GetEbsVolumeFeatureName(string volumeFeaturename)
        {

            switch (volumeFeaturename)
            {
                case ServersCloudProviders.AmazonEbs:
                    {
                        return WebsiteFeatures.Hostebs;
                    }
                case ServersCloudProviders.AmazonEbsAndNas:
                    {
                        return WebsiteFeatures.Hostebsnas;
                    }
                default:
                    {
                        return volumeFeaturename;
                    }
            }

        }
        #endregion



        public WebsiteDto CreateWebsiteRbx(int serverId, WebsiteDto websiteDto, ServerRoleDto serverRoleDetails) {
            if (websiteDto == null) {
                throw new ArgumentNullException("serverDetails Are Null");
            }

            using (var uow = GetUnitOfWork()) {
                try {
                    var currentUserName = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
                    var siteRequest = new BRARENEX.Providers.IIS.SiteRequest();

                    siteRequest.ServerName = currentUserName;
                    siteRequest.SiteName = websiteDto.Name;
                    siteRequest.SitePort = websiteDto.Port;
                    siteRequest.EnableSSL = websiteDto.EnableSSL;
                    siteRequest.WebAppPoolIdentityType = websiteDto.WebApppoolIdentityType.ToString();
                    siteRequest.WebAppPoolRuntime = websiteDto.WebApppoolRuntime;
                    siteRequest.WebAppPoolIdentityUsername = websiteDto.WebApppoolUsername;
                    siteRequest.WebAppPoolPassword = websiteDto.WebApppoolPassword;
                    siteRequest.ApplicationPath = websiteDto.ApplicationPath;
                    siteRequest.ApplicationPool = websiteDto.WebAppPool;

                    var result = IISFactory.Instance.CreateIISWebSite(siteRequest);

                    if (!result.Success) {
                        throw new Exception("Internal Error Occured While Creating Website.Please Contact Support");
                    }

                    websiteDto.ApplicationPath = result.ApplicationPath;
                    websiteDto.ServerId = serverId;
                    websiteDto.ServerRoleId = serverRoleDetails.ServerRoleId;
                    websiteDto.CreatedById = Convert.ToInt32(uow.currentUser.Id);
                    websiteDto.ModifiedById = Convert.ToInt32(uow.currentUser.Id);
                    websiteDto.IsIISConfigured = true;
                    websiteDto.IsActive = true;

                    return base.CreateWebsite(websiteDto, uow);
                }
                catch (Exception exception) {
                    // Log exception with details
                    LogHelper.LogException(ErrorLevel.Error, exception, uow.currentUser.Id);

                    throw;
                }
            }
        }

        public FtpUserDto AddFtpUserRbx(FtpUserDto input)
        {
			// Validate Input
            if (input == null)
            {
                throw new ArgumentNullException("Input Is Null");
            }

            

            using (var uow = GetUnitOfWork())
            {
                try
                {
                    var website = uow.WebsitesRepository.SingleOrDefault(y => y.Name == input.WebSiteName);

                   var ftpSiteRequest = new FtpUserRequest();
                    ftpSiteRequest.SiteName = input.WebSiteName;
                    ftpSiteRequest.SitePort = website.Port;
                    ftpSiteRequest.WebAppPoolIdentityType = input.IdentityType;
                    ftpSiteRequest.WebAppPoolIdentityUsername = input.Username;
                    ftpSiteRequest.WebAppPoolPassword = input.Password;
                    ftpSiteRequest.ApplicationPath = website.ApplicationPath;


                    var ftpUserDetails = FtpUserFactory.Instance.CreateFtpUser(ftpSiteRequest);
                    if (ftpUserDetails.ErrorMessage == null) { 
                    input.ServerId = website.ServerId;
                    input.HostingPackageId = "Rbx";
                    input.CreatedById = uow.currentUser.Id;
                    input.ModifiedById = uow.currentUser.Id;
                    input.IsActive = true;
                    input.WebSiteId = website.Id;

                    return base.Insert(input, uow);
                    }
                    else {
                        throw new ArgumentNullException("Please Check Usename and Password");
                     }
                }
                catch (Exception exception)
                {
                    LogHelper.LogException(ErrorLevel.Error, exception, uow.currentUser.Id);

                    throw;
                }
            }
        }

        public CSRDto GenerateCSR(CSRDto csrDto) {
            CSRResult result = null;

            using (var uow = GetUnitOfWork()) {
                try {
                    result = SSLFactory
                            .Instance
                            .GenerateCSR(csrDto.CommonName, csrDto.OrganizationName, csrDto.City, csrDto.Province, csrDto.Country);

                        try { 
                            var websiteDetails =
                            uow.WebsitesRepository
                                .GetSingle(x => (x.Id == csrDto.WebsiteId));
                            var certDirectory = FileServices.GetFullPath(FileServices.FileServiceDirectory.certificate, uow.currentUser.Id);
                            var timeCreated = DateTime.UtcNow.ToString("MM-dd _ hh - mm - ss");
                            var csrFullPath = GetPathInCertificateDirectory(certDirectory, csrDto.WebsiteId + "_" + websiteDetails.Name + "_" + timeCreated + ".csr");
                            var keyFullPath = GetPathInCertificateDirectory(certDirectory, csrDto.WebsiteId + "_" + websiteDetails.Name + "_" + timeCreated + ".key");
                            using (var writer = new StreamWriter(csrFullPath, false)) {
                                writer.Write(result.CSRContent.ToString());
                            }

                            using (var writer = new StreamWriter(keyFullPath, false)) {
                                writer.Write(result.Privatekey.ToString());
                            }
                    }
                    catch (Exception exception) {
                        LogHelper.LogException(ErrorLevel.Error, exception, uow.currentUser.Id);
                        throw;
                    }

                }
                catch (Exception exception)
                {
                    LogHelper.LogException(ErrorLevel.Error, exception, uow.currentUser.Id);

                    throw;
                }

                return csrDto;
            }
        }

        public StatusDto InstallCertificate(DedicatedSslDto dedicatedSslDto) {
            using (var uow = GetUnitOfWork()) {
                try {
                    var websiteDetails =
                        uow.WebsitesRepository
                            .SingleOrDefault(x => (x.Id == dedicatedSslDto.WebsiteId));

                    var certificateLocationDetails =
                        uow.ServerSettingsRepository
                            .SingleOrDefault(x => (x.Id == dedicatedSslDto.CertificateLocationId));

                    VerifyCheck(websiteDetails, certificateLocationDetails, uow);
                    var websitePath = websiteDetails.ApplicationPath;
                    if (!websitePath.EndsWith("\\"))
                    {
                        websitePath = websitePath + "\\";
                    }

                    var directoryDomainId = certificateLocationDetails.SettingValue.Split('\n');
                    string domainId = string.Empty;
                    if (directoryDomainId.Length > 1) {
                        domainId = directoryDomainId[1];
                    }

                    var certDirectory = FileServices.GetFullPath(FileServices.FileServiceDirectory.certificate, uow.currentUser.Id);
                    #region CACert



                    var caCertificateName = FileServices.CreateFileName(dedicatedSslDto.SslProvider, dedicatedSslDto.WebsiteId,
                        caCert: '1');
                    var caCertificateFullPath = GetPathInCertificateDirectory(certDirectory, caCertificateName);

                    var CAPathPath = websitePath + dedicatedSslDto.SslProvider + "-" + dedicatedSslDto.WebsiteId + "-CA";

                    var CAManageCertificateRequest = new ManageCertificateRequest() {
                        SiteName = websiteDetails.Name,
                        CertificatePath = CAPathPath,
                        CertificateDirectoryId = domainId,
                        CertificatePassword = dedicatedSslDto.Password,
                        Certificatetype = "ca-certificate",
                        CertificateName = caCertificateName,

                    };

                    var CAResult = SSLFactory
                        .Instance
                        .ManageCertificate(CAManageCertificateRequest);

                    if (!CAResult.Success) {
                        throw new Exception("CA Certificate Installation Failed");
                    }


                    var CAFileStream = File.Open(caCertificateFullPath, FileMode.Open);

                    BRARENEX.Workflow.Amazon.BlobService.Instance.StoreBlob(CAFileStream,
                        BlobService.BlobStorageDirectory.certcontainer, caCertificateName);

                    #endregion

                    #region Host Certificate

                    var hostCertificateName = FileServices.CreateFileName(dedicatedSslDto.SslProvider, dedicatedSslDto.WebsiteId);
                    var hostCertificateFullPath = GetPathInCertificateDirectory(certDirectory, hostCertificateName);

                    var hostManageCertificateRequest = new ManageCertificateRequest() {
                        CertificatePath = hostCertificateFullPath,
                        SiteName = websiteDetails.Name,
                        CertificatePassword = dedicatedSslDto.Password,
                        Certificatetype = "certificate"
                    };

                    var result = SSLFactory
                        .Instance
                        .ManageCertificate(hostManageCertificateRequest);

                    if (!result.Success) {
                        throw new Exception("Host Certificate Installation Installation Failed");
                    }
                    var hostFileStream = File.Open(hostCertificateFullPath, FileMode.Open);

                    BRARENEX.Workflow.Amazon.BlobService.Instance.StoreBlob(hostFileStream,
                        BlobService.BlobStorageDirectory.certcontainer, hostCertificateName);
                    #endregion



                }
                catch (Exception exception) {
                    LogHelper.LogException(ErrorLevel.Error, exception, uow.currentUser.Id);
                    throw;
                }

                return null;
            }
        }


        public StatusDto UnInstallCertificate(DedicatedSslDto dedicatedSslDto) {
            using (var uow = GetUnitOfWork()) {
                try {
                    var websiteDetails =
                        uow.WebsitesRepository
                            .SingleOrDefault(x => (x.Id == dedicatedSslDto.WebsiteId));

                    var certificateLocationDetails =
                        uow.ServerSettingsRepository
                            .SingleOrDefault(x => (x.Id == dedicatedSslDto.CertificateLocationId));

                    VerifyCheck(websiteDetails, certificateLocationDetails, uow);

                    var directoryDomainId = certificateLocationDetails.SettingValue.Split('\n');
                    string domainId = string.Empty;
                    if (directoryDomainId.Length > 1) {
                        domainId = directoryDomainId[1];
                    }

                    var hostCertificateName = FileServices.CreateFileName(dedicatedSslDto.SslProvider, dedicatedSslDto.WebsiteId);

                    var caCertificateName = FileServices.CreateFileName(dedicatedSslDto.SslProvider, dedicatedSslDto.WebsiteId, caCert: '1');
                    var caFileName = Path.GetFileNameWithoutExtension(caCertificateName);

                    var certificateInformationRequest = new CertificateInformationRequest() {
                        ServerName = websiteDetails.Name,
                        IssuedBy = caFileName
                    };
                    var containsCertificate = true;
                    var resultCertificate = CertificateInformationFactory
                        .Instance
                        .LoadCertificateInformation(certificateInformationRequest);

                    if (!resultCertificate.Success) {
                        containsCertificate = false;
                    }

                    // Remove Required Certificates
                    if (containsCertificate) {
                        var caManageCertificateRequest = new ManageCertificateRequest() {
                            SiteName = websiteDetails.Name,
                            CertificateDirectoryId = domainId,
                            CertificateThumbprint = resultCertificate.CertificateInformations.FirstOrDefault(y => y.Issuedby == caFileName).Thumbprint.ToLower(),
                            Certificatetype = "ca-certificate",
                        };

                        var resultCA = SSLFactory
                            .Instance
                            .ManageCertificate(caManageCertificateRequest);

                        if (!resultCA.Success) {
                            throw new Exception("CA Certificate Removal Failed");
                        }
                    }
                    BlobService
                        .Instance
                        .DeleteBlob(BlobService.BlobStorageDirectory.certcontainer, caCertificateName);


                    if (containsCertificate) {
                        var hostManageCertificateRequest = new ManageCertificateRequest() {
                            SiteName = websiteDetails.Name,
                            CertificateDirectoryId = domainId,
                            CertificateThumbprint =
                                resultCertificate.CertificateInformations.FirstOrDefault(
                                    y => y.FriendlyName == hostCertificateName).Thumbprint.ToLower(),
                            Certificatetype = "certificate",
                        };

                        var resultHostCert = SSLFactory
                            .Instance
                            .ManageCertificate(hostManageCertificateRequest);

                        if (!resultHostCert.Success) {
                            throw new Exception("Host Certificate Removal Failed");
                        }
                    }
                    BlobService
                        .Instance
                        .DeleteBlob(BlobService.BlobStorageDirectory.certcontainer, hostCertificateName);


                }
                catch (Exception exception) {
                    LogHelper.LogException(ErrorLevel.Error, exception, uow.currentUser.Id);
                    throw;
                }
            }

            return null;
        }
        public CronJobDto AddCronJob(CronJobDto cronJob, WebsiteDto websiteDetails) {
            using (var uow = GetUnitOfWork())
            {
                var response = new CronJobDto();
                try
                {
                   
                    if (cronJob == null)
                    {
                        throw new ArgumentNullException("Cronjob Details Are Null");
                    }

                    if(websiteDetails == null)
                    {
                        websiteDetails = uow.WebsitesRepository.SingleOrDefault(y => y.Id == cronJob.WebsiteId);
                    }
                    var rootPath = this.GetRootFolderPath(websiteDetails.Name, websiteDetails.ApplicationPath);

                    if (Environment.MachineName == websiteDetails.Name)
                    {
                        rootPath = websiteDetails.ApplicationPath;

                    }
                    using (var taskService = new TaskService("\\\\" + websiteDetails.Name))
                    {
                        var task = taskService.AddTask(cronJob.Name,
                            new BRARENEX.Common.Provisioning.Dtos.QuartzSchedule(cronJob.CronExpression),
                            new ExecAction()
                            {
                                Path = "php.exe",
                                Arguments = "cron.php",
                                WorkingDirectory = rootPath

                            }, "<task-user>", "<task-password>", TaskLogonType.InteractiveTokenOrPassword);

                    }


                    response = CreateCronJob(cronJob, uow);
                }
                catch(Exception exception)
                {
                    LogHelper.LogException(ErrorLevel.Error, exception, uow.currentUser.Id);
                    throw;
                }
                return response;
            }
        }
        public StatusDto DeleteCronJob(CronJobDto cronJob, WebsiteDto websiteDetails)
        {
            using (var uow=GetUnitOfWork())
            {
                var response = new StatusDto();
                try
                {
                    if(cronJob == null)
                    {
                        throw new ArgumentNullException("Crojob Details are Null");
                    }

                
                    if (websiteDetails == null)
                    {
                        websiteDetails = uow.WebsitesRepository.SingleOrDefault(x => x.Id == cronJob.WebsiteId);
                    }
                    var rootPath = GetRootFolderPath(websiteDetails.Name, websiteDetails.ApplicationPath);
                    using (var taskService = new TaskService("\\\\" + websiteDetails.Name))
                    {
                        taskService.RootFolder.DeleteTask(cronJob.Name);
                    }
                    response = DeleteCronJob(cronJob, uow);
                }
                catch (Exception exception)
                {
                    // Log exception with details
                    LogHelper.LogException(ErrorLevel.Error, exception, uow.currentUser.Id);
                    throw;
                }
                return response;
            }
        }

        public CronJobDto GetCronJobDetails(int cronJobId)
        {
            using (var uow=GetUnitOfWork())
            {
               
                try
                {

                    return Get<CronJobDto>(cronJobId, uow);
                }catch(Exception exception)
                {
                    // Log exception with details
                    LogHelper.LogException(ErrorLevel.Error, exception, uow.currentUser.Id);
                    throw;
                }
            }
        }

        public CronJobsDto GetAllCronJobs(int websiteId)
        {
            using (var uow = GetUnitOfWork())
            {

                try
                {
                    var response = new CronJobsDto()
                    {
                        CronJobs = GetAll<CronJobDto>(uow, x => x.WebsiteId == websiteId && x.IsActive).ToList()
                    };

                    return response;
                }
                catch (Exception exception)
                {
                    // Log exception with details
                    LogHelper.LogException(ErrorLevel.Error, exception, uow.currentUser.Id);
                    throw;
                }
            }
        }

        public CronJobDto UpdateCronJob(CronJobDto cronJob, WebsiteDto websiteDetails)
        {
            using (var uow = GetUnitOfWork())
            {
                try
                {
                    if (cronJob == null)
                    {
                        throw new ArgumentNullException("Cron Job Are Null");
                    }

                    if (websiteDetails == null)
                    {
                        websiteDetails = uow.WebsitesRepository.SingleOrDefault(y => y.Id == cronJob.WebsiteId);
                    }
                    var rootPath = GetRootFolderPath(websiteDetails.Name, websiteDetails.ApplicationPath);
                    
                    using (TaskService ts = new TaskService("\\\\"+websiteDetails.Name))
                    {
                        ts.FindTask(cronJob.Name);
                        Trigger t;
                        t = new QuartzTrigger(new BRARENEX.Common.Provisioning.Dtos.QuartzSchedule(cronJob.CronExpression))
                        {
                           
                            Enabled = cronJob.IsActive
                        };
                        ts.RootFolder.AddTask(cronJob.Name, new TaskDefinition()
                        {
                            Triggers = { t },
                           
                        });
                    }
                    return Update(cronJob, uow);
                }catch(Exception exception)
                {
                    // Log exception with details
                    LogHelper.LogException(ErrorLevel.Error, exception, uow.currentUser.Id);
                    throw;
                }
            }
        }

        public string GetRootFolderPath(string websiteName, string webspacePath)
        {
            var rootPath = @"\\" + websiteName+ @"\"+webspacePath.Replace(@":\", @"$\");
            return rootPath;
        }

        private static string GetPathInCertificateDirectory(string certDirectory, string fileName)
        {
            var basePath = Path.GetFullPath(string.IsNullOrEmpty(certDirectory) ? "." : certDirectory);
            var fullPath = Path.GetFullPath(Path.Combine(basePath, fileName));
            var prefix = basePath.EndsWith(Path.DirectorySeparatorChar.ToString()) ? basePath : basePath + Path.DirectorySeparatorChar;
            if (!fullPath.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("Invalid certificate file name");
            }
            return fullPath;
        }


    }
}
