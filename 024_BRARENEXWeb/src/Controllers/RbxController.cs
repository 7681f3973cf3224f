/*
 * Serves the Rbx server pages and JSON endpoints: listing servers, showing backup logs, editing
 * backup settings, testing UNC and FTP reachability, and running a restore. The restore is a chain
 * of requests that share per-user session state. AnalyzeBackupPath stores the backup location.
 * BackupSummary reads that location and stores drive mappings, device groups and override
 * settings. RebuildServer needs the location and the stored groups; it submits the rebuild and
 * stores a live menu model, which polls to RefreshRestoreStatus keep updating. Each action catches
 * its own exceptions, logs them and returns null or JSON with success false, so a step run out of
 * order fails rather than throwing to the caller.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Common.Helpers;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models;
using BRARENEX.Web.Models.IO;
using BRARENEX.Web.Models.Rbx;
using BRARENEX.Web.Models.Servers;
using static BRARENEX.Web.Common.Enums.Enums;
using static BRARENEX.Web.Common.SettingsHelper;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// With read-only session state, ASP.NET does not take the session's exclusive lock, so
    /// requests from one session can run at the same time, such as RefreshRestoreStatus polls
    /// alongside other actions.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class RbxController : BaseController
    {
        /// <summary>
        /// Each client is created in the constructor, so every controller instance owns its own
        /// set: servers for server details, rbx for settings, logging, summary, rebuild and menu
        /// calls, and io for connectivity tests and reading backup locations.
        /// </summary>
        private readonly ServersServiceClient _serversServiceClient;
        private readonly RbxServiceClient _rbxServiceClient;
        private readonly WebServerServiceClient _webServerServiceClient;
        private readonly IOServiceClient _ioServiceClient;

        /// <summary>
        /// The constructor takes no parameters, so MVC's default controller activator can build it
        /// without a dependency resolver.
        /// </summary>
        public RbxController()
        {
            _serversServiceClient = new ServersServiceClient();
            _rbxServiceClient = new RbxServiceClient();
            _webServerServiceClient = new WebServerServiceClient();
            _ioServiceClient = new IOServiceClient();
        }

        /// <summary>
        /// Renders the list page with a search model whose only set field is ServerTypeId, fixed to
        /// Rbx; every other filter starts empty.
        /// </summary>
        [LayoutInjecter(Layouts.List)]
        public ActionResult Index()
        {
            try
            {
                Logger.Debug();
                var serverSearchModel = new ServersSearchModel
                {
                    ServerTypeId = (byte)ServerTypes.Rbx
                };
                return RenderView(Views.RbxList, serverSearchModel);
            }
            catch (Exception ex)
            {
                // Returning null makes MVC send an empty result instead of an error page.
                Logger.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Copies only the filter fields from the posted model into a fresh one, so the page size
        /// always comes from Application.ResultsPerPage and the type is always Rbx; a ServerTypeId
        /// or ResultsPerPage sent by the client is discarded.
        /// </summary>
        public PartialViewResult ListRbxServers(ServersSearchModel server)
        {
            try
            {
                Logger.Debug();
                var serverSearchModel = new ServersSearchModel
                {
                    CurrentPage = server.CurrentPage,
                    ResultsPerPage = Application.ResultsPerPage,
                    ServerCategoryId = server.ServerCategoryId,
                    ServerName = server.ServerName,
                    IpAddress = server.IpAddress,
                    OsGroupId = server.OsGroupId,
                    EnvironmentTypeId = server.EnvironmentTypeId,
                    ConnectionTypeId = server.ConnectionTypeId,
                    CustomerId = server.CustomerId,
                    ManageTypeId = server.ManageTypeId,
                    SiteId = server.SiteId,
                    ServerTypeId = (byte)ServerTypes.Rbx
                };
                return PartialView(Views.RbxGrid, serverSearchModel);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Loads logging for one server, optionally narrowed to one job and to recovery runs. The
        /// lookup gets only ids and flags, so the name and IP passed in by the caller are stamped
        /// onto the model for display.
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult BackupLoggingDetails(int serverId, string serverName, string serverIp, Guid? jobId = null, bool isRecovery = false)
        {
            try
            {
                Logger.Debug();
                var rbxLoggingModel = _rbxServiceClient.GetRbxLoggingDetails(new RbxLoggingSearchDto { ServerId = serverId, JobId = jobId, IsRecovery = isRecovery });
                rbxLoggingModel.ServerName = serverName;
                rbxLoggingModel.ServerIp = serverIp;
                return RenderView(ViewName.RbxLoggingAction.RbxBackupLogging, rbxLoggingModel);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Builds the backup page from three calls: the server detail, its Rbx settings and its
        /// unfiltered logging. If any of the three throws, the response is empty.
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult BackupServer(int serverId)
        {
            try
            {
                Logger.Debug();
                var serverDetailModel = _serversServiceClient.GetServerDetail(serverId);
                serverDetailModel.Settings = _rbxServiceClient.GetRbxSettings(serverId);
                serverDetailModel.Logging = _rbxServiceClient.GetRbxLoggingDetails(new RbxLoggingSearchDto { ServerId = serverId });
                return RenderView(ViewName.RbxAction.BackupRBX, serverDetailModel);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Valid settings are saved under the current user, and the identifier returned by the save
        /// is written back to Ident. The JSON reply then names the BackupServer action for the
        /// client. Invalid input re-renders the backup view with the posted settings. Any exception
        /// returns JSON with success false, action 1 and the exception message.
        /// </summary>
        [HttpPost]
        public ActionResult SaveBackupSettings(RbxSettingsModel rbxSettings)
        {
            try
            {
                Logger.Debug();
                if (ModelState.IsValid)
                {
                    rbxSettings.Ident = _rbxServiceClient.SaveRbxSettings(rbxSettings, CurrentUser.Id);
                    return new JsonResult
                    {
                        Data = new {success = true, action = CommonActions.Rbx.BackupServer},
                        JsonRequestBehavior = JsonRequestBehavior.AllowGet
                    };
                }
                return RenderView(ViewName.RbxAction.BackupRBX, rbxSettings);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return new JsonResult
                {
                    Data = new {success = false, action = 1, errorMsg = ex.Message},
                    JsonRequestBehavior = JsonRequestBehavior.AllowGet
                };
            }
        }

        /// <summary>
        /// Success true means only that the check completed; whether the share was reachable with
        /// these credentials is in connect. This lets the client tell an unreachable share from a
        /// failed check.
        /// </summary>
        public JsonResult CheckUncConnectivity(int serverId, string uncPath, string userName, string userPassword)
        {
            try
            {
                Logger.Debug();
                return
                    new JsonResult
                    {
                        Data =
                            new
                            {
                                success = true,
                                connect =
                                    _ioServiceClient.CheckUncConnectivity(new UncConnectivityModel { ServerId = serverId, UncPath = uncPath, UserName = userName, UserPassword = userPassword })
                            },
                        JsonRequestBehavior = JsonRequestBehavior.AllowGet
                    };
            }
            catch (Exception ex)
            {
                // A thrown error returns its message in errorMsg and has no connect field.
                Logger.Error(ex);
                return new JsonResult
                {
                    Data = new {success = false, errorMsg = ex.Message},
                    JsonRequestBehavior = JsonRequestBehavior.AllowGet
                };
            }
        }

        /// <summary>
        /// Uses the same reply contract as CheckUncConnectivity, for an FTP host; the port is
        /// passed on as the string received.
        /// </summary>
        public JsonResult CheckFtpConnectivity(int serverId, string ftpServer, string ftpPort, string userName,
            string userPassword)
        {
            try
            {
                Logger.Debug();
                return
                    new JsonResult
                    {
                        Data =
                            new
                            {
                                success = true,
                                connect =
                                    _ioServiceClient.CheckFtpConnectivity(new FtpConnectivityModel { ServerId = serverId, FtpServer = ftpServer, FtpPort = ftpPort, UserName = userName, UserPassword = userPassword })
                            },
                        JsonRequestBehavior = JsonRequestBehavior.AllowGet
                    };
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return new JsonResult
                {
                    Data = new {success = false, errorMsg = ex.Message},
                    JsonRequestBehavior = JsonRequestBehavior.AllowGet
                };
            }
        }

        /// <summary>
        /// Prefills the restore form from the sub-menu model kept in session. The existing-backup
        /// flag and the scheduled run are carried over only when that model exists and
        /// CheckForRestore is set; otherwise only ServerId is filled.
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult RestoreServer(int serverId)
        {
            try
            {
                Logger.Debug();
                // If the session holds another type under this key, the cast throws and the catch
                // returns an empty response.
                var serverMenu = (RbxMenuModel) Session[SessionNameConstants.ServerSubMenu];
                var rbxRestoreServerModel = new RbxRestoreServerModel {ServerId = serverId};
                if (serverMenu != null)
                    if (serverMenu.CheckForRestore)
                        rbxRestoreServerModel = new RbxRestoreServerModel
                        {
                            ServerId = serverId,
                            UseExistingBackup = serverMenu.UseExistingBackup,
                            ScheduledDate = serverMenu.ScheduledDate,
                            ScheduledId = serverMenu.ScheduledId
                        };
                return RenderView(ViewName.RbxAction.RestoreRBX, rbxRestoreServerModel);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// First restore step: decides which backup location the later steps use and stores it
        /// under RbxBackupPath. With UseExistingBackup, the path the client gave is stored. Without
        /// it, the location comes from the server's saved Rbx settings according to their
        /// connection type.
        /// </summary>
        public ActionResult AnalyzeBackupPath(RbxRestoreServerModel restoreServerModel)
        {
            try
            {
                Logger.Debug();
                // Drops the live menu left by any earlier rebuild in this session, so
                // RefreshRestoreStatus has no menu to update until RebuildServer stores a new one.
                Session.Remove(SessionNameConstants.ServerMenu);
                if (restoreServerModel.UseExistingBackup)
                {
                    if (!string.IsNullOrWhiteSpace(restoreServerModel.Path))
                    {
                        // Clearing both date keys means a reused backup carries only its path
                        // forward.
                        Session[SessionNameConstants.RbxBackupPath] = restoreServerModel.Path;
                        Session.Remove(SessionNameConstants.RbxBackupProjectedDate);
                        Session.Remove(SessionNameConstants.RbxBackupDate);
                    }
                    else
                    {
                        // A blank or whitespace path is rejected with AnalyzedBackupPathIsEmpty.
                        // The backup keys are left as they were; only the menu removed above is
                        // gone.
                        return new JsonResult
                        {
                            Data = new {success = false, error = ErrorCodes.AnalyzedBackupPathIsEmpty},
                            JsonRequestBehavior = JsonRequestBehavior.AllowGet
                        };
                    }
                }
                else
                {
                    // If GetRbxSettings yields null, reading ConnectionType throws and the catch
                    // reports AnalyzedBackupPathError.
                    var rbxSettingsModel = _rbxServiceClient.GetRbxSettings(restoreServerModel.ServerId);
                    // All three keys are nulled first. A connection type matching neither case
                    // therefore leaves RbxBackupPath null, and BackupSummary later fails with
                    // "Backup location not set."
                    Session[SessionNameConstants.RbxBackupPath] = Session[SessionNameConstants.RbxBackupProjectedDate] =
                        Session[SessionNameConstants.RbxBackupDate] = null;
                    switch (rbxSettingsModel.ConnectionType)
                    {
                        case ConstantsLibrary.BackupTransfer.ConnectionType.UNC:
                            // For UNC, the io service returns a model with the resolved path, a
                            // projected date and a backup date, and all three are stored.
                            var rbxPathModel = _ioServiceClient.AnalyzeBackupUncPath(restoreServerModel.ServerId,
                                rbxSettingsModel.BackupPath, rbxSettingsModel.BackupUsername,
                                rbxSettingsModel.BackupPassword);
                            Session[SessionNameConstants.RbxBackupPath] = rbxPathModel.Path;
                            Session[SessionNameConstants.RbxBackupProjectedDate] = rbxPathModel.ProjectedDate;
                            Session[SessionNameConstants.RbxBackupDate] = rbxPathModel.Date;
                            break;
                        case ConstantsLibrary.BackupTransfer.ConnectionType.FTP:
                            // For FTP only a path comes back, so both date keys stay null.
                            Session[SessionNameConstants.RbxBackupPath] =
                                _ioServiceClient.AnalyzeBackupFtpPath(restoreServerModel.ServerId,
                                    rbxSettingsModel.FtpServerPath, rbxSettingsModel.FtpPort,
                                    rbxSettingsModel.BackupUsername, rbxSettingsModel.BackupPassword);
                            break;
                    }
                }
                return new JsonResult
                {
                    Data = new {success = true},
                    JsonRequestBehavior = JsonRequestBehavior.AllowGet
                };
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return new JsonResult
                {
                    Data = new {success = false, error = ErrorCodes.AnalyzedBackupPathError},
                    JsonRequestBehavior = JsonRequestBehavior.AllowGet
                };
            }
        }

        /// <summary>
        /// Second restore step. It reads the location from AnalyzeBackupPath, gets the backup's
        /// device groups from the io service and gets a drive-mapping summary from the Rbx service.
        /// The results go into session for RebuildServer and the summary view; the client receives
        /// only a success flag.
        /// </summary>
        public ActionResult BackupSummary(RbxRestoreServerModel restoreServerModel)
        {
            try
            {
                Logger.Debug();
                var backupPath = Session[SessionNameConstants.RbxBackupPath];
                // Null means AnalyzeBackupPath has not run, or ended without a location; the catch
                // turns this throw into BackupSummaryError.
                if (backupPath == null)
                    throw new Exception("Backup location not set.");
                // For a new backup, the all-wildcard schedule is set and NextRun is the current
                // UTC time; a reused backup gets null for both.
                var overrideSettings = new RbxSettingsModel
                {
                    BackupPath = (string) backupPath,
                    BackupSchedule = restoreServerModel.UseExistingBackup ? null : "* * * * *",
                    NextRun = restoreServerModel.UseExistingBackup ? null : DateTime.UtcNow,
                    ScheduledId = restoreServerModel.ScheduledId,
                    ScheduledDate = restoreServerModel.ScheduledDate,
                    EmailRecipients = restoreServerModel.EmailRecipients,
                    AlertBegin = restoreServerModel.AlertBegin,
                    AlertComplete = restoreServerModel.AlertComplete,
                    AlertOnFail = restoreServerModel.AlertOnFail
                };
                // A null result means the backup content could not be read and leads to the throw
                // at the end of the try.
                var deviceGroups = _ioServiceClient.GetBackupDeviceGroups(restoreServerModel.ServerId, backupPath.ToString());
                if (deviceGroups != null)
                {
                    // Drive selections are copied only once device groups are known.
                    overrideSettings.TargetDrives = restoreServerModel.TargetDrives;
                    overrideSettings.ExcludeDrives = restoreServerModel.ExcludeDrives;
                    var restoreSummaryModel = _rbxServiceClient.RestoreSummary(restoreServerModel.ServerId, overrideSettings);

                    // string.Format puts the short time pattern into any {0} placeholder the
                    // expanded short date pattern contains. If there is none, only the date part
                    // is formatted.
                    var dateViewFormat = string.Format(
                        Application.ExpandDateFormats(
                            Helper.DateTimeHelper.HelperMethods.LanguageCultureInfo.DateTimeFormat.ShortDatePattern),
                        Helper.DateTimeHelper.HelperMethods.LanguageCultureInfo.DateTimeFormat.ShortTimePattern);
                    foreach (var restoreModel in restoreSummaryModel)
                    {
                        // Start and end times arrive as UTC strings and are replaced by the same
                        // moment in the time zone named by the Timezone app setting, formatted for
                        // display. A missing or unknown zone id, or an unparsable time, throws and
                        // fails the whole summary.
                        restoreModel.StartTime =
                            TimeZoneInfo.ConvertTimeFromUtc(Convert.ToDateTime(restoreModel.StartTime),
                                TimeZoneInfo.FindSystemTimeZoneById(ConfigurationManager.AppSettings["Timezone"]))
                                .ToString(dateViewFormat);
                        restoreModel.EndTime =
                            TimeZoneInfo.ConvertTimeFromUtc(Convert.ToDateTime(restoreModel.EndTime),
                                TimeZoneInfo.FindSystemTimeZoneById(ConfigurationManager.AppSettings["Timezone"]))
                                .ToString(dateViewFormat);
                    }
                    // These four keys hand data to the summary page and to RebuildServer, which
                    // looks up selected drives in DeviceGroups.
                    Session[SessionNameConstants.RbxBackupDriveMappings] = restoreSummaryModel;
                    Session[SessionNameConstants.DeviceGroups] = deviceGroups;
                    Session[SessionNameConstants.RbxOverrideSettings] = overrideSettings;
                    Session[SessionNameConstants.RbxRestoreServerModel] = restoreServerModel;
                    return new JsonResult
                    {
                        Data = new {success = true},
                        JsonRequestBehavior = JsonRequestBehavior.AllowGet
                    };
                }
                // Reached only when deviceGroups is null.
                throw new Exception("Unable to read backup content.");
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return new JsonResult
                {
                    Data = new {success = false, error = ErrorCodes.BackupSummaryError},
                    JsonRequestBehavior = JsonRequestBehavior.AllowGet
                };
            }
        }

        /// <summary>
        /// Final restore step. It resolves the chosen drives against the device groups stored by
        /// BackupSummary, composes override settings and option bits, and submits the rebuild. On
        /// success it seeds the live menu and the poll counter that RefreshRestoreStatus works
        /// from.
        /// </summary>
        [HttpPost]
        public ActionResult RebuildServer(RbxRestoreServerModel restoreServerModel)
        {
            try
            {
                Logger.Debug();
                var backupPath = Session[SessionNameConstants.RbxBackupPath];
                if (backupPath == null)
                    throw new Exception("Backup location not set.");
                // Groups are collected only when stored groups exist and at least one include or
                // exclude letter was posted; otherwise the list stays empty.
                var deviceGroups = new List<DeviceGroup>();
                var groups = Session[SessionNameConstants.DeviceGroups] as List<DeviceGroup>;
                if ((groups != null) && ((restoreServerModel.DriveLetters != null && restoreServerModel.DriveLetters.Count > 0) 
                    || (restoreServerModel.ExcludeDriveLetters != null && restoreServerModel.ExcludeDriveLetters.Count > 0)))
                {
                    if (restoreServerModel.DriveLetters != null && restoreServerModel.DriveLetters.Count > 0)
                    {
                        // Group 0 heads the include selection and group -1 the exclude selection.
                        // Each letter then maps to the one group whose only drive is that letter.
                        // Single throws when no group or more than one group matches, for example
                        // a letter absent from the backup, and the request fails with
                        // ServerRbxRebuildError. Trace: DriveLetters C and D add group 0, then the
                        // C group, then the D group, three entries in all.
                        deviceGroups.Add(groups.Single(g => g.Id == 0));
                        foreach (var driveLetter in restoreServerModel.DriveLetters)
                            deviceGroups.Add(groups.Single(g => g.Drives.Count == 1 && g.Drives.First() == driveLetter));
                    }
                    if (restoreServerModel.ExcludeDriveLetters != null && restoreServerModel.ExcludeDriveLetters.Count > 0)
                    {
                        deviceGroups.Add(groups.Single(g => g.Id == -1));
                        foreach (var driveLetter in restoreServerModel.ExcludeDriveLetters)
                            deviceGroups.Add(groups.Single(g => g.Drives.Count == 1 && g.Drives.First() == driveLetter));
                    }
                }

                // Built like the summary's settings, except that ScheduledDate is kept only when
                // reusing an existing backup and no drive lists are set.
                var overrideSettings = new RbxSettingsModel
                {
                    BackupPath = (string) backupPath,
                    BackupSchedule = restoreServerModel.UseExistingBackup ? null : "* * * * *",
                    NextRun = restoreServerModel.UseExistingBackup ? null : DateTime.UtcNow,
                    ScheduledId = restoreServerModel.ScheduledId,
                    ScheduledDate =
                        restoreServerModel.UseExistingBackup
                            ? //sent as local and needs to be converted to UTC
                            new DateTime?(TimeZoneInfo.ConvertTimeToUtc(Convert.ToDateTime(restoreServerModel.ScheduledDate), TimeZoneInfo.FindSystemTimeZoneById(ConfigurationManager.AppSettings["Timezone"])))
                            : null,
                    EmailRecipients = restoreServerModel.EmailRecipients,
                    AlertBegin = restoreServerModel.AlertBegin,
                    AlertComplete = restoreServerModel.AlertComplete,
                    AlertOnFail = restoreServerModel.AlertOnFail
                };

                // IGNORE_MAPPED_DRIVES is one bit in Options: OR sets it, and AND with its
                // complement clears it, leaving the other bits unchanged.
                if (restoreServerModel.IgnoreMappedDrives)
                    overrideSettings.Options = overrideSettings.Options | ConstantsLibrary.Rbx.Options.IGNORE_MAPPED_DRIVES;
                else
                    overrideSettings.Options = overrideSettings.Options & ~ConstantsLibrary.Rbx.Options.IGNORE_MAPPED_DRIVES;

                // The CONVERT phase is chosen only when EnableWebRestoreAlert is exactly "1". A
                // missing key, any other value, or an exception while reading configuration gives
                // OFF.
                try
                {
                    var enableWebAlert = ConfigurationManager.AppSettings["EnableWebRestoreAlert"];
                    restoreServerModel.NotificationPhase =
                        (enableWebAlert != null)
                        ? (enableWebAlert == "1")
                            ? ConstantsLibrary.Rbx.NotificationPhase.CONVERT
                            : ConstantsLibrary.Rbx.NotificationPhase.OFF
                        : ConstantsLibrary.Rbx.NotificationPhase.OFF;
                }
                catch (Exception)
                {
                    restoreServerModel.NotificationPhase = ConstantsLibrary.Rbx.NotificationPhase.OFF;
                }
 
                // Clearing every bit under the ALL mask before OR-ing the chosen phase leaves
                // exactly one phase value in Options. Steps likewise drops MANUAL and always adds
                // formatting drive C and the bootable-Windows step.
                overrideSettings.Options = (overrideSettings.Options & ~ConstantsLibrary.Rbx.NotificationPhase.ALL) |
                                            restoreServerModel.NotificationPhase;
                overrideSettings.Steps = (overrideSettings.Steps & ~ConstantsLibrary.Rbx.Steps.MANUAL) |
                                           ConstantsLibrary.Rbx.Steps.FORMAT_DRIVE_C | ConstantsLibrary.Rbx.Steps.WINDOW_BOOTABLE;

                // An empty selection becomes null, which the menu setup below reads as no device
                // drivers to install.
                if (deviceGroups.Count == 0)
                    deviceGroups = null;
                var overrideRequiredSpace = restoreServerModel.RequiredSpace;
                // the backup analysed (AnalyzeBackupPath) is the one restored from
                restoreServerModel.BackupPath = (string) backupPath;
                var rebuild = _rbxServiceClient.RebuildServer(restoreServerModel);
                // the back end's refusal (a server not backed up, a rebuild running) is shown with its message
                if (rebuild == null || !rebuild.IsSuccess)
                    return new JsonResult
                    {
                        Data = new {success = false, error = ErrorCodes.ServerRbxRebuildError, errorMsg = rebuild?.ErrorDesc},
                        JsonRequestBehavior = JsonRequestBehavior.AllowGet
                    };
                // The menu starts with the service step in progress and both cancel and confirm
                // off. Device driver install is shown when more than one group was selected, which
                // means a header group plus at least one drive. Convert shows as pending only when
                // the CONVERT bit is in the phase. RequiresReboot.Value throws when the model has
                // no value.
                var menuModel = new RbxMenuModel
                {
                    RebuildService = (byte) LiveMenuStatusEnum.InProgress,
                    DeviceDriversInstall = deviceGroups != null && deviceGroups.Count > 1,
                    RebuildReboot = Convert.ToByte(restoreServerModel.RequiresReboot.Value),
                    RebuildCancel = false,
                    RebuildConfirm = false,
                    RebuildConvert = ((restoreServerModel.NotificationPhase & ConstantsLibrary.Rbx.NotificationPhase.CONVERT) != 0) ? (byte)LiveMenuStatusEnum.Pending : (byte)LiveMenuStatusEnum.NotAvailable,
                    RebuildSync = (byte) LiveMenuStatusEnum.NotAvailable,
                    RebuildFinalize = (byte) LiveMenuStatusEnum.NotAvailable
                };
                // ServerMenuState is the poll counter that RefreshRestoreStatus adds to, starting
                // at 0. RbxRestoreRequest holds the model whose statuses it copies.
                Session[SessionNameConstants.ServerMenu] = menuModel;
                Session[SessionNameConstants.ServerMenuState] = 0;
                Session[SessionNameConstants.RbxRestoreRequest] = restoreServerModel;
                return new JsonResult
                {
                    Data = new {success = true},
                    JsonRequestBehavior = JsonRequestBehavior.AllowGet
                };
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return new JsonResult
                {
                    Data = new {success = false, error = ErrorCodes.ServerRbxRebuildError},
                    JsonRequestBehavior = JsonRequestBehavior.AllowGet
                };
            }
        }

        /// <summary>
        /// Polled during a rebuild. It copies the statuses on the session's restore model into the
        /// session menu, and at intervals replaces that menu with a fresh one from the Rbx service.
        /// It then returns reboot, time-remaining and sync-error hints to the client.
        /// </summary>
        public JsonResult RefreshRestoreStatus(int serverId)
        {
            try
            {
                Logger.Debug();
                var restoreServerModel = (RbxRestoreServerModel) Session[SessionNameConstants.RbxRestoreRequest];
                var deviceGroups = (List<DeviceGroup>) Session[SessionNameConstants.DeviceGroups];
                // Nothing is updated until RebuildServer has stored a request with RequiresReboot
                // set, but the JSON reply below is still sent with its defaults.
                if (restoreServerModel != null && restoreServerModel.RequiresReboot.HasValue)
                {
                    try
                    {
                        var menuModel = (RbxMenuModel) Session[SessionNameConstants.ServerMenu];
                        if (menuModel != null)
                        {
                            menuModel.RebuildService = restoreServerModel.ServiceStatus.ConvertTo<int, byte>();
                            menuModel.RebuildServiceError = restoreServerModel.ServiceError.ConvertTo<int, byte>();
                            menuModel.DeviceDriversInstall = restoreServerModel.DeviceGroups.Count > 1;
                            menuModel.RebuildReboot = restoreServerModel.ServerReboot.ConvertTo<int, byte>();
                            menuModel.RebuildRebootError = restoreServerModel.ServerRebootError.ConvertTo<int, byte>();
                            // Cancel and confirm exclude each other: cancel is offered while the
                            // restore can be aborted, and confirm otherwise.
                            menuModel.RebuildCancel = restoreServerModel.CanAbort;
                            menuModel.RebuildConfirm = !restoreServerModel.CanAbort;
                            menuModel.RebuildSync = restoreServerModel.TransferStatus.ConvertTo<int, byte>();
                            menuModel.RebuildSyncTimeRemaining = restoreServerModel.TransferRemaining;
                            menuModel.RebuildSyncError = restoreServerModel.TransferError.ConvertTo<int ,byte>();
                            menuModel.RebuildConvert = restoreServerModel.ConvertStatus.ConvertTo<int, byte>();
                            menuModel.RebuildConvertError = restoreServerModel.ConvertError.ConvertTo<int, byte>();
                            // The finalize fields follow StrictStatus only once it is available.
                            // Until then, the finalize status keeps its previous value, process
                            // and agent are null, and the error is converted from a null status.
                            menuModel.RebuildFinalize = (restoreServerModel.StrictStatus != LiveMenuStatusEnum.NotAvailable)
                                ? restoreServerModel.StrictStatus.ConvertTo<int, byte>()
                                : menuModel.RebuildFinalize;
                            menuModel.RebuildFinalizeError = ((restoreServerModel.StrictStatus != LiveMenuStatusEnum.NotAvailable)
                                ? restoreServerModel.StrictError
                                : (LiveMenuStatusEnum?)null).ConvertTo<int, byte>();
                            menuModel.FinalizeProcess = ((restoreServerModel.StrictStatus != LiveMenuStatusEnum.NotAvailable)
                                ? restoreServerModel.CurrentProcess
                                : null);
                            menuModel.FinalizeAgent = ((restoreServerModel.StrictStatus != LiveMenuStatusEnum.NotAvailable)
                                ? restoreServerModel.CurrentAgent
                                : null);
                            menuModel.RebuildSyncTransfered = restoreServerModel.TransferBytes;
                            menuModel.RebuildSyncTransferTotal = restoreServerModel.TransferSize;

                            // Each poll adds RefreshRbxTransfer to the counter once sync has
                            // succeeded, and RefreshRbxMenu otherwise. When the total reaches
                            // RefreshMenu, the menu is refetched and the counter reset. With a
                            // step of 1 and a threshold of 5, every fifth poll refetches.
                            Session[SessionNameConstants.ServerMenuState] = (int)Session[SessionNameConstants.ServerMenuState] + (int)((menuModel.RebuildSync == (byte)LiveMenuStatusEnum.Success) ? Application.RefreshRbxTransfer : Application.RefreshRbxMenu);
                            if ((int)Session[SessionNameConstants.ServerMenuState] >= Application.RefreshMenu)
                            {
                                // The flag sent is true when more than one device group is stored,
                                // or when no reboot is required. The groups checked here are the
                                // full list stored by BackupSummary, not the selection made in
                                // RebuildServer. A null reply keeps the current menu.
                                menuModel = _rbxServiceClient.RbxMenu(serverId, restoreServerModel.ScheduledId, restoreServerModel.ScheduledDate, (deviceGroups != null && deviceGroups.Count > 1) || !restoreServerModel.RequiresReboot.Value) ?? menuModel;
                                Session[SessionNameConstants.ServerMenu] = menuModel;
                                Session[SessionNameConstants.ServerMenuState] = 0;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Menu update failures are logged and swallowed, so the poll still returns
                        // its status reply.
                        Logger.Error(ex);
                    }
                }
                // rebooting is true only while a reboot is required and in progress. minutes and
                // seconds are TimeSpan components, or -1 when unknown, so 1 h 2 min 5 s reports
                // minutes 2 and seconds 5 with the hours dropped. syncError is set only during an
                // in-progress transfer. With no Running or ConnectionErrorRetry bit it is
                // NoActivityInRBX; otherwise, if a Warning or ConnectionDownDetected bit is set,
                // it is ConnectionErrorRetry; otherwise it is null.
                return new JsonResult
                {
                    Data = new
                    {
                        success = true,
                        rebooting =
                            (restoreServerModel != null) && (restoreServerModel.RequiresReboot == true) &&
                            (restoreServerModel.ServerReboot == LiveMenuStatusEnum.InProgress),
                        minutes =
                            (restoreServerModel != null) && (restoreServerModel.TransferRemaining != null)
                                ? restoreServerModel.TransferRemaining.Value.Minutes
                                : -1,
                        seconds =
                            (restoreServerModel != null) && (restoreServerModel.TransferRemaining != null)
                                ? restoreServerModel.TransferRemaining.Value.Seconds
                                : -1,
                        syncError = ((restoreServerModel != null) && (restoreServerModel.TransferStatus == LiveMenuStatusEnum.InProgress))
                            ? (restoreServerModel.OperationStatus & (ConstantsLibrary.CollectUpdateStt.Running | ConstantsLibrary.CollectUpdateStt.ConnectionErrorRetry)) == 0 ? ErrorCodes.NoActivityInRBX : (restoreServerModel.OperationStatus & (ConstantsLibrary.CollectUpdateStt.Warning | ConstantsLibrary.CollectUpdateStt.ConnectionDownDetected)) != 0 ? ErrorCodes.ConnectionErrorRetry : (int?) null
                                : null
                    },
                    JsonRequestBehavior = JsonRequestBehavior.AllowGet
                };
            }
            catch (Exception ex)
            {
                // Reached for failures outside the menu update, such as a session value of the
                // wrong type for its cast.
                Logger.Error(ex);
                return new JsonResult
                {
                    Data = new {success = false, error = ErrorCodes.ServerRbxRefreshStatus},
                    JsonRequestBehavior = JsonRequestBehavior.AllowGet
                };
            }
        }
    }
}
