/*
 * Stores log rotation settings as soft-deletable rows and applies them on servers. Add and update
 * save the row in their own unit of work, then push the same values to CustomPlanTransaction and
 * reschedule the daily job through ScheduledJobTransaction. Delete only flags the row, after a
 * sudo check on its server. RotateAllLogs picks each live rotation whose wait since its last run
 * has passed, runs an archive cleanup shell command on its server, hands that command's result to
 * GenerateWebsiteCodeHelper, then stamps the run time in a fresh unit of work. Each public method
 * routes exceptions to HandleException and then returns null or the status built so far.
 */
using AutoMapper;
using BRARENEX.Common.Constants;
using BRARENEX.Workflow.Apis.Models.LogRotation;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.DAL;
using BRARENEX.DAL.Core;
using BRARENEX.Common.Helpers;
using BRARENEX.Workflow.Apis.Helpers;
using BRARENEX.Workflow.Apis.Models.Website;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class LogRotationTransaction : TransactionBase, ILogRotationTransaction
    {
        /// <summary>
        /// Both collaborators start unset and are built on first read by the properties below; a
        /// value assigned through a setter is used instead of the default.
        /// </summary>
        private IEndpointsTransaction _endpoints = null;
        private IWebsitesTransaction _websitesTransaction = null;
        public IEndpointsTransaction Endpoints
        {
            get { return _endpoints ?? (_endpoints = new EndpointsTransaction()); }
            set { _endpoints = value; }
        }

        public IWebsitesTransaction WebsitesTransaction
        {
            get { return _websitesTransaction ?? (_websitesTransaction = new WebsitesTransaction()); }
            set { _websitesTransaction = value; }
        }

        public LogRotationDto AddLogRotation(LogRotationDto input)
        {
            try
            {
                using (var unitOfWork = new UnitOfWork())
                {
                    var repository = unitOfWork.Repository<DAL.LogRotation>();
                    var logRotationDetails = Mapper.Map<DAL.LogRotation>(input);
                    // The creation time is stamped in UTC whatever the DTO carried, and new rows
                    // start undeleted.
                    logRotationDetails.CreatedDate = DateTimeOffset.UtcNow;
                    logRotationDetails.IsDeleted = false;

                    repository.Insert(logRotationDetails);
                    unitOfWork.SaveChanges();
                    // The plan and schedule are pushed only after SaveChanges returns, so a failed
                    // insert leaves them untouched; the plan gets values from the saved entity,
                    // while the schedule uses the raw input.
                    CustomPlanTransaction.SetLogRotation(logRotationDetails.ServerId, logRotationDetails.Active, logRotationDetails.MaxLogAge, logRotationDetails.HasRemoteLogging);
                    ScheduledJobTransaction.SchduleDailyLogRotation(input.AutomaticHour, input.AutomaticMinutes, input.AutomaticChecked);
                    
                    return Mapper.Map<LogRotationDto>(logRotationDetails);
                }
            }
            catch (Exception exception)
            {
                // If HandleException returns instead of throwing, the caller receives null.
                HandleException(exception);
            }
            return null;
        }

        public LogRotationDto UpdateLogRotation(LogRotationDto input)
        {
            try
            {
                using (var unitOfWork = new UnitOfWork())
                {
                    var repository = unitOfWork.Repository<DAL.LogRotation>();
                    // The row is found by the DTO's id, and a missing id fails the assertion
                    // before any field is copied.
                    var logRotationDetails = repository.GetById(input.LogRotationId);
                    AssertCondition(logRotationDetails != null, CommonConstants.LogRotationNotFound, CommonConstants.LogRotationNotFoundCode);
                    // Eleven fields are copied one by one; OwnerId, CreatedDate and IsDeleted keep
                    // their stored values, so an update cannot move a row to another owner or
                    // change its deleted flag.
                    logRotationDetails.ServerId = input.ServerId;
                    logRotationDetails.ConditionType = input.ConditionType;
                    logRotationDetails.ActionType = input.ActionType;
                    logRotationDetails.FileCountLimit = input.FileCountLimit;
                    logRotationDetails.HasRemoteLogging = input.HasRemoteLogging;
                    logRotationDetails.Active = input.Active;
                    logRotationDetails.MaxLogSizeMb = input.MaxLogSizeMb;
                    logRotationDetails.MaxLogAge = input.MaxLogAge;
                    logRotationDetails.AutomaticChecked = input.AutomaticChecked;
                    logRotationDetails.AutomaticHour = input.AutomaticHour;
                    logRotationDetails.AutomaticMinutes = input.AutomaticMinutes;
                    repository.Update(logRotationDetails);
                    unitOfWork.SaveChanges();
                    CustomPlanTransaction.SetLogRotation(input.ServerId, input.Active, input.MaxLogAge, input.HasRemoteLogging);
                    // Unlike the add path, the update also pushes the size limit to the plan.
                    CustomPlanTransaction.SetLogSize(input.ServerId, input.MaxLogSizeMb);
                    ScheduledJobTransaction.SchduleDailyLogRotation(input.AutomaticHour, input.AutomaticMinutes, input.AutomaticChecked);
                    return Mapper.Map<LogRotationDto>(logRotationDetails);
                }
            }
            catch (Exception exception)
            {
                HandleException(exception);
            }
            return null;
        }

        public StatusDto DeleteLogRotation(int apiUserId, int logRotationId)
        {
            var status = new StatusDto();
            try
            {   
                using (var unitOfWork = new UnitOfWork())
                {
                    var authenticationTransaction = new AuthenticationTransaction();
                    var repository = unitOfWork.Repository<DAL.LogRotation>();
                    // The server id for the permission check comes from the stored row's Server
                    // navigation, not from the caller, so the row must load before the check can
                    // run.
                    var logRotationDetails = repository.GetById(logRotationId);
                    AssertCondition(logRotationDetails != null, CommonConstants.LogRotationNotFound, CommonConstants.LogRotationNotFoundCode);
                    var authenticationStatus = authenticationTransaction.SudoAuthentication(apiUserId, logRotationDetails.Server.ServerId);
                    AssertCondition(authenticationStatus, CommonConstants.UnauthorisedApiUser, CommonConstants.UnauthorisedApiUserCode);
                    // Deletion is soft: the row stays and only IsDeleted is set, which the queries
                    // in GetLogRotationSettings and RotateAllLogs filter on.
                    logRotationDetails.IsDeleted = true;
                    repository.Update(logRotationDetails);
                    unitOfWork.SaveChanges();
                    return new StatusDto { Status = CommonConstants.Success };
                }
            }
            catch (Exception exception)
            {
                HandleException(exception);
            }
            // Reached only after a handled exception, returning the empty status created at the
            // start.
            return status;
        }

        public LogRotationDto GetLogRotationSettings(int ownerId)
        {
            try
            {
                using (var unitOfWork = new UnitOfWork())
                {
                    var repository = unitOfWork.Repository<DAL.LogRotation>();
                    // SingleOrDefault expects at most one live row per owner; a second one would
                    // throw and reach HandleException.
                    var logRotation = repository.Query().SingleOrDefault(x => x.OwnerId == ownerId && x.IsDeleted == false);
                    
                    //for OSNs
                    if (logRotation == null)
                    {
                        // With no live row for the owner, the first row of the repository is used
                        // instead, whatever its owner.
                        logRotation = repository.GetFirst();
                    }
                    return Mapper.Map<LogRotationDto>(logRotation);
                }
            }
            catch (Exception exception)
            {
                HandleException(exception);
            }
            return null;
        }

        public StatusDto RotateAllLogs()
        {
            var status = new StatusDto();
            try
            {
                //Start get logrotations
                List<DAL.LogRotation> listOfAllLogRotation;
                using (var unitOfWork = new UnitOfWork())
                {
                    var repository = unitOfWork.Repository<DAL.LogRotation>();
                    // Deleted rotations and rotations on deleted servers are filtered in the
                    // query, and the timing test runs in memory after ToList. A row is due when it
                    // never ran or when the current UTC time is past the last run plus
                    // AutomaticHour hours and AutomaticMinutes minutes: a last run at 10:00 with
                    // hour 2 and minutes 30 is due after 12:30.
                    listOfAllLogRotation = repository.Query()
                                                    .Where(x => x.IsDeleted == false)
                                                    .Where(x => x.Server.IsDeleted == false)
                                                        .ToList()
                                                            .Where(x => x.LastLogRotationRun == null || DateTimeOffset.UtcNow > x.LastLogRotationRun.Value.AddMinutes(x.AutomaticMinutes).AddHours(x.AutomaticHour)).ToList();
                }
                if (listOfAllLogRotation != null && listOfAllLogRotation.Any())
                {
                    foreach (var logRotation in listOfAllLogRotation)
                    {
                        //Start Check Zip extension
                        string logFilePath = string.Format(CommonConstants.GetWebSiteLogFiles, logRotation.Server.ServerIp, logRotation.Server.Username);
                        // The command deletes .bz2 files more than MaxLogAge days old by
                        // modification time; with MaxLogAge 7 it reads -mtime +7, and the doubled
                        // braces in the format string become the {} into which find substitutes
                        // each file.
                        var commandInput = new List<string>();
                        
                        //Remove archived logs older than the maximum log age
                        commandInput.Add(string.Format("find {0} -type f -name '*.bz2' -mtime +{1} -exec rm {{}} \\;", logFilePath, logRotation.MaxLogAge));
                        //Start get websites
                        IList<WebsiteDto> websites = WebsitesTransaction.ListWebsites(new WebsiteSearchDto { OwnerId = logRotation.OwnerId }).Websites;
                        // An owner with no websites is skipped before the shell command runs and
                        // before LastLogRotationRun is stamped, so that rotation stays due on the
                        // next call.
                        if (websites==null || !websites.Any())
                        {
                            continue;
                        }
                        // The command is started here, and its returned value is passed to
                        // ArchiveLogFilesList along with the server's address, user and limits.
                        var statusCheckShellTask = Endpoints.RunHcShellCommand(logRotation.Server.ServerId, commandInput, logRotation.Server.Username);
                        //End Check Zip extension
                        SynchronizationContextHelper.RunSync(async () =>
                        {
                            // RunSync blocks this loop until the archive step finishes, so
                            // rotations are handled one at a time; the remote-logging host
                            // argument is the same host name when HasRemoteLogging is set and an
                            // empty string otherwise.
                            await GenerateWebsiteCodeHelper.ArchiveLogFilesList(logRotation.Server.ServerId, logRotation.MaxLogAge, logRotation.MaxLogSizeMb, "", "", logRotation.Server.ServerIp, logRotation.Server.Username, statusCheckShellTask, CommonConstants.Linux, HostName(logRotation.ServerId).Value, logRotation.HasRemoteLogging ? HostName(logRotation.ServerId).Value : "", "FTP", GetClamAntSettings(logRotation.ServerId));
                        });
                        //End get websites
                        //Update LastLogRotationRun
                        status = UpdateLogRotationRun(logRotation.LogRotationId, CommonConstants.Success, CommonConstants.RotateLogSuccessfull, logRotation);
                    }
                }
                // The result is Success once the loop ends, whatever the per-rotation statuses
                // were; the status variable is returned only after a handled exception.
                return new StatusDto { Status = CommonConstants.Success, StatusDetail=CommonConstants.RotateLogSuccessfull };
                //End get logrotations
            }
            catch (Exception exception)
            {
                HandleException(exception);
            }
            return status;
        }
        private StatusDto UpdateLogRotationRun(int logRotationId, string status, string statusDescription, DAL.LogRotation logRotationDetails)
        {
            // A new unit of work reloads the row by id, because the one used for the query above
            // was disposed before the loop.
            using (var unitOfWork = new UnitOfWork())
            {
                var repository = unitOfWork.Repository<DAL.LogRotation>();
                var logRotation = repository.GetById(logRotationId);
                //To set last log rotation run datetime
                if (status == CommonConstants.Success)
                {
                    // Only a success status stamps the run time, which restarts the wait that the
                    // query in RotateAllLogs measures from.
                    logRotation.LastLogRotationRun = DateTimeOffset.UtcNow;
                }
                repository.Update(logRotation);
                unitOfWork.SaveChanges();
            }
            return new StatusDto { Status = status, StatusDetail = statusDescription };
        }
    }
}
