/*
 * Runs one full backup of a server in a fixed series of phases and passes the filled
 * DiskBackupDetailsDto to the two-argument PerformServerBackup overload, whose result it returns.
 * When a MySQL user id is set, the databases are dumped first. Then either the .NET path runs
 * (copy and upload the PCP folder, then back up and sync each website by polling its progress) or
 * the WordPress path runs (check the sync, then the same per-site backup and sync). After that
 * come server database info, the NexusWeb copy and upload, the stored-procedure dump files,
 * download files, and FTP, site, bandwidth and SMTP measurements. Files are staged under
 * BackupRecieverPath in numbered folders ("2", "3", "4", "5"), and most phases catch and log their
 * own exceptions so the later phases still run.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http.Formatting;
using System.Text;
using System.Threading;
using AutoMapper;
using HC.Common.Common;
using BRARENEX.DAL.Core;
using BRARENEX.Workflow.Apis.Models.Databases;
using BRARENEX.Workflow.Apis.Models.IO;
using BRARENEX.Workflow.Apis.Models.License;
using BRARENEX.Workflow.Apis.Models.MailDomain;
using BRARENEX.Workflow.Apis.Models.Servers;
using BRARENEX.Workflow.Apis.Models.ServerInfo;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using HCFreelanceWrapper.NClasses;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Website;
using BRARENEX.Workflow.Apis.Transactions.Helper;
using BRARENEX.Workflow.Apis.Transactions.Helper.Rbx;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using CommonApp = HC.Common.Common.CommonApp;
using Path = System.IO.Path;

namespace BRARENEX.Workflow.Apis.Transactions
{
    using Constants = BRARENEX.Workflow.Apis.Constants.Constants;
    using Environment = System.Environment;

    public partial class RbxBackupTransaction : TransactionBase, IRbxBackupTransaction
    {
        /// <summary>
        /// Collaborators are set through these properties. This method reads only
        /// _serversTransaction, _serverInfoTransaction and Endpoints, and every remote call in it
        /// goes through Endpoints.
        /// </summary>
        public ILicenseTransaction License { get; set; }
        public IServersTransaction _serversTransaction { get; set; }
        public IWebsitesTransaction _websiteTransaction { get; set; }
        public IMailDomainTransaction _mailDomainTransaction { get; set; }
        public IDatabasesTransaction _databaseTransaction { get; set; }
        public IServerInfoTransaction _serverInfoTransaction { get; set; }
        public IIOTransaction _ioTransaction { get; set; }
        public IEndpointsTransaction Endpoints { get; set; }
        /// <summary>
        /// StartBackupMessage is called on this field directly in both sync loops, so it must be
        /// non-null before a sync loop is reached, or that loop throws into its catch.
        /// </summary>
        private RbxLoggingHelper _logs;

        /// <summary>
        /// Takes the server to back up and returns the result of the overload at the end.
        /// serverDetails.NexusDevMySql and RbxMySql are read without null checks, and
        /// IsDotNetWebsite is cast to bool, so all three must be set. Exceptions raised outside the
        /// per-phase try blocks escape to the caller: the admin-tools lookup, the dump wait, and
        /// the login backups. Such an exception ends the backup before the final overload runs.
        /// </summary>
        public StatusDto PerformServerBackup(ServerDto serverDetails)
        {
            // Computed from serverDetails before any phase starts. This method does not read
            // _backupFolder again, so its readers are other members of the class.
            _backupFolder = BackupFolderOf(serverDetails);
            // The database dump runs only when a NexusDev MWS user id is present. The same check
            // later gates the copy and upload of the dump files in the "5" folder, so that copy
            // sees the files made here.
            if (serverDetails.NexusDevMwsUserId != null)
            {
                LogInfo("Exporting to Mysqldump");

                #region Check MWS Server Details
                // Single() throws if the admin-tools list is empty or has more than one entry.
                // Nothing here catches that, so a bad list aborts the whole backup before any file
                // is copied.
                HcCpWebsite cpWebsiteInfo = Endpoints.Wm.GetServerListForAdminTools().Single();
                #endregion

                #region Just to get latest list of stored procedures
                // A failed stored-procedure import is only logged, so the dump below still runs
                // with whatever procedures are already in place.
                try
                {
                    // ScriptPath is the admin site's application path with trailing backslashes
                    // trimmed, plus \App_Data\Temp\. For example, "C:\site\" becomes
                    // "C:\site\App_Data\Temp\", and "C:\site" gives the same result.
                    var mysqlHelper = new RbxMysqlHelper
                    {
                        Endpoints = Endpoints,
                        ScriptPath = cpWebsiteInfo.ApplicationPath.TrimEnd('\\') + "\\App_Data\\Temp\\",
                        RbxMySqlConfig = serverDetails.RbxMySql
                    };

                    mysqlHelper.ImportSp();
                }
                catch (Exception ex)
                {
                    LogInfo("Importing SPs Error while!");
                    LogInfo(ex.ToString());
                }

                #endregion

                #region Getting the dump
                // DumpDatabases returns a task id, and WaitForTask blocks on it. The dump files
                // must be complete before the "5" copy later in the method picks them up.
                var taskId = Endpoints.Wm.DumpDatabases();

                WaitForTask(taskId);
                LogInfo("Dumping Completed. Now Moving");
                #endregion
            }

            // Writes a "Start:" line with the current HH:mm:ss time to a fixed log file. The same
            // call is repeated at each phase boundary, so the gaps between these lines show how
            // long each phase took.
            ApiHelper.CreateLogFile(@"D:\Moveto4.txt",Environment.NewLine + "Start:" + DateTime.Now.ToString("HH:mm:ss") + " ", true);

            // Shared zero-based site index for both branches. Each loop sets it to -1 and
            // increments it before use, so the first site gets index 0, and the backup and sync
            // loops pass the same index for the same site.
            int siteCount;

            #region Server level data
            // The arrays have fixed sizes: two database slots (NexusDev and Rbx MySQL), one
            // disk-space slot and one website slot. Per-site entries go into WebsitesBackupsDetail
            // instead.
            var diskBackupDetails = new DiskBackupDetailsDto
            {
                DatabaseBackups = new DatabaseBackupDetail[2],
                DiskSpaceBackups = new DiskSpaceBackupDetail[1],
                Files = new S3BackupFileDto(),
                WebsitesBackups = new WebsiteBackupDetail[1],
                WebsitesBackupsDetail = new List<WebsiteBackupDetail>()
            };
            #endregion




            // allData is fetched once and used again later: its Websites list is matched against
            // each synced site and drives the site-configuration mapping, and its SmtpService is
            // filled in by the SMTP measurement.
            var allData = _serversTransaction.GetServerDetails(serverDetails.ServerId);
            diskBackupDetails.VersionNo = allData.CurrentRsBackupVersbe;
            diskBackupDetails.BackupNote = allData.BackupDetails;

            #region Database Backup Details
            // Slot 0 holds the NexusDev MySQL connection and slot 1 the Rbx MySQL connection. Both
            // are copied field by field from serverDetails.
            diskBackupDetails.DatabaseBackups[0] = new DatabaseBackupDetail
            {
                DatabaseName = serverDetails.NexusDevMySql.DatabaseName,
                DatabaseType = serverDetails.NexusDevMySql.InventoryDatabaseType,
                ServerURL = serverDetails.NexusDevMySql.Host,
                UserName = serverDetails.NexusDevMySql.UserName,
                UserPassword = serverDetails.NexusDevMySql.UserPassword,
            };

            diskBackupDetails.DatabaseBackups[1] = new DatabaseBackupDetail
            {
                DatabaseName = serverDetails.RbxMySql.DatabaseName,
                DatabaseType = serverDetails.RbxMySql.InventoryDatabaseType,
                ServerURL = serverDetails.RbxMySql.Host,
                UserName = serverDetails.RbxMySql.UserName,
                UserPassword = serverDetails.RbxMySql.UserPassword,
            };
            #endregion

            #region PCP folder & Login Logs


            // The cast on the nullable flag throws InvalidOperationException when IsDotNetWebsite
            // is null, and nothing here catches it.
            if ((bool)serverDetails.IsDotNetWebsite)
            {
                #region Do the backup

                // This flag gates the logins and website phases. It becomes true only if the PCP
                // copy-and-upload block finishes without throwing. An upload that returns an
                // invalid or error response is only logged and does not throw, so the flag still
                // becomes true in that case.
                bool isBackupSuccess = false;



                // Backup PCP First
                LogInfo("Starting PCP Folder Backup");
                // Backslash-prefixed relative paths passed to CopyDirectoryTree as its skip list.
                // The names in pcpToExculde go in as the next argument.
                var filesToSkip = new[]
                           {
                                   @"\pcpcheckmain",                                   
                                   @"\Located",
                                   @"\webservicelogin.asmx",
                                   @"\ici_gstat.txt",
                                   @"\pcpcheckdev",
                                   @"\IWFLogs",
                                   @"\Backups",
                                   @"\App_Data\Uploaded",
                                   @"\App_deta\Backups",
                                   @"\App_Data\Emails",
                                   @"\NLog"
                               };

                var pcpToExculde = new[]
                                   {
                                       "DAL.dll",
                                       "web.config",
                                       "Login.asmx",
                                       "cpdownload.asmx",
                                       "cpdownload.asmx.cs",
                                       "Migrations",
                                   };


                // The trailing backslash is trimmed so that removing the root from a file path
                // leaves a leading backslash. For example, with root "D:\pcp\", the file
                // "D:\pcp\index.html" becomes "\index.html".
                var nexusSourcePath = serverDetails.NexusDevMwsSiteRoot.TrimEnd('\\');
                // Collects the directories and files created during this phase. RollBack receives
                // it in the finally block, after success or failure alike.
                var rollbackInfo = new RbxBackupInfo();
                // Clears the "2" staging folder first, so files left over from an earlier run are
                // not uploaded with this one.
                ApiHelper.CleanupPath(BackupRecieverPath + "2\\" + Constants.NexusDevDirectoryName);
                try
                {
                    ApiHelper.CopyDirectoryTree(nexusSourcePath, BackupRecieverPath + "2\\" + Constants.NexusDevDirectoryName, filesToSkip, pcpToExculde, null, rollbackInfo);

                    // Only top-level files whose names end in "html" match. Each target directory
                    // is created through rollbackInfo and recorded there. File.Copy throws if the
                    // target file already exists, and that throw sends control to the catch below.
                    foreach (var file in Directory.GetFiles(nexusSourcePath, "*html"))
                    {
                        var backupFilePath = BackupRecieverPath + Constants.NexusDevDirectoryName + file.Replace(nexusSourcePath, "");
                        // The grandparent directory is created before the parent, one level at a
                        // time.
                        rollbackInfo.CreateDirectory(Path.GetDirectoryName(Path.GetDirectoryName(backupFilePath)));
                        rollbackInfo.CreateDirectory(Path.GetDirectoryName(backupFilePath));
                        File.Copy(file, backupFilePath);
                        rollbackInfo.CreateFile(backupFilePath);
                    }

                    // Now move to S3
                    #region NexusDev

                    var sw = new Stopwatch();
                    // Times the upload. The elapsed milliseconds feed the speed shown in the
                    // success log.
                    sw.Start();

                    // Today's date in short-date form is encrypted and then URL-escaped, so the
                    // result can travel inside the JSON request without breaking it.
                    var encrytedPassword = BRARENEX.Common.CrytographyHelper.Encrypt(DateTime.Now.ToShortDateString());
                    encrytedPassword = Uri.EscapeDataString(encrytedPassword);
                    byte[] readBytes;
                    // The request names the bucket, the local "2" staging folder, the remote
                    // directory name and the upload operation. The NexusDev block carries the site
                    // root, the status-viewer path (the site root plus \PCP.html) and the site
                    // nickname.
                    var request =
                           new HcRqAmazonFile(Constants.AmazonServiceBucket,
                                              BackupRecieverPath + "2\\" + Constants.NexusDevDirectoryName, Constants.NexusDevDirectoryName,
                                              Constants.UploadSelectedDirectoryOperationType)
                           {
                               Servers = new List<Tuple<int, string>>(),
                               NexusDev = new HcRqNexusDev
                               {
                                   cylanorDeploymentExeption = false,
                                   selnovelPurgeExeption = false,
                                   selnovelCdnExeption = false,
                                   statusViewerUrl = CommonApp.HccrXcacheViewerUrl,
                                   SiteRoot = serverDetails.NexusDevMwsSiteRoot,
                                   FileName = "PCP.html",
                                   IsPcp = true,
                                   IsCopySourceCode = false,
                                   Password = encrytedPassword,
                                   PcpStatusViewerPath = serverDetails.NexusDevMwsSiteRoot + "\\PCP.html",
                                   W3SvcPath = CommonApp.W3SvcPath,
                                   siteUrl = serverDetails.NexusDevNickName
                               },
                               AddToDnsServer = true,
                               BackupMode = "BackupModeDotNetWebsite"
                           };


                    // Posts the request as JSON with the upload timeout, repeating the operation
                    // type in the extra dictionary. The raw response bytes are checked before they
                    // are parsed.
                    readBytes = HttpHelper.Post(Constants.HCReciever3SplitFileServiceUpload, JsonNetSerializer, request.GetJson(),
                        Constants.DefaultUploadTimeout, new Dictionary<string, string> { { "operationType", Constants.UploadSelectedDirectoryOperationType } });

                    // A response that is not valid JSON is logged without email or inventory.
                    // Nothing is thrown, and execution continues after this if.
                    if (!ApiHelper.IsValidJson(readBytes))
                    {
                        LogErrorNoEmailNoInventory(new ErrorDetailDto
                        {
                            ErrorMessage = "Server chunked file Upload response invalid Exception",
                            ErrorType = HCFreelanceWrapper.ErrorType.HCSolutionException
                        }, "FTP Copy error", serverDetails, "FTP Copy error.");
                         
                    }
                    else
                    {
                        var response = readBytes.ToObject<HcRsAmazonFile>();
                        if (response.Result.HasError == false)
                        {
                            // The speed is FileSize divided by 1024, then divided by the elapsed
                            // milliseconds, with zero milliseconds replaced by 1 to avoid dividing
                            // by zero. For example, 10,485,760 bytes in 2,048 ms gives 10,240 /
                            // 2,048 = 5 KB/ms.
                            LogInfo("Success. Copied to S3. " + sw.ElapsedMilliseconds + " MS, speed: " + ((response.FileSize / 1024) / (sw.ElapsedMilliseconds == 0 ? 1 : sw.ElapsedMilliseconds)) + " KB/ms");

                            // Files was created in the initializer at the top, so these
                            // assignments need no null check.
                            diskBackupDetails.Files.CdnServerBackUpPath = "";
                            diskBackupDetails.Files.ServerBackUpPath = response.FileToken;
                            diskBackupDetails.Files.ServerBucketName = Constants.AmazonServiceBucket;
                            diskBackupDetails.Files.ServerBackUpPath = Constants.BackupDirectoryName;

                        }
                        else
                        {
                            // The service answered with an error result. Its message goes to the
                            // info log before the error record is written.
                            LogInfo("FTP Copy error " + response.Result.ErrorMessage);
                            LogErrorNoEmailNoInventory(new ErrorDetailDto
                            {
                                ErrorMessage = "Nexus Dev Server chunked file Upload response Exception",
                                ErrorType = HCFreelanceWrapper.ErrorType.HCSolutionException
                            }, "FTP Copy error", serverDetails, "FTP Copy error.");
                        }
                    }



                    #endregion
                    LogInfo("Backup of PCP Folders completed SuccessFull.");
                    isBackupSuccess = true;
                }
                catch (Exception ex)
                {
                    // Any exception from the copy or upload lands here. It is logged and a
                    // trace-route email is sent for the server. isBackupSuccess stays false, so
                    // the logins and website phases are skipped.
                    LogErrorNoEmailNoInventory(new ErrorDetailDto
                    {
                        ErrorMessage = ex.ToString(),
                        ErrorType = HCFreelanceWrapper.ErrorType.HCSolutionException
                    }, "FTP Copy error", serverDetails, "FTP Copy error.");

                    LogInfo("Sending Tracert Email");
                    ApiHelper.SendFixTraceRouteEmail(serverDetails.ServerId, Endpoints.Wm);
                    LogInfo("Sending Tracert Email Success");
                }
                finally
                {
                    // Runs whether the try completed or threw, handing RollBack everything
                    // recorded during the PCP copy.
                    ApiHelper.RollBack(rollbackInfo);
                }



                // The logins and websites run only after a PCP phase that did not throw.
                if (isBackupSuccess)
                {
                    // Reset so that only a website loop that completes can set the flag to true
                    // again.
                    isBackupSuccess = false;
                    // Backup Files

                    LogInfo("Starting Backing Up Files");
                    // Each entry gets a 300,000 ms (5 × 60 × 1000) timeout before its BackupLogins
                    // call. No try surrounds this loop, so a failure here escapes
                    // PerformServerBackup.
                    foreach (var propertyInfo in Endpoints.Wm.BackupLogins())
                    {
                        propertyInfo.Object.Timeout = 5 * 60 * 1000;
                        propertyInfo.Object.BackupLogins(CommonApp.IOServiceBackPassword);
                    }
                    LogInfo("Backing Up Logins Success");

                    #region Websites Backup

                    var syncWrapper = new SyncWrapper(serverDetails);

                    // This one result feeds the log line, the backup loop and the sync loop. A
                    // site's position in it is the index sent to the backup and sync calls.
                    var cpWebsiteInfos =
                        Endpoints.Wm.GetWebsitesName(BackupRecieverPath + "\\" + Constants.BackupDirectoryName, null, null);



                    // Logs the non-null application paths with the last one first, because
                    // Aggregate puts each new item before what came earlier: ["a","b","c"] gives
                    // "c\r\nb\r\na". DefaultIfEmpty("") stops Aggregate from throwing on an empty
                    // list.
                    LogInfo(cpWebsiteInfos.Select(a => a.HcCpWebsite.ApplicationPath).Where(a => a != null).DefaultIfEmpty("").Aggregate((first, current) => current + "\r\n" + first));


                    #region start version


                    // Shared with the checkStatus lambda, which sets it. The polling loops read it
                    // to know when to stop.
                    var allDone = false;
                    siteCount = -1;
                    var lastMessage = "";
                    // Logs a message only when it differs from the one before, so repeated
                    // identical progress states appear once. For example, "Client: 40%" polled
                    // three times is logged once.
                    Action<string> report = (s) =>
                    {
                        if (lastMessage != s)
                        {
                            lastMessage = s;
                            LogInfo(s);
                        }
                    };

                    // Polls the state of one site. A null state returns false and leaves allDone
                    // unchanged, so polling continues. An ErrorCode sets allDone and throws with
                    // the state's message, which leaves the wait loop and reaches the enclosing
                    // catch. A Progress of 100 (null counts as 0) reports completion and ends the
                    // wait. Callers ignore the return value.
                    var checkStatus = new Func<int, bool>((index) =>
                    {
                        // The cast throws InvalidCastException if Endpoints.Wm does not implement
                        // IDevSites, and that exception also ends the current loop through its
                        // catch.
                        var nexus = (IDevSites)Endpoints.Wm;

                        var state = nexus.GetBackupStateCurrent(index);

                        if (state == null)
                            return false;

                        if (state.ErrorCode)
                        {
                            allDone = true;
                            throw new Exception(state.Message);
                        }

                        else if (state.Progress.GetValueOrDefault() == 100)
                        {
                            report("Client: " + state.Message + " completed");
                            allDone = true;
                        }
                        else
                        {
                            report("Client: " + state.Message);
                        }

                        return true;

                    });

                    try
                    {
                        allDone = false;
                        foreach (var cpWebsiteInfo in cpWebsiteInfos)
                        {


                            siteCount++;

                            // The first values for this site's entry. The entry is added to the
                            // list only after the site's backup finishes.
                            var websiteBackup = new WebsiteBackupDetail
                            {
                                BackupServer = "",
                                BackupPath = cpWebsiteInfo.HcCpWebsite.ApplicationPath,
                                WebsiteUrl = cpWebsiteInfo.HcCpWebsite.Url,
                                LogPath = cpWebsiteInfo.HcCpWebsite.IIS.GetLogLocation(),
                                WebsiteType = Constants.WordpressFlag,
                            };


                            report("Creating Full backup of " + cpWebsiteInfo.HcCpWebsite.Url);

                            // allDone is cleared after the state call and before the start call.
                            // Without this, a completion recorded for the previous site would end
                            // this site's wait at once.
                            Endpoints.Wm.BackupDirectoryState(siteCount);
                            allDone = false;

                            Endpoints.Wm.BackupDirectoryStart(siteCount);

                            // Polls every 2 seconds with no timeout. The loop ends only when
                            // checkStatus sets allDone or throws, so a state that stays null or
                            // below 100 keeps it waiting.
                            while (allDone == false)
                            {
                                checkStatus(siteCount);
                                Thread.Sleep(2000);

                            }



                            // Sets the same fields again when the application path is non-null,
                            // giving the same values as the initializer.
                            if (cpWebsiteInfo.HcCpWebsite.ApplicationPath != null)
                            {
                                websiteBackup.BackupPath = cpWebsiteInfo.HcCpWebsite.ApplicationPath;
                                websiteBackup.WebsiteUrl = cpWebsiteInfo.HcCpWebsite.Url;
                                websiteBackup.LogPath = cpWebsiteInfo.HcCpWebsite.IIS.GetLogLocation();
                                websiteBackup.WebsiteType = Constants.WordpressFlag;

                            }


                            // For example, with Url "example.com" this gives
                            // "Backups\Current\Current.example.com".
                            websiteBackup.BackupPathCur = @"Backups\Current\Current." + cpWebsiteInfo.HcCpWebsite.Url;
                            websiteBackup.BackupPathOrg = Path.PathSeparator + @"Backups\Current\Orginal." + cpWebsiteInfo.HcCpWebsite.Url;

                            // The entry and the _websitesBackedUp counter are updated only after
                            // the site's wait loop finishes, so a site whose backup fails is not
                            // counted.
                            diskBackupDetails.WebsitesBackupsDetail.Add(websiteBackup);
                            _websitesBackedUp++;


                            LogInfo("Success");
                        }
                        // Reached only when every site finished. The first site that fails stops
                        // the loop, and the later sites are not backed up.
                        isBackupSuccess = true;
                    }
                    catch (Exception ex)
                    {
                        // The failure is logged and the method goes on: the sync section below
                        // runs whether or not the backup loop succeeded.
                        LogInfo("Errors while running backup!");
                        ApiHelper.LogParserError(ex, "Errors while running backup!");
                    }


                    #endregion


                    #region Syncing

                    try
                    {


                        // Restarted at -1 so each site's sync uses the same index its backup used.
                        siteCount = -1;


                        foreach (var cpWebsiteInfo in cpWebsiteInfos)
                        {
                            siteCount++;

                            // Marks the start of the site with "1.<index>: <path>", for example
                            // "1.0: D:\sites\a" for the first site.
                            _logs.StartBackupMessage("1." + siteCount + ": " + cpWebsiteInfo.HcCpWebsite.ApplicationPath);
                            allDone = false;

                            LogInfo("Syncing:" + cpWebsiteInfo.HcCpWebsite.ApplicationPath);
                            // The second argument is true only when the server's specification id
                            // equals the Dedicated server level.
                            Endpoints.Wm.BackupDirectorySyncStart(siteCount, serverDetails.Specifications.Specifications.Id == (int)Constants.ServerLevelsId.Dedicated);


                            while (allDone == false)
                            {
                                checkStatus(siteCount);
                                Thread.Sleep(2000);

                            }



                            #region Credentials

                            // A failure in the credentials upload is logged and does not stop this
                            // site's DNS, app-info or template steps.
                            try
                            {
                                if (cpWebsiteInfo.ProtectedDirectories != null)
                                {
                                    // The application path is removed from each protected path to
                                    // make it relative. For example, app "D:\sites\a" and
                                    // protected "D:\sites\a\admin" give "\admin". Replace removes
                                    // every occurrence, not just a leading one.
                                    var protectedFolders =
                                        cpWebsiteInfo.ProtectedDirectories.Select(a => new ProtectedDirUpload
                                        {
                                            Path = a.ProtectedPath.Replace(cpWebsiteInfo.HcCpWebsite.ApplicationPath, ""),
                                            UserId = a.UserID,
                                            UserPass = a.UserPassword,
                                            UserPass2 = a.UserPassword2,
                                            Method = a.HcAuthenticationMethod.GetDescription(),
                                            Realm = a.Realm
                                        }).ToArray();

                                    LogInfo("Uploading Protected Directories Passwords... \r\n " +
                                            string.Join(", ", protectedFolders.Select(p => p.Path)));
                                    Endpoints.Wm.BackupProtectedDirectories(protectedFolders);
                                    LogInfo("Backup done.");
                                }
                            }
                            catch (Exception)
                            {
                                LogInfo("Errors while running backup!");
                            }

                            #endregion

                            #region DnsDetails

                            // diskBackupDetails.DnsDetails is overwritten for each site, so the
                            // last site with DNS info sets the value that is kept.
                            if (cpWebsiteInfo.DnsDetails != null)
                            {

                                diskBackupDetails.DnsDetails = new DnsDetailDto
                                {
                                    Sha1UserName = cpWebsiteInfo.DnsDetails.Sha1UserName,
                                    Sha256UserPassword = cpWebsiteInfo.DnsDetails.Sha256UserPassword,
                                    DnsUrl = cpWebsiteInfo.DnsDetails.DnsUrl,
                                    HostId = cpWebsiteInfo.DnsDetails.HcCpHostId

                                };
                                LogInfo("Contains DNS info... uploading DNS infobase. Done");
                                var dnsDetailsUpload = new HcDcUploadDnsDetailsToToken
                                {
                                    Content = cpWebsiteInfo.DnsDetails,
                                    UploadUrl = Constants.HCDnsS3DetailsToTokenWriteService
                                };

                                // Posts the DNS content and write-service URL. The token comes
                                // back in the response and is saved only when the response exists
                                // and has no ErrorMessage.
                                var readBytes = HttpHelper.Post(Constants.HCDnsS3DetailsToTokenUploadService, JsonNetSerializer, dnsDetailsUpload.GetJson(),
                                    Constants.DefaultTimeout);

                                var response = readBytes.ToObject<HcDcUploadDnsDetailsToTokenResponse>();
                                LogInfo("Done Contains DNS info... uploading DNS infobase. Done");
                                // A null response, or one carrying an ErrorMessage, leaves the
                                // token unsaved and writes no log.
                                if (response == null)
                                {

                                }
                                else
                                {
                                    if (response.Result.ErrorMessage != null)
                                    {

                                    }
                                    else
                                    {
                                        //Saving DnsToken
                                        Endpoints.Wm.SaveDnsDetailsToken(response.DnsToken);
                                    }
                                }

                            }

                            #endregion

                            #region ApplicationInfoBase

                            // Matches the site against the stored website records by exact
                            // ApplicationPath. With no match, mWebsite is null, and the app-info,
                            // template and boot-time steps are skipped for this site.
                            var mWebsite =
                                allData.Websites.FirstOrDefault(
                                    a => a.ApplicationPath == cpWebsiteInfo.HcCpWebsite.ApplicationPath);
                            // The app-info upload needs both local AppInfo and a matching stored
                            // website. When only AppInfo exists, the message is logged but nothing
                            // is uploaded.
                            if (cpWebsiteInfo.AppInfo != null)
                            {



                                LogInfo("Contains ApplicationInfoBase... uploading ApplicationInfoBase. Done");

                                if (mWebsite != null)
                                {
                                    var applicationInfoUploadRequest =
                                        new HcDcUploadApplicationInfoBaseToToken
                                        {
                                            Content = cpWebsiteInfo.AppInfo,
                                            UploadUrl = Constants.HCAISWriteToTokenWriteService
                                        };

                                    var readBytes = HttpHelper.Post(Constants.HCAISUploadToTokenUploadService, JsonNetSerializer,
                                        applicationInfoUploadRequest.GetJson(), Constants.DefaultTimeout);

                                    var response =
                                        readBytes.ToObject<HcDcUploadApplicationInfoBaseToTokenResponse>();

                                    if (response == null)
                                    {

                                    }
                                    else
                                    {
                                        // As with DNS, the app-info token is saved only for a
                                        // non-null response without an ErrorMessage.
                                        if (response.Result.ErrorMessage != null)
                                        {
                                        }
                                        else
                                        {
                                            Endpoints.Wm.SaveAppInfo(response.ApplicationInfoBaseToken);
                                        }
                                    }

                                }
                            }

                            #endregion



                            #region Template

                            // The template monitor is saved only when the site has a stored match
                            // and a local template with at least one entry. The first stored
                            // template must also have a nonzero Websiteid, and its Id is the one
                            // saved.
                            if (mWebsite != null && cpWebsiteInfo.WebsiteTemplate != null &&
                                cpWebsiteInfo.WebsiteTemplate.HcWebsiteTemplate.Any())
                            {
                                var mWebsiteTemplates = mWebsite.WebsiteTemplates.FirstOrDefault();

                                if (mWebsiteTemplates != null)
                                {
                                    if (mWebsiteTemplates.Websiteid != 0)
                                    {
                                        Endpoints.Wm.SaveWebsiteTemplateMonitor(mWebsiteTemplates.Id);
                                    }
                                }
                            }

                            #endregion

                            #region Get measured Boot time

                            // The boot time is parsed with DateTime.TryParse under the current
                            // culture. An unparseable value is skipped silently, and the time is
                            // saved against the first stored template's Id.
                            if (mWebsite != null && cpWebsiteInfo.BootTimeMeasured != null)
                            {
                                DateTime dt;
                                if (DateTime.TryParse(cpWebsiteInfo.BootTimeMeasured.BootTimeMeasured, out dt))
                                {
                                    var mw = mWebsite.WebsiteTemplates.FirstOrDefault();
                                    if (mw != null)
                                    {
                                        Endpoints.Wm.SaveBootTimeMeasured(mw.Id, dt);
                                    }
                                }
                            }

                            #endregion

                            LogInfo("Sync completed successfully");



                        }
                        // Reached only when every site synced without an uncaught throw.
                        isBackupSuccess = true;



                        // isBackupSuccess was set true just above, so this block runs whenever the
                        // sync loop completes.
                        if (isBackupSuccess)
                        {
                            #region Get all Info for Measurement

                            // VersionNo becomes the detected value plus one. For example, a
                            // detected 7 gives 8.
                            var currentBackupVersionNo =
                                _serversTransaction.DetectRsNextBackupVersionNo(serverDetails.ServerId);

                            // Replaces the website, disk-space and file members with fresh
                            // instances, including a new empty WebsitesBackupsDetail list.
                            diskBackupDetails.WebsitesBackup = new WebsiteBackupDetail[1];
                            diskBackupDetails.VersionNo = currentBackupVersionNo + 1;
                            diskBackupDetails.BackupNote = serverDetails.BackupDetails;
                            diskBackupDetails.DiskSpaceBackups = new DiskSpaceBackupDetail[1];
                            diskBackupDetails.Files = new S3BackupFileDto();
                            diskBackupDetails.WebsitesBackups = new WebsiteBackupDetail[1];
                            diskBackupDetails.WebsitesBackupsDetail = new List<WebsiteBackupDetail>();

                            #endregion


                        }
                    }
                    catch
                    {

                        // Any exception in the sync section lands here, including one thrown by
                        // checkStatus. Only the flag is cleared, and no log is written.
                        isBackupSuccess = false;

                    }
                    #endregion


                    #endregion

                }

                #endregion


            }
            else
            {
                #region Backup for Wordpress

                // On the WordPress path, the SyncWrapper built from serverDetails decides whether
                // any site work happens at all.
                var syncWrapper = new SyncWrapper(serverDetails);

                // When the sync check fails, only a trace-route email is sent. The logins, website
                // backup and sync are skipped, and the method moves on to the server info phase.
                if (!syncWrapper.IsSyncSuccessfull)
                {
                    LogInfo("Sending Tracert Email");
                    ApiHelper.SendFixTraceRouteEmail(serverDetails.ServerId, Endpoints.Wm);
                    LogInfo("Sending Tracert Email Success");
                }
                else
                {


                    LogInfo("Starting Backing Up Files");
                    // Same login backup as the .NET path: a 300,000 ms timeout per entry and no
                    // surrounding try, so a failure here ends the method.
                    foreach (var propertyInfo in Endpoints.Wm.BackupLogins())
                    {
                        propertyInfo.Object.Timeout = 5 * 60 * 1000;
                        propertyInfo.Object.BackupLogins(CommonApp.IOServiceBackPassword);
                    }
                    LogInfo("Backing Up Logins Success");

                    // Fetched after the logins, as in the .NET path. Positions in this result are
                    // the site indexes used by both loops below.
                    var cpWebsiteInfos =
                        Endpoints.Wm.GetWebsitesName(BackupRecieverPath + "\\" + Constants.BackupDirectoryName, null, null);

                    #region Websites Backup

                    // These locals mirror the .NET branch. allDone is shared with this branch's
                    // own checkStatus, and report logs only messages that differ from the last
                    // one.
                    var isBackupSuccess = false;
                    var allDone = false;
                    siteCount = -1;
                    var lastMessage = "";
                    Action<string> report = (s) =>
                    {
                        if (lastMessage != s)
                        {
                            lastMessage = s;
                            LogInfo(s);
                        }
                    };

                    // Same polling rules as the .NET branch: a null state keeps waiting, an
                    // ErrorCode throws, and a Progress of 100 ends the wait for the current index.
                    var checkStatus = new Func<int, bool>((index) =>
                    {
                        var nexus = (IDevSites)Endpoints.Wm;

                        var state = nexus.GetBackupStateCurrent(index);

                        if (state == null)
                            return false;

                        if (state.ErrorCode)
                        {
                            allDone = true;
                            throw new Exception(state.Message);
                        }

                        else if (state.Progress.GetValueOrDefault() == 100)
                        {
                            report("Client: " + state.Message + " completed");
                            allDone = true;
                        }
                        else
                        {
                            report("Client: " + state.Message);
                        }

                        return true;

                    });

                    try
                    {
                        allDone = false;
                        foreach (var cpWebsiteInfo in cpWebsiteInfos)
                        {




                            // Incremented first, so the first site polls index 0.
                            siteCount++;


                            var websiteBackup = new WebsiteBackupDetail
                            {
                                BackupServer = "",
                                BackupPath = cpWebsiteInfo.HcCpWebsite.ApplicationPath,
                                WebsiteUrl = cpWebsiteInfo.HcCpWebsite.Url,
                                LogPath = cpWebsiteInfo.HcCpWebsite.IIS.GetLogLocation(),
                                WebsiteType = Constants.WordpressFlag,
                            };


                            report("Creating Full backup of " + cpWebsiteInfo.HcCpWebsite.Url);

                            // Clearing allDone between the state and start calls keeps a finished
                            // previous site from ending this site's wait.
                            Endpoints.Wm.BackupDirectoryState(siteCount);
                            allDone = false;

                            Endpoints.Wm.BackupDirectoryStart(siteCount);

                            // A 2-second poll with no timeout, ended only by completion or an
                            // error state.
                            while (allDone == false)
                            {
                                checkStatus(siteCount);
                                Thread.Sleep(2000);

                            }



                            if (cpWebsiteInfo.HcCpWebsite.ApplicationPath != null)
                            {
                                websiteBackup.BackupPath = cpWebsiteInfo.HcCpWebsite.ApplicationPath;
                                websiteBackup.WebsiteUrl = cpWebsiteInfo.HcCpWebsite.Url;
                                websiteBackup.LogPath = cpWebsiteInfo.HcCpWebsite.IIS.GetLogLocation();
                                websiteBackup.WebsiteType = Constants.WordpressFlag;

                            }


                            // The per-site paths follow the same pattern as the .NET branch:
                            // "Backups\Current\Current." plus the site URL.
                            websiteBackup.BackupPathCur = @"Backups\Current\Current." + cpWebsiteInfo.HcCpWebsite.Url;
                            websiteBackup.BackupPathOrg = Path.PathSeparator + @"Backups\Current\Orginal." + cpWebsiteInfo.HcCpWebsite.Url;

                            diskBackupDetails.WebsitesBackupsDetail.Add(websiteBackup);
                            _websitesBackedUp++;


                            LogInfo("Success");
                        }
                        // Set only if every site's backup finished. An error ends the loop early,
                        // and the catch below logs it.
                        isBackupSuccess = true;
                    }
                    catch (Exception ex)
                    {
                        LogInfo("Errors while running backup!");
                        ApiHelper.LogParserError(ex, "Errors while running backup!");
                    }


                    #endregion




                    #region Backup Measurement



                    #region Get all Info for Measurement

                    // Unlike the .NET path, this block is not gated on isBackupSuccess: it runs
                    // right after the backup loop, whether that loop succeeded or not.
                    var currentBackupVersionNo =
                        _serversTransaction.DetectRsNextBackupVersionNo(serverDetails.ServerId);

                    // The same reset runs again after a successful sync, so on that path these
                    // members are replaced twice.
                    diskBackupDetails.WebsitesBackup = new WebsiteBackupDetail[1];
                    diskBackupDetails.VersionNo = currentBackupVersionNo + 1;
                    diskBackupDetails.BackupNote = serverDetails.BackupDetails;
                    diskBackupDetails.DiskSpaceBackups = new DiskSpaceBackupDetail[1];
                    diskBackupDetails.Files = new S3BackupFileDto();
                    diskBackupDetails.WebsitesBackups = new WebsiteBackupDetail[1];
                    diskBackupDetails.WebsitesBackupsDetail = new List<WebsiteBackupDetail>();

                    #endregion


                    #region Syncing

                    // Set to -1 outside the try, so the sync indexes line up with the backup
                    // loop's indexes.
                    siteCount = -1;
                    try
                    {



                        foreach (var cpWebsiteInfo in cpWebsiteInfos)
                        {
                            siteCount++;

                            // Each site's message starts "1." plus its index, the same format as
                            // the .NET path.
                            _logs.StartBackupMessage("1." + siteCount + ": " + cpWebsiteInfo.HcCpWebsite.ApplicationPath);
                            allDone = false;



                            LogInfo("Syncing:" + cpWebsiteInfo.HcCpWebsite.ApplicationPath);
                            // The flag passed is true only for servers whose specification level
                            // is Dedicated.
                            Endpoints.Wm.BackupDirectorySyncStart(siteCount, serverDetails.Specifications.Specifications.Id == (int)Constants.ServerLevelsId.Dedicated);


                            while (allDone == false)
                            {
                                checkStatus(siteCount);
                                Thread.Sleep(2000);

                            }



                            #region Credentials

                            // A failing credentials upload is logged and skipped, and the DNS,
                            // app-info and template steps still run for this site.
                            try
                            {
                                if (cpWebsiteInfo.ProtectedDirectories != null)
                                {
                                    var protectedFolders =
                                        cpWebsiteInfo.ProtectedDirectories.Select(a => new ProtectedDirUpload
                                        {
                                            Path = a.ProtectedPath.Replace(cpWebsiteInfo.HcCpWebsite.ApplicationPath, ""),
                                            UserId = a.UserID,
                                            UserPass = a.UserPassword,
                                            UserPass2 = a.UserPassword2,
                                            Method = a.HcAuthenticationMethod.GetDescription(),
                                            Realm = a.Realm
                                        }).ToArray();

                                    LogInfo("Uploading Protected Directories Passwords... \r\n " +
                                            string.Join(", ", protectedFolders.Select(p => p.Path)));
                                    Endpoints.Wm.BackupProtectedDirectories(protectedFolders);
                                    LogInfo("Backup done.");
                                }
                            }
                            catch (Exception)
                            {
                                LogInfo("Errors while running backup!");
                            }

                            #endregion

                            #region DnsDetails

                            if (cpWebsiteInfo.DnsDetails != null)
                            {

                                // As in the .NET branch, each site with DNS info overwrites this
                                // value, so the last one is kept.
                                diskBackupDetails.DnsDetails = new DnsDetailDto
                                {
                                    Sha1UserName = cpWebsiteInfo.DnsDetails.Sha1UserName,
                                    Sha256UserPassword = cpWebsiteInfo.DnsDetails.Sha256UserPassword,
                                    DnsUrl = cpWebsiteInfo.DnsDetails.DnsUrl,
                                    HostId = cpWebsiteInfo.DnsDetails.HcCpHostId

                                };
                                LogInfo("Contains DNS info... uploading DNS infobase. Done");
                                var dnsDetailsUpload = new HcDcUploadDnsDetailsToToken
                                {
                                    Content = cpWebsiteInfo.DnsDetails,
                                    UploadUrl = Constants.HCDnsS3DetailsToTokenWriteService
                                };

                                var readBytes = HttpHelper.Post(Constants.HCDnsS3DetailsToTokenUploadService, JsonNetSerializer, dnsDetailsUpload.GetJson(),
                                    Constants.DefaultTimeout);

                                // The DNS token is saved only when a response comes back with no
                                // ErrorMessage. Otherwise nothing is logged.
                                var response = readBytes.ToObject<HcDcUploadDnsDetailsToTokenResponse>();
                                LogInfo("Done Contains DNS info... uploading DNS infobase. Done");
                                if (response == null)
                                {

                                }
                                else
                                {
                                    if (response.Result.ErrorMessage != null)
                                    {

                                    }
                                    else
                                    {
                                        //Saving DnsToken
                                        Endpoints.Wm.SaveDnsDetailsToken(response.DnsToken);
                                    }
                                }

                            }

                            #endregion

                            #region ApplicationInfoBase

                            // An exact ApplicationPath match against the stored websites. A
                            // missing match turns off the app-info, template and boot-time steps.
                            var mWebsite =
                                allData.Websites.FirstOrDefault(
                                    a => a.ApplicationPath == cpWebsiteInfo.HcCpWebsite.ApplicationPath);
                            if (cpWebsiteInfo.AppInfo != null)
                            {



                                LogInfo("Contains ApplicationInfoBase... uploading ApplicationInfoBase. Done");

                                if (mWebsite != null)
                                {
                                    var applicationInfoUploadRequest =
                                        new HcDcUploadApplicationInfoBaseToToken
                                        {
                                            Content = cpWebsiteInfo.AppInfo,
                                            UploadUrl = Constants.HCAISWriteToTokenWriteService
                                        };

                                    var readBytes = HttpHelper.Post(Constants.HCAISUploadToTokenUploadService, JsonNetSerializer,
                                        applicationInfoUploadRequest.GetJson(), Constants.DefaultTimeout);

                                    var response =
                                        readBytes.ToObject<HcDcUploadApplicationInfoBaseToTokenResponse>();

                                    if (response == null)
                                    {

                                    }
                                    else
                                    {
                                        if (response.Result.ErrorMessage != null)
                                        {
                                        }
                                        else
                                        {
                                            Endpoints.Wm.SaveAppInfo(response.ApplicationInfoBaseToken);
                                        }
                                    }

                                }
                            }

                            #endregion



                            #region Template

                            // Needs a stored website, a local template with entries, and a first
                            // stored template with a nonzero Websiteid.
                            if (mWebsite != null && cpWebsiteInfo.WebsiteTemplate != null &&
                                cpWebsiteInfo.WebsiteTemplate.HcWebsiteTemplate.Any())
                            {
                                var mWebsiteTemplates = mWebsite.WebsiteTemplates.FirstOrDefault();

                                if (mWebsiteTemplates != null)
                                {
                                    if (mWebsiteTemplates.Websiteid != 0)
                                    {
                                        Endpoints.Wm.SaveWebsiteTemplateMonitor(mWebsiteTemplates.Id);
                                    }
                                }
                            }

                            #endregion

                            #region Get measured Boot time

                            // An unparseable boot time or a website without templates leaves
                            // nothing saved, and nothing is logged.
                            if (mWebsite != null && cpWebsiteInfo.BootTimeMeasured != null)
                            {
                                DateTime dt;
                                if (DateTime.TryParse(cpWebsiteInfo.BootTimeMeasured.BootTimeMeasured, out dt))
                                {
                                    var mw = mWebsite.WebsiteTemplates.FirstOrDefault();
                                    if (mw != null)
                                    {
                                        Endpoints.Wm.SaveBootTimeMeasured(mw.Id, dt);
                                    }
                                }
                            }

                            #endregion

                            LogInfo("Sync completed successfully");



                        }
                        // Reached only after every site synced. The block below then resets the
                        // measurement fields again.
                        isBackupSuccess = true;



                        if (isBackupSuccess)
                        {
                            #region Get all Info for Measurement

                            currentBackupVersionNo =
                                _serversTransaction.DetectRsNextBackupVersionNo(serverDetails.ServerId);

                            diskBackupDetails.WebsitesBackup = new WebsiteBackupDetail[1];
                            diskBackupDetails.VersionNo = currentBackupVersionNo + 1;
                            diskBackupDetails.BackupNote = serverDetails.BackupDetails;
                            diskBackupDetails.DiskSpaceBackups = new DiskSpaceBackupDetail[1];
                            diskBackupDetails.Files = new S3BackupFileDto();
                            diskBackupDetails.WebsitesBackups = new WebsiteBackupDetail[1];
                            diskBackupDetails.WebsitesBackupsDetail = new List<WebsiteBackupDetail>();

                            #endregion


                        }
                    }
                    catch
                    {

                        // Clears the flag without logging. The method continues with the server
                        // info phase.
                        isBackupSuccess = false;

                    }
                    #endregion


                    #endregion


                    #endregion

                }
            }
            #endregion

            #region Server Info
            // Errors in the server info or master-database lookup are logged here, so the NexusWeb
            // phase still runs.
            try
            {


                #region Server Info
                var serverInfo = _serverInfoTransaction.GetServerInfo(new ServerInfoDto { ServerIp = serverDetails.ServerIp });


                #endregion



                #region  Mysql

                // Each entry is cast to dynamic, so its members are resolved at runtime. A missing
                // member throws a runtime binder exception, and the inner catch turns that into a
                // log line.
                var installedDatabases =
                    Endpoints.Iw.GetMasterDatabaseDetailsFromNDev().Select(a => a as dynamic).ToList();
                if (installedDatabases.Any())
                {
                    try
                    {




                        // Only the first master database entry fills DatabaseBackup, with its Web
                        // host, user name and password, golden SQL password and location.
                        var hcMysql = installedDatabases.First();

                        diskBackupDetails.DatabaseBackup = new DatabaseBackupDetail
                        {
                            CloudServerUrl = hcMysql.Web.Host,
                            CloudUserName = hcMysql.Web.UserName,
                            CloudUserPassword = hcMysql.Web.Password,
                            CloudGoldenSqlPassword = hcMysql.GoldenSqlPassword,
                            CloudLocation = hcMysql.Location
                        };

                    }
                    catch (Exception)
                    {
                        LogInfo("Unable to update Database backup info");
                    }
                }

                #endregion


            }
            catch (Exception)
            {
                LogInfo("Errors while running backup!");
            }
            #endregion
            // Timestamp marker between the server info phase and the NexusWeb phase.
            ApiHelper.CreateLogFile(@"D:\Moveto4.txt",Environment.NewLine + "Start:" + DateTime.Now.ToString("HH:mm:ss") + " ", true);

            #region NexusWeb

            LogInfo("Backing Up NexusWeb");

            // Backup of the NexusWeb site goes to a "3" folder. Any failure is logged, and the
            // remaining phases still run. A server without the NexusWeb site has none.
            if (serverDetails.NexusWebMwsSiteRoot != null)
            try
            {
                // The trailing backslash is trimmed so the "\iwfLogs", "\EmailLogs" and
                // "\EmailLogs2" suffixes below each get exactly one separator.
                var nexusWebSourcePath = serverDetails.NexusWebMwsSiteRoot.TrimEnd('\\');
                // Clears the "3" staging folder before the copy, so only this run's NexusWeb files
                // are uploaded.
                ApiHelper.CleanupPath(BackupRecieverPath + "3\\" + Constants.NexusWebDirectoryName);

                // The log folders in this list are skipped by the main tree copy. The next calls
                // copy them into the separate "3IwfLogs" folder instead.
                var nexusWebBackupFilesToSkip = new[]
                                           {
                                               @"\iwfLogs",
                                               @"\EmailLogs",
                                               @"\EmailLogs2",
                                               @"\connection.config",
                                               @"\NLog",
                                               @"\xcachebackup",
                                               @"\Backups"

                                           };

                var rollbackInfo1 = new RbxBackupInfo();
                // The main copy goes to "3\" plus the NexusWeb directory name, and the iwfLogs
                // folder goes to BackupRecieverPath plus "3IwfLogs". With a receiver path of
                // "C:\recv\", that is "C:\recv\3IwfLogs", which sits next to the "3" folder, not
                // inside it.
                ApiHelper.CopyDirectoryTree(nexusWebSourcePath,
                    BackupRecieverPath + "3\\" + Constants.NexusWebDirectoryName, nexusWebBackupFilesToSkip, null,
                    null, rollbackInfo1, logsSourceLocation: nexusWebSourcePath + "\\iwfLogs",
                    logsDestinationLocation: BackupRecieverPath + "3IwfLogs", logObject: Endpoints.Wm);

                // Both email log folders go into the same "3IwfLogs" destination as the iwfLogs
                // copy.
                ApiHelper.CopyDirectoryTree(nexusWebSourcePath + "\\EmailLogs", BackupRecieverPath + "3IwfLogs", null, null, null, rollbackInfo1);

                ApiHelper.CopyDirectoryTree(nexusWebSourcePath + "\\EmailLogs2", BackupRecieverPath + "3IwfLogs", null, null, null, rollbackInfo1);

                #region NexusWeb

                var sw = new Stopwatch();
                sw.Start();

                var encrytedPassword = BRARENEX.Common.CrytographyHelper.Encrypt(DateTime.Now.ToShortDateString());
                encrytedPassword = Uri.EscapeDataString(encrytedPassword);
                byte[] readBytes;
                // The same request shape as the PCP upload, built instead from the "3" staging
                // folder, the NexusWeb site root and the NexusWeb nickname.
                var request =
                       new HcRqAmazonFile(Constants.AmazonServiceBucket,
                                          BackupRecieverPath + "3\\" + Constants.NexusWebDirectoryName, Constants.NexusWebDirectoryName,
                                          Constants.UploadSelectedDirectoryOperationType)
                       {
                           Servers = new List<Tuple<int, string>>(),
                           NexusDev = new HcRqNexusDev
                           {
                               cylanorDeploymentExeption = false,
                               selnovelPurgeExeption = false,
                               selnovelCdnExeption = false,
                               statusViewerUrl = CommonApp.HccrXcacheViewerUrl,
                               SiteRoot = serverDetails.NexusWebMwsSiteRoot,
                               FileName = "PCP.html",
                               IsPcp = true,
                               IsCopySourceCode = false,
                               Password = encrytedPassword,
                               PcpStatusViewerPath = serverDetails.NexusWebMwsSiteRoot + "\\PCP.html",
                               W3SvcPath = CommonApp.W3SvcPath,
                               siteUrl = serverDetails.NexusWebNickName
                           },
                           AddToDnsServer = true,
                           BackupMode = "BackupModeDotNetWebsite"
                       };


                // An exception from this post is caught by the NexusWeb catch below. An invalid or
                // error response is only logged.
                readBytes = HttpHelper.Post(Constants.HCReciever3SplitFileServiceUpload, JsonNetSerializer, request.GetJson(),
                    Constants.DefaultUploadTimeout, new Dictionary<string, string> { { "operationType", Constants.UploadSelectedDirectoryOperationType } });

                if (!ApiHelper.IsValidJson(readBytes))
                {
                    LogErrorNoEmailNoInventory(new ErrorDetailDto
                    {
                        ErrorMessage = "NexusWeb Server chunked file Upload response invalid Exception",
                        ErrorType = HCFreelanceWrapper.ErrorType.HCSolutionException
                    }, "FTP Copy error", serverDetails, "FTP Copy error.");

                }
                else
                {
                    var response = readBytes.ToObject<HcRsAmazonFile>();
                    if (response.Result.HasError == false)
                    {
                        // Same speed formula as the PCP upload: kilobytes divided by elapsed
                        // milliseconds, with zero elapsed treated as 1.
                        LogInfo("Success. Copied to S3. " + sw.ElapsedMilliseconds + " MS, speed: " + ((response.FileSize / 1024) / (sw.ElapsedMilliseconds == 0 ? 1 : sw.ElapsedMilliseconds)) + " KB/ms");

                        diskBackupDetails.Files.CdnServerBackUpPath = "";
                        diskBackupDetails.Files.ServerBackUpPath = response.FileToken;
                        diskBackupDetails.Files.ServerBucketName = Constants.AmazonServiceBucket;
                        diskBackupDetails.Files.ServerBackUpPath = Constants.BackupDirectoryName;

                    }
                    else
                    {
                        LogInfo("FTP Copy error " + response.Result.ErrorMessage);
                        LogErrorNoEmailNoInventory(new ErrorDetailDto
                        {
                            ErrorMessage = "Nex usWebServer chunked file Upload response Exception",
                            ErrorType = HCFreelanceWrapper.ErrorType.HCSolutionException
                        }, "FTP Copy error", serverDetails, "FTP Copy error.");
                    }
                }



                #endregion
            }
            catch (Exception ex)
            {
                // The NexusWeb failure is logged and parsed, and the database export phase still
                // runs.
                LogInfo("Problem while backing up NexusWeb - ");
                ApiHelper.LogParserError(ex, "NexusWeb Backup Error");
            }

            #endregion

            // Timestamp marker between the NexusWeb phase and the database export.
            ApiHelper.CreateLogFile(@"D:\Moveto4.txt",Environment.NewLine + "Start:" + DateTime.Now.ToString("HH:mm:ss") + " ", true);



            #region Database Export/Import

            // Created in every run, so the final overload gets a non-null DbProceduresDump even
            // when no dump was made.
            diskBackupDetails.DbProceduresDump = new UploadFileRequestDto();

            // Uses the same user-id check as the dump at the start, so files are copied only when
            // a dump was made in this run.
            if (serverDetails.NexusDevMwsUserId != null)
            {
                #region Copy storedprocedures
                // Clears the "5" staging folder so dump files from an earlier run are not uploaded
                // again.
                ApiHelper.CleanupPath(BackupRecieverPath + "5");

                // Copies the dump output folder from a fixed local path into "5\Backup". None of
                // this block is wrapped in a try, so a failure here ends the method.
                ApiHelper.CopyDirectory(@"D:\Users\Administrator\Desktop\MysqlDump\Backup\",
                    BackupRecieverPath + "5\\Backup", null, null, null);
                #endregion

                #region Rename files
                // The file list is taken before any rename, so renamed files are not visited again
                // in this loop.
                var files = Directory.GetFiles(BackupRecieverPath + "5\\Backup", "*.*");
                foreach (var file in files)
                {
                    try
                    {
                        var fileName = Path.GetFileName(file);
                        // Matching files get the server id added before the extension. For
                        // example, with ServerId 42, "shop_dev.sql" becomes "shop_dev42.sql".
                        if (fileName.Contains("_dev.sql") || fileName.Contains("_rbx.sql"))
                        {

                            var parentFolder = Directory.GetParent(file);
                            File.Move(file, parentFolder.FullName + "\\" + Path.GetFileNameWithoutExtension(file) + serverDetails.ServerId + Path.GetExtension(file));

                        }
                        else
                        {

                            LogErrorNoEmailNoInventory(new ErrorDetailDto
                            {
                                ErrorMessage = "Invalid File name-" + file,
                                ErrorType = HCFreelanceWrapper.ErrorType.HCSolutionException
                            }, "Invalid File name-" + file, serverDetails, "Invalid File name-" + file);
                            // The first file with an unexpected name logs an error and stops the
                            // loop. Files renamed before it keep their new names, and the files
                            // after it are left as they are.
                            break;

                        }
                    }
                    catch (Exception ex)
                    {

                        LogErrorNoEmailNoInventory(new ErrorDetailDto
                        {
                            ErrorMessage = "Invalid File name/path-" + file + "=" + ex,
                            ErrorType = HCFreelanceWrapper.ErrorType.HCSolutionException
                        }, "Invalid File name-" + file, serverDetails, "Invalid File name-" + file);
                        // A failed rename is logged the same way and also stops the loop.
                        break;
                    }
                }

                #endregion
                #region Gets Zipped


                var sw = new Stopwatch();
                sw.Start();

                // This request asks the service to zip the "5\Backup" folder and upload it under
                // the procedures directory name.
                var request =
                       new HcRqAmazonFile(Constants.AmazonServiceBucket,
                           BackupRecieverPath + "5\\Backup", Constants.proceduesDirectoryName,
                                          Constants.UploadSelectedDirectoryOperationType)
                       {
                           Servers = new List<Tuple<int, string>>(),
                           ZipFiles = true,
                           ZipFileName = "proceduesDirectoryName",
                           AddToDnsServer = true,


                       };


                // This post is outside any try, so a transport exception here ends the backup.
                var readBytes = HttpHelper.Post(Constants.HCReciever3SplitFileServiceUpload, JsonNetSerializer, request.GetJson(),
                    Constants.DefaultUploadTimeout, new Dictionary<string, string> { { "operationType", Constants.UploadSelectedDirectoryOperationType } });

                if (!ApiHelper.IsValidJson(readBytes))
                {
                    LogErrorNoEmailNoInventory(new ErrorDetailDto
                    {
                        ErrorMessage = "NexusDev database files-" + " chunked file Upload response invalid Exception",
                        ErrorType = HCFreelanceWrapper.ErrorType.HCSolutionException
                    }, "FTP Copy error", serverDetails, "FTP Copy error.");

                }
                else
                {
                    var response = readBytes.ToObject<HcRsAmazonFile>();
                    // On success, the zip location is recorded in DbProceduresDump together with
                    // the bucket name.
                    if (response.Result.HasError == false)
                    {
                        LogInfo("Success. Copied to S3. " + sw.ElapsedMilliseconds + " MS, speed: " + ((response.FileSize / 1024) / (sw.ElapsedMilliseconds == 0 ? 1 : sw.ElapsedMilliseconds)) + " KB/ms");


                        diskBackupDetails.DbProceduresDump.Path = response.FileToken + ".zip";
                        diskBackupDetails.DbProceduresDump.BucketName = Constants.AmazonServiceBucket;
                        diskBackupDetails.DbProceduresDump.Path = Constants.proceduesDirectoryName;

                    }
                    else
                    {
                        LogInfo("FTP Copy error " + response.Result.ErrorMessage);
                        LogErrorNoEmailNoInventory(new ErrorDetailDto
                        {
                            ErrorMessage = "NexusDev database files-" + " chunked file Upload response Exception",
                            ErrorType = HCFreelanceWrapper.ErrorType.HCSolutionException
                        }, "FTP Copy error", serverDetails, "FTP Copy error.");
                    }
                }
                #endregion
            }

            #endregion


            // Timestamp marker before the database list and the download files phase.
            ApiHelper.CreateLogFile(@"D:\Moveto4.txt",Environment.NewLine + "Start:" + DateTime.Now.ToString("HH:mm:ss") + " ", true);

            #region Databases

            // Fetched again here, not reused from the server info phase. The site-configuration
            // mapping uses it to find each website's database by Id.
            var databasesList =
                Endpoints.Iw.GetMasterDatabaseDetailsFromNDev().Select(a => a as dynamic).ToList();


            #endregion

            #region Download Files

            // The download copy, its upload and the disk-space figure all share this try. A
            // failure at any point skips the rest of them and is logged through LogError, not
            // LogErrorNoEmailNoInventory.
            try
            {
                LogInfo("Copying download files to backup folder...");
                // The site root with its drive root removed is used as a relative path. Example:
                // D:\sites\pcp\ becomes sites\pcp\AppData\Downloads, which is resolved against the
                // process's current directory. A server without the NexusDev site has none.
                if (serverDetails.NexusDevMwsSiteRoot != null &&
                    Directory.Exists(
                        serverDetails.NexusDevMwsSiteRoot.Replace(Path.GetPathRoot(serverDetails.NexusDevMwsSiteRoot), "") +
                        @"AppData\Downloads"))
                {
                    LogInfo("Found download files...");
                    var dirInfo = new DirectoryInfo(
                        serverDetails.NexusDevMwsSiteRoot.Replace(Path.GetPathRoot(serverDetails.NexusDevMwsSiteRoot), "") + @"AppData\Downloads");


                    LogInfo("Copying download files to " + BackupRecieverPath + "4");
                    // The "4" folder is deleted recursively and recreated, so it holds only this
                    // run's download files.
                    var newDir = new DirectoryInfo(BackupRecieverPath + "4");

                    if (newDir.Exists)
                        newDir.Delete(true);
                    newDir.Create();


                    // Each subdirectory gets its own target: its name with badChar's matches
                    // removed, then a new GUID, then the original name. The GUID keeps targets
                    // separate even when two cleaned names are the same.
                    foreach (var d in dirInfo.GetDirectories())
                    {

                        LogInfo("Copying download files to [Path]" + d.FullName);

                        var tempDirectoryPath = badChar.Replace(d.Name, "");
                        var fileName = Guid.NewGuid();

                        ApiHelper.CopyDirectoryTree(dirInfo + "",
                            newDir + @"\" + tempDirectoryPath + @"\" + fileName + @"\" + d.Name + @"", null, null, null);
                    }
                }
                else
                {
                    LogInfo("No download files...");
                }

                #region Upload to S3
                // The upload below is outside the if, so it runs whether or not download files
                // were found.
                var sw = new Stopwatch();
                sw.Start();



                var encrytedPassword = BRARENEX.Common.CrytographyHelper.Encrypt(DateTime.Now.ToShortDateString());
                encrytedPassword = Uri.EscapeDataString(encrytedPassword);
                byte[] readBytes;
                // Built like the PCP request, except the source is the "4" folder, the remote name
                // is the downloads directory, and IsPcp is false.
                var request =
                       new HcRqAmazonFile(Constants.AmazonServiceBucket,
                           BackupRecieverPath + "4", Constants.DownloadsDirectoryName,
                                          Constants.UploadSelectedDirectoryOperationType)
                       {
                           Servers = new List<Tuple<int, string>>(),
                           NexusDev = new HcRqNexusDev
                           {
                               cylanorDeploymentExeption = false,
                               selnovelPurgeExeption = false,
                               selnovelCdnExeption = false,
                               statusViewerUrl = CommonApp.HccrXcacheViewerUrl,
                               SiteRoot = serverDetails.NexusDevMwsSiteRoot,
                               FileName = "PCP.html",
                               IsPcp = false,
                               IsCopySourceCode = false,
                               Password = encrytedPassword,
                               PcpStatusViewerPath = serverDetails.NexusDevMwsSiteRoot + "\\PCP.html",
                               W3SvcPath = CommonApp.W3SvcPath,
                               siteUrl = serverDetails.NexusDevNickName
                           },
                           AddToDnsServer = true,
                           BackupMode = "BackupModeDotNetWebsite"
                       };


                readBytes = HttpHelper.Post(Constants.HCReciever3SplitFileServiceUpload, JsonNetSerializer, request.GetJson(),
                    Constants.DefaultUploadTimeout, new Dictionary<string, string> { { "operationType", Constants.UploadSelectedDirectoryOperationType } });

                // An invalid or error response is only logged, and the disk-space figure below is
                // still computed.
                if (!ApiHelper.IsValidJson(readBytes))
                {
                    LogErrorNoEmailNoInventory(new ErrorDetailDto
                    {
                        ErrorMessage = "NexusDev Download files- chunked file Upload response invalid Exception",
                        ErrorType = HCFreelanceWrapper.ErrorType.HCSolutionException
                    }, "FTP Copy error", serverDetails, "FTP Copy error.");

                }
                else
                {
                    var response = readBytes.ToObject<HcRsAmazonFile>();
                    if (response.Result.HasError == false)
                    {
                        LogInfo("Success. Copied to S3. " + sw.ElapsedMilliseconds + " MS, speed: " + ((response.FileSize / 1024) / (sw.ElapsedMilliseconds == 0 ? 1 : sw.ElapsedMilliseconds)) + " KB/ms");

                        diskBackupDetails.Files.CdnServerBackUpPath = "";
                        diskBackupDetails.Files.ServerBackUpPath = response.FileToken;
                        diskBackupDetails.Files.ServerBucketName = Constants.AmazonServiceBucket;
                        diskBackupDetails.Files.ServerBackUpPath = Constants.BackupDirectoryName;

                    }
                    else
                    {
                        LogInfo("FTP Copy error " + response.Result.ErrorMessage);
                        LogErrorNoEmailNoInventory(new ErrorDetailDto
                        {
                            ErrorMessage = "NexusDev Download files- chunked file Upload response Exception",
                            ErrorType = HCFreelanceWrapper.ErrorType.HCSolutionException
                        }, "FTP Copy error", serverDetails, "FTP Copy error.");
                    }
                }

                #endregion





                #region disc space

                // Used space is the byte count of the receiver folder as reported by GetBytes,
                // divided by 1,048,576 to give megabytes. For example, 5,242,880 bytes gives 5.
                // The allowance is copied from serverDetails.
                diskBackupDetails.DiskSpaceBackups[0] = new DiskSpaceBackupDetail
                {
                    DiskSpaceBackUpAllowance = serverDetails.BackupSpaceMB,
                    DiskSpaceBackUpUsed = new DirectoryInfo(BackupRecieverPath).GetBytes() / (1024 * 1024)
                };



                #endregion
            }
            catch (Exception ex)
            {
                // This log call does not take serverDetails, unlike the LogErrorNoEmailNoInventory
                // calls elsewhere.
                LogError(new ErrorDetailDto
                {
                    ErrorMessage = "Error copying Download folder to Backup folder- " + ex,
                    ErrorType = HCFreelanceWrapper.ErrorType.HCSolutionException
                }, "FTP Copy error");
            }

            #endregion


            #region HCFramework Measurement

            LogInfo("HCFramework Measurement");


            #region FTP Users
            LogInfo("FTP Measurements [1]");

            // Collects one entry per FTP user found in the httpd.usr files next to the NexusWeb
            // and NexusDev site roots.
            var ftpInfoList = new List<ServerFtpDetailDto>();

            #region SectionIWF

            LogInfo("FTP Measurements [2]");

            try
            {

                // Looks for an httpd.usr file in the parent folder of the NexusWeb site root. A
                // site root with no parent or no such file writes only a log line.
                if (serverDetails.NexusWeb != null && serverDetails.NexusWeb.Specifications != null)
                {
                    var sourcePath = serverDetails.NexusWeb.Specifications.SiteRoot;
                    if (sourcePath != null)
                    {
                        var info = new DirectoryInfo(sourcePath);

                        if (info.Parent != null)
                        {
                            var parent = info.Parent.FullName;

                            var httpdUserPath = parent + @"\httpd.usr";

                            if (File.Exists(httpdUserPath))
                            {
                                LogInfo("FTP Measurements [3]");

                                var line = File.ReadAllText(httpdUserPath);


                                // The file is read as tab-separated rows split on CRLF: row 0 has
                                // user names, row 1 failure counts, row 2 last logins, row 3 last
                                // failures, with columns lined up by position. A file with fewer
                                // than four rows throws, and the catch below logs it.
                                var httpdUserLines = line.Split(new[] { "\r\n" }, StringSplitOptions.None).ToList();
                                var httpdUsernames = httpdUserLines[0].Split(new[] { "\t" }, StringSplitOptions.None).ToList();
                                var failureCount = httpdUserLines[1].Split(new[] { "\t" }, StringSplitOptions.None).ToList();
                                var lastLogin = httpdUserLines[2].Split(new[] { "\t" }, StringSplitOptions.None).ToList();
                                var lastFailure = httpdUserLines[3].Split(new[] { "\t" }, StringSplitOptions.None).ToList();

                                // Drops the "dev" and "root" accounts. For NexusWeb, only the
                                // first remaining user is recorded, and [0] throws, caught below,
                                // when no other user exists.
                                var removeDevAndRoot = (from httpdUsername in httpdUsernames
                                                        where (httpdUsername != "dev") && (httpdUsername != "root")
                                                        select httpdUsername).ToList();

                                // The column is found by position in the unfiltered row. For
                                // example, "root\tdev\tuser1" gives user1 index 2, so its count
                                // comes from column 2 of each other row.
                                var indexOf = httpdUsernames.IndexOf(removeDevAndRoot[0]);

                                var ftpInfo = new ServerFtpDetailDto
                                {
                                    RoleId = serverDetails.NexusWeb.Id,
                                    UserName = removeDevAndRoot[0],
                                    IsActive = false,
                                    MappedtoRole = 2,
                                    LastLoginTime = lastLogin[indexOf],
                                    LastFailureTime = lastFailure[indexOf],
                                    FailureCount = int.Parse(failureCount[indexOf])
                                };

                                ftpInfoList.Add(ftpInfo);



                            }
                            else
                            {
                                LogInfo("FTP Measurements [4]");
                            }


                        }


                    }
                }
            }
            catch (Exception ex)
            {
                LogInfo("Problem while updating ftp info for NexusWeb");
                ApiHelper.LogParserError(ex, "NexusWeb Backup Error");
            }

            #endregion

            #region Section Nexus-Dev

            try
            {
                // Only NexusDev itself is null-checked, so its Specifications must be set. Unlike
                // NexusWeb, every user other than dev and root is recorded.
                if (serverDetails.NexusDev != null)
                {
                    var sourcePath = serverDetails.NexusDev.Specifications.SiteRoot;
                    if (sourcePath != null)
                    {
                        var info = new DirectoryInfo(sourcePath);

                        if (info.Parent != null)
                        {
                            var parent = info.Parent.FullName;

                            var httpdUserPath = parent + @"\httpd.usr";

                            if (File.Exists(httpdUserPath))
                            {
                                LogInfo("FTP Measurements [5]");
                                var line = File.ReadAllText(httpdUserPath);

                                var httpdUserLines = line.Split(new[] { "\r\n" }, StringSplitOptions.None).ToList();
                                var httpdUsernames = httpdUserLines[0].Split(new[] { "\t" }, StringSplitOptions.None).ToList();
                                var failureCount = httpdUserLines[1].Split(new[] { "\t" }, StringSplitOptions.None).ToList();
                                var lastLogin = httpdUserLines[2].Split(new[] { "\t" }, StringSplitOptions.None).ToList();
                                var lastFailure = httpdUserLines[3].Split(new[] { "\t" }, StringSplitOptions.None).ToList();

                                var removeDevAndRoot = (from httpdUsername in httpdUsernames
                                                        where (httpdUsername != "dev") && (httpdUsername != "root")
                                                        select httpdUsername).ToList();

                                // MappedtoRole is the user's position among the filtered users: 0
                                // for the first, then 1, 2 and so on. NexusWeb uses a fixed 2
                                // instead.
                                var count = 0;
                                foreach (var username in removeDevAndRoot)
                                {
                                    // IndexOf returns the first match, so a user name listed twice
                                    // takes the first column's values both times.
                                    var indexOf = httpdUsernames.IndexOf(username);
                                    var ftpInfo = new ServerFtpDetailDto
                                    {
                                        RoleId = serverDetails.NexusDev.Id,
                                        UserName = username,
                                        IsActive = false,
                                        MappedtoRole = count,
                                        LastLoginTime = lastLogin[indexOf],
                                        LastFailureTime = lastFailure[indexOf],
                                        FailureCount = int.Parse(failureCount[indexOf])
                                    };

                                    ftpInfoList.Add(ftpInfo);
                                    count++;
                                }


                            }
                            else
                            {
                                LogInfo("FTP Measurements [5]");
                            }


                        }


                    }

                }
            }
            catch (Exception ex)
            {
                LogInfo("Problem while updating ftp info for NexusDev");
                ApiHelper.LogParserError(ex, "NexusDev Backup Error");
            }

            #endregion

            #endregion

            #region Site Configuration

            LogInfo("FTP Measurements [2]");

            // Collects one line per website and the configuration notes. It is logged on success
            // and also in the catch, so a failure still shows how far the mapping got.
            var mappedWebsites = new StringBuilder();
            try
            {
                #region Mapping website

                var websites = new List<WebsiteDto>();

                foreach (var website in allData.Websites)
                {
                    // Projects the database ids and searches them for the website's DatabaseId. An
                    // index of -1 means no match and leaves the database object null.
                    var index = Array.IndexOf(databasesList.Select(a => (int)a.Id).ToArray(), website.DatabaseId);
                    dynamic dynamicDatabaseObject = null;

                    if (index >= 0)
                    {

                        dynamicDatabaseObject = databasesList[index];
                    }

                    #region Website


                    // Appends "url,installed location,application path" for every stored website,
                    // including those without a backups folder.
                    mappedWebsites.AppendLine("" + website.Url + "," + website.InstalledLocation + "," + website.ApplicationPath);
                    // InstalledLocation is trimmed before the path is built. A null
                    // InstalledLocation throws here, which ends the whole mapping loop in the
                    // outer catch.
                    if (
                        Directory.Exists(
                            website.InstalledLocation.Trim() + @"\App_Data\Backups"))
                    {
                        var dirInfo = new DirectoryInfo(
                            website.InstalledLocation.Trim() + @"\App_Data\Backups");

                        var fileInfo = dirInfo.GetFiles("*.HCR");

                        HccrEncryptedFilePayLoad decryptedConfigurationHccr = null;

                        if (fileInfo.Any())
                        {
                            // Of all the *.HCR files, the one most recently written is decrypted.
                            var lastModifiedFile = fileInfo.OrderByDescending(f => f.LastWriteTime).First();

                            var configurationFile = lastModifiedFile.FullName;

                            // Decrypted with the IO service password. The message below reports
                            // the chosen file's creation time.
                            var decrypter = new CpMasterDecrypter(configurationFile, CommonApp.IOServiceBackPassword);
                            var encryptedConfigurationHccr = decrypter.GetPayload();


                            decryptedConfigurationHccr = encryptedConfigurationHccr;

                            try
                            {
                                mappedWebsites.AppendLine("Current configuration is [" + decryptedConfigurationHccr.ActiveFilename
                                    + "] and was took at [" + lastModifiedFile.CreationTime + "]");


                            }
                            catch (Exception ex)
                            {
                                mappedWebsites.AppendLine("Problem while reading current website configuration");
                                mappedWebsites.AppendLine(ex.ToString());
                            }





                        }
                        else
                        {
                            mappedWebsites.AppendLine("Configuration file missing");
                        }


                        // Without a decrypted configuration, the defaults are "default.aspx" for
                        // the default document, true for the .NET bridge status and null for both
                        // view-state keys. DatabaseId is 0 when no database matched.
                        var newWebsite = new WebsiteDto
                        {
                            ApplicationPath = website.ApplicationPath,
                            InstalledLocation = website.InstalledLocation,
                            IisIdentifier = website.IisIdentifier.ToString(),
                            ServerId = 0,
                            DefaultDocument = decryptedConfigurationHccr != null ? decryptedConfigurationHccr.DefaultDocument : "default.aspx",
                            DotNetBridgeStatus = decryptedConfigurationHccr == null || decryptedConfigurationHccr.dotNetBridgeStatus,
                            Url = website.Url,
                            IsVirtualSubDomain = website.IsVirtualSubDomain,
                            DatabaseId = dynamicDatabaseObject != null ? (int)dynamicDatabaseObject.Id : 0,
                            ViewStateValidationKey = decryptedConfigurationHccr != null ? decryptedConfigurationHccr.ValidationKey : null,
                            ViewStateDecryptionKey = decryptedConfigurationHccr != null ? decryptedConfigurationHccr.DecryptionKey : null
                        };


                        websites.Add(newWebsite);

                    }

                    #endregion
                }
                LogInfo("FTP Measurements [3]" + mappedWebsites);

                #endregion
            }
            catch (Exception ex)
            {
                LogInfo("Problem while updating websiteConfiscuration - " + mappedWebsites);
                ApiHelper.LogParserError(ex, "Mappingwesites Error");
            }
            #endregion

            #region Bandwidth Measurement
            try
            {
                // The cast throws if Content is not a list of network metrics. That is caught and
                // logged as missing bandwidth content.
                var recivanceStocks = (List<RbxZalbeFenNetworkMetricsDto>)Endpoints.Wm.GetNetworkMetrics().Content;

            }
            catch (Exception)
            {
                LogInfo("No Content for Bandwidth Measurements");
            }

            #endregion
            #region Smtp Measurement
            try
            {
                // The SMTP result's Object is read by position: 0 host, 1 status, 2 port, 3 user,
                // 4 password, 5 SSL mode.
                var smtpInfo = Endpoints.Wm.GetSmtpInformation();
                // Where(position != 4) leaves the password out of the logged list of SMTP values.
                LogInfo("SMTP [1]" + (smtpInfo == null ? "smtp : null" : smtpInfo.StatusCode.ToString()) + " response:"+ (smtpInfo != null && smtpInfo.Object != null ? string.Join(",",smtpInfo.Object.Where((value, position) => position != 4).ToArray()):"null")
                    );
                if (smtpInfo != null && smtpInfo.Object != null)
                {
                    // Creates the SMTP record when none exists, so the assignments below have a
                    // target.
                    if (allData.SmtpService == null)
                    {
                        allData.SmtpService = new SmtpServicesDto();
                    }

                    allData.SmtpService.Host = smtpInfo.Object[0];
                    // IsActive is true only for the exact text "Active", and IsSslEnabled only for
                    // "Require". A non-numeric port makes int.Parse throw after Host and IsActive
                    // are set, and the catch below logs it.
                    allData.SmtpService.IsActive = smtpInfo.Object[1] == @"Active";
                    allData.SmtpService.Port = int.Parse(smtpInfo.Object[2]);
                    allData.SmtpService.UserName = smtpInfo.Object[3];
                    allData.SmtpService.UserPassword = smtpInfo.Object[4];
                    allData.SmtpService.IsSslEnabled = smtpInfo.Object[5] == "Require";
                    LogInfo("SMTP [2]");

                }

            }
            catch (Exception ex)
            {
                LogInfo("Problem while updating SMTP measurements");
                LogErrorNoEmailNoInventory(new ErrorDetailDto
                {
                    ErrorMessage = ex.ToString(),
                    ErrorType = HCFreelanceWrapper.ErrorType.HCSolutionException
                }, "SMTP Measurement Error", serverDetails, "No Content for SMTP Measurements");

            }
            #endregion

            LogInfo("FTP Measurements [4]");

            #endregion
            // Last timestamp marker, written after all measurements.
            ApiHelper.CreateLogFile(@"D:\Moveto4.txt",Environment.NewLine + "Start:" + DateTime.Now.ToString("HH:mm:ss") + " ", true);


            // Hands the assembled details and the server to the two-argument overload. That
            // overload's result becomes the result of this method.
            return PerformServerBackup(diskBackupDetails, serverDetails);

        }
    }
}
