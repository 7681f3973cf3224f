/*
 * Launches the site builder, creates websites and FTP users, generates certificate signing
 * requests, installs or removes dedicated SSL certificates, and manages a website's cron jobs. The
 * certificate and cron job operations resolve the website to find its server, send a provisioning
 * DTO to that server's web-server client, and check the result. The SSL and cron job operations
 * then write the matching change to the database in a UnitOfWorkScope, and only after the server
 * reports success. Cron job add, edit and delete accept an optional WebsiteDto and, when it is
 * null, look it up by the job's WebsiteId. Failures inside the try blocks are logged through the
 * optional _logger and rethrown.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Logging;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.WebServer;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.Applications;
using BRARENEX.Workflow.Apis.Models.FtpUser;
using BRARENEX.Workflow.Apis.Models.Servers;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Amazon;
using BRARENEX.Workflow.Apis.Models.Website;
using BRARENEX.Workflow.Apis.Resources;
namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class WebsitesTransaction : ServicesBaseTransaction, IWebsitesTransaction
    {

        /// <summary>
        /// Returns the launch result only when the builder reports success. A failed result becomes
        /// an exception carrying its message, which the catch logs and rethrows, so callers never
        /// receive an unsuccessful SiteproLaunchDto.
        /// </summary>
        public SiteproLaunchDto Sitepro(WebsiteDto websiteDetails, SiteproDto siteproDetails)
        {
            if (websiteDetails == null)
            {
                // This check sits outside the try, so this exception reaches the caller without
                // being logged.
                throw new ArgumentNullException("Website Details are null");
            }

            try
            {
                // The site builder opens the website for its owner: it is told the site's name and
                // address and answers the address at which the builder is launched.
                var siteproResult = SiteproClient.Launch(siteproDetails.Url, siteproDetails.UserName, siteproDetails.Password,
                    websiteDetails.WebsiteName, websiteDetails.RootFolderPath);
                if (!siteproResult.IsSuccess)
                {
                    throw new Exception(siteproResult.Message);
                }

                return siteproResult;
            }
            catch (Exception exception)
            {
                // Log exception with details
                _logger?.Error(exception.Message, exception);

                throw;
            }
        }

        #region private Methods

        /// <summary>
        /// Only WebsiteFeatures.Hostebs maps to HostStatus.EBS. Every other value, including null,
        /// falls through to HostStatus.EBSAndNAS.
        /// </summary>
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

        /// <summary>
        /// Translates a cloud-provider volume name into the matching website feature name. A value
        /// matching neither provider constant is returned unchanged.
        /// </summary>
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



        /// <summary>
        /// The server id is written onto the caller's serverRoleDetails object before CreateWebsite
        /// runs, so the caller sees that change too. Any unsuccessful result is replaced by a
        /// generic exception, and the result's own message is not passed on.
        /// </summary>
        public WebsiteDto CreateWebsiteRbx(int serverId, WebsiteDto websiteDto, ServerRoleDto serverRoleDetails) {
            if (websiteDto == null) {
                throw new ArgumentNullException("serverDetails Are Null");
            }

            try {
                serverRoleDetails.ServerId = serverId;
                var result = CreateWebsite(websiteDto, serverRoleDetails);

                if (!result.IsSuccess) {
                    throw new Exception("Internal Error Occured While Creating Website.Please Contact Support");
                }

                return result;
            }
            catch (Exception exception) {
                // Log exception with details
                _logger?.Error(exception.Message, exception);

                throw;
            }
        }

        /// <summary>
        /// Only a successful FtpUserDto is returned. An unsuccessful result is turned into an
        /// exception, logged and rethrown, whatever AddFtpUser reported.
        /// </summary>
        public FtpUserDto AddFtpUserRbx(FtpUserDto input)
        {
			// Validate Input
            if (input == null)
            {
                throw new ArgumentNullException("Input Is Null");
            }

            try
            {
                var ftpUserDetails = AddFtpUser(input);
                if (ftpUserDetails.IsSuccess) {
                    return ftpUserDetails;
                }
                else {
                    throw new ArgumentNullException("Please Check Usename and Password");
                 }
            }
            catch (Exception exception)
            {
                _logger?.Error(exception.Message, exception);

                throw;
            }
        }

        /// <summary>
        /// The website's own server builds the CSR and its private key. An empty or missing CSR
        /// returns a Failed DTO before any file is written. On success the request and the key are
        /// both saved to disk, but only the CSR content is returned to the caller.
        /// </summary>
        public CSRDto GenerateCSR(CSRDto csrDto) {
            GenerateCsrPDto result = null;

            try {
                var websiteDetails = GetWebsiteDetails(csrDto.WebsiteId);
                result = WebServer(websiteDetails.ServerId)
                        .CreateCsr(new GenerateCsrPDto { CommonName = csrDto.CommonName, OrganizationName = csrDto.OrganizationName, OrganizationalUnit = csrDto.OrganizationalUnit, City = csrDto.City, State = csrDto.State, Country = csrDto.Country.ToString() });

                if (result == null || string.IsNullOrEmpty(result.CsrContent)) {
                    return Failed(csrDto, WebsiteMessages.CsrNotCreated);
                }

                // The request and its key are kept in the certificate folder, under the website's
                // id and name and the time they were made.
                var certDirectory = ConfigManager.CertificateFolder;
                Directory.CreateDirectory(certDirectory);
                // The format has no year and uses the 12-hour hh. For example, 14:05:09 UTC on 2
                // March gives "03-02_02-05-09".
                var timeCreated = DateTime.UtcNow.ToString("MM-dd_hh-mm-ss");
                // For website 42 named "shop" this gives "42_shop_03-02_02-05-09.csr". A website
                // name whose path would leave the certificate folder makes
                // GetPathInCertificateDirectory throw an ArgumentException.
                var csrFullPath = GetPathInCertificateDirectory(certDirectory, csrDto.WebsiteId + "_" + websiteDetails.WebsiteName + "_" + timeCreated + ".csr");
                var keyFullPath = GetPathInCertificateDirectory(certDirectory, csrDto.WebsiteId + "_" + websiteDetails.WebsiteName + "_" + timeCreated + ".key");
                // Passing append as false replaces any existing file with the same name instead of
                // adding to it.
                using (var writer = new StreamWriter(csrFullPath, false)) {
                    writer.Write(result.CsrContent);
                }

                using (var writer = new StreamWriter(keyFullPath, false)) {
                    writer.Write(result.PrivateKey);
                }
            }
            catch (Exception exception)
            {
                _logger?.Error(exception.Message, exception);

                throw;
            }

            // The website is read a second time here, after the try, to fill in the name returned
            // to the caller.
            csrDto.WebsiteName = GetWebsiteDetails(csrDto.WebsiteId).WebsiteName;
            csrDto.FileContent = result.CsrContent;
            csrDto.IsSuccess = true;
            return csrDto;
        }

        /// <summary>
        /// A missing website returns a StatusDto carrying only a message, not an exception. A
        /// failed server install throws. The database flag is set only after the server has
        /// installed the certificate, so if the update fails, the certificate stays installed while
        /// the exception is logged and rethrown.
        /// </summary>
        public StatusDto InstallCertificate(DedicatedSslDto dedicatedSslDto) {
            try {
                var websiteDetails = GetWebsiteDetails(dedicatedSslDto.WebsiteId);
                if (websiteDetails == null) {
                    return new StatusDto { Message = WebsiteMessages.WebsiteNotFound };
                }

                var result = WebServer(websiteDetails.ServerId).InstallCertificate(new DedicatedSslPDto
                {
                    WebsiteName = websiteDetails.WebsiteName,
                    CertificateType = dedicatedSslDto.CertificateType,
                    CertificatePath = dedicatedSslDto.CertificatePath
                });

                if (result == null || !result.IsSucceed) {
                    throw new Exception("Host Certificate Installation Installation Failed");
                }

                using (var scope = new UnitOfWorkScope())
                {
                    // The quoted identifiers keep the lower-case table and column names. The id is
                    // bound as a parameter from the anonymous object.
                    scope.Execute(@"UPDATE ""website"" SET ""isdedicatedsslenabled"" = true WHERE ""websiteid"" = @id", new { id = websiteDetails.WebsiteId });
                    scope.Commit();
                }
                return ToStatus(result);
            }
            catch (Exception exception) {
                _logger?.Error(exception.Message, exception);
                throw;
            }
        }


        /// <summary>
        /// Mirrors InstallCertificate. Only the website name is sent, and the dedicated SSL flag is
        /// cleared only after the server reports the removal succeeded.
        /// </summary>
        public StatusDto UnInstallCertificate(DedicatedSslDto dedicatedSslDto) {
            try {
                var websiteDetails = GetWebsiteDetails(dedicatedSslDto.WebsiteId);
                if (websiteDetails == null) {
                    return new StatusDto { Message = WebsiteMessages.WebsiteNotFound };
                }

                var result = WebServer(websiteDetails.ServerId).UnInstallCertificate(new DedicatedSslPDto { WebsiteName = websiteDetails.WebsiteName });

                if (result == null || !result.IsSucceed) {
                    throw new Exception("Host Certificate Removal Failed");
                }

                using (var scope = new UnitOfWorkScope())
                {
                    scope.Execute(@"UPDATE ""website"" SET ""isdedicatedsslenabled"" = false WHERE ""websiteid"" = @id", new { id = websiteDetails.WebsiteId });
                    scope.Commit();
                }
                return ToStatus(result);
            }
            catch (Exception exception) {
                _logger?.Error(exception.Message, exception);
                throw;
            }
        }
        /// <summary>
        /// The job is added on the server first, and a row is inserted only if that succeeds. The
        /// response is mapped from the entity returned by Insert rather than from the input. A
        /// server failure returns a Failed DTO with the server's message, or CronJobNotAdded when
        /// there is none.
        /// </summary>
        public CronJobDto AddCronJob(CronJobDto cronJob, WebsiteDto websiteDetails) {
            var response = new CronJobDto();
            try
            {
                // This check is inside the try, so the null argument is logged before it is
                // rethrown.
                if (cronJob == null)
                {
                    throw new ArgumentNullException("Cronjob Details Are Null");
                }

                if(websiteDetails == null)
                {
                    websiteDetails = GetWebsiteDetails(cronJob.WebsiteId);
                }

                var added = WebServer(websiteDetails.ServerId).AddCronJob(ToPDto(cronJob, websiteDetails));
                if (added == null || !added.IsSucceed)
                {
                    return Failed(cronJob, added?.StatusMessage ?? WebsiteMessages.CronJobNotAdded);
                }

                using (var scope = new UnitOfWorkScope())
                {
                    var entity = scope.Repository<CronJob>().Insert(AutoMapper.Mapper.Map<CronJob>(cronJob));
                    scope.Commit();
                    response = AutoMapper.Mapper.Map<CronJobDto>(entity);
                }
                response.IsSuccess = true;
            }
            catch(Exception exception)
            {
                _logger?.Error(exception.Message, exception);
                throw;
            }
            return response;
        }
        /// <summary>
        /// The server receives the job's command and schedule fields, while the database row is
        /// deleted by CronJobId, so both must describe the same job. When the server reports
        /// failure, its status is returned and the row is kept.
        /// </summary>
        public StatusDto DeleteCronJob(CronJobDto cronJob, WebsiteDto websiteDetails)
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
                    websiteDetails = GetWebsiteDetails(cronJob.WebsiteId);
                }
                response = ToStatus(WebServer(websiteDetails.ServerId).DeleteCronJob(ToPDto(cronJob, websiteDetails)));
                if (response.IsSuccess)
                {
                    using (var scope = new UnitOfWorkScope())
                    {
                        scope.Repository<CronJob>().Delete(cronJob.CronJobId);
                        scope.Commit();
                    }
                }
            }
            catch (Exception exception)
            {
                // Log exception with details
                _logger?.Error(exception.Message, exception);
                throw;
            }
            return response;
        }

        /// <summary>
        /// Returns null when no row has this id.
        /// </summary>
        public CronJobDto GetCronJobDetails(int cronJobId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var cronJob = scope.Repository<CronJob>().GetById(cronJobId);
                return cronJob == null ? null : AutoMapper.Mapper.Map<CronJobDto>(cronJob);
            }
        }

        /// <summary>
        /// Returns an empty list, with TotalRecords 0, when the website has no jobs. TotalRecords
        /// is always the length of the returned list.
        /// </summary>
        public CronJobsDto GetAllCronJobs(int websiteId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var response = new CronJobsDto()
                {
                    CronJobs = scope.Repository<CronJob>().Where(x => x.WebsiteId == websiteId).Select(x => AutoMapper.Mapper.Map<CronJobDto>(x)).ToList(),
                    IsSuccess = true
                };
                response.TotalRecords = response.CronJobs.Count;
                return response;
            }
        }

        /// <summary>
        /// The server edit runs first, and the row is updated only if it succeeds. A failure falls
        /// back to the CronJobNotAdded message. On success the caller's own DTO is returned, marked
        /// successful.
        /// </summary>
        public CronJobDto UpdateCronJob(CronJobDto cronJob, WebsiteDto websiteDetails)
        {
            try
            {
                if (cronJob == null)
                {
                    throw new ArgumentNullException("Cron Job Are Null");
                }

                if (websiteDetails == null)
                {
                    websiteDetails = GetWebsiteDetails(cronJob.WebsiteId);
                }

                var edited = WebServer(websiteDetails.ServerId).EditCronJob(ToPDto(cronJob, websiteDetails));
                if (edited == null || !edited.IsSucceed)
                {
                    return Failed(cronJob, edited?.StatusMessage ?? WebsiteMessages.CronJobNotAdded);
                }
                using (var scope = new UnitOfWorkScope())
                {
                    scope.Repository<CronJob>().Update(AutoMapper.Mapper.Map<CronJob>(cronJob));
                    scope.Commit();
                }
                cronJob.IsSuccess = true;
                return cronJob;
            }
            catch(Exception exception)
            {
                // Log exception with details
                _logger?.Error(exception.Message, exception);
                throw;
            }
        }

        /// <summary>
        /// Builds a UNC path through the drive's admin share. For example, websiteName "web01" and
        /// webspacePath "D:\sites\a" give "\\web01\D$\sites\a". Every ":\" in the path is replaced,
        /// and a null webspacePath throws.
        /// </summary>
        public string GetRootFolderPath(string websiteName, string webspacePath)
        {
            var rootPath = @"\\" + websiteName+ @"\"+webspacePath.Replace(@":\", @"$\");
            return rootPath;
        }

        /// <summary>
        /// The website name and root path come from the website, and the command, old command,
        /// schedule and email come from the job. AddCronJob, DeleteCronJob and UpdateCronJob all
        /// call the server with this same shape.
        /// </summary>
        private static CronJobPDto ToPDto(CronJobDto cronJob, WebsiteDto websiteDetails)
        {
            return new CronJobPDto
            {
                WebsiteName = websiteDetails.WebsiteName,
                WebsitePath = websiteDetails.RootFolderPath,
                UserName = cronJob.UserName,
                CJCommand = cronJob.CJCommand,
                OldCJCommand = cronJob.OldCJCommand,
                CJMinute = cronJob.CJMinute,
                CJHour = cronJob.CJHour,
                CJDay = cronJob.CJDay,
                CJMonth = cronJob.CJMonth,
                CJWeekDay = cronJob.CJWeekDay,
                EmailAddress = cronJob.EmailAddress
            };
        }

        /// <summary>
        /// Resolves fileName inside the certificate folder, using the current directory when the
        /// folder is null or empty. Adding a trailing separator to the prefix stops "C:\certs" from
        /// accepting "C:\certs2\x.key". The comparison ignores case. For example, "..\x.key"
        /// resolves outside the folder and is rejected.
        /// </summary>
        private static string GetPathInCertificateDirectory(string certDirectory, string fileName)
        {
            var basePath = System.IO.Path.GetFullPath(string.IsNullOrEmpty(certDirectory) ? "." : certDirectory);
            var fullPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(basePath, fileName));
            var prefix = basePath.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()) ? basePath : basePath + System.IO.Path.DirectorySeparatorChar;
            if (!fullPath.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("Invalid certificate file name");
            }
            return fullPath;
        }


    }
}
