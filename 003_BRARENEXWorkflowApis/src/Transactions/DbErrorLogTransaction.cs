using AutoMapper;
using BRARENEX.DAL;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Controllers;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Stores, pages through and soft-deletes error log records; each method opens and disposes its
    /// own unit-of-work scope.
    /// </summary>
    public class DbErrorLogTransaction : IErrorLogTransaction
    {
        /// <summary>
        /// The error log's maps (ErrorLogProfile), unless another mapper is set.
        /// </summary>
        public AutoMapper.IMapper Mapper { get; set; } = ErrorLogMapper;

        private static readonly AutoMapper.IMapper ErrorLogMapper = new MapperConfiguration(cfg => cfg.AddProfile<Profiles.ErrorLogProfile>()).CreateMapper();

        /// <summary>
        /// Returns null when the record was saved, otherwise the exception message, so callers must
        /// check the result instead of catching.
        /// </summary>
        public string LogException(ErrorLogDto loggerDto)
        {
            try
            {
                // its own transaction: the entry stays when the failing operation's scope rolls back
                using (var scope = new UnitOfWorkScope(BRARENEX.DAL.EntityFramework.DbContextScopeOption.RequiresNew))
                {
                    var repository = scope.CreateRepository<BRARENEX.DAL.HCBizContext, ErrorLog>();
                    var Activitylog = Mapper.Map<ErrorLogDto, ErrorLog>(loggerDto);

                    // The creation time is set here in UTC and overrides any value mapped from the
                    // DTO.
                    Activitylog.DateAdded = DateTime.UtcNow;
                    repository.Insert(Activitylog);
                    scope.SaveChanges();
                    return null;
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Logs the exception with the entry's source and method; null when it was logged, else the
        /// reason it was not.
        /// </summary>
        public string AddNewErrorLog(ErrorLogDto loggerDto, Exception exception)
        {
            loggerDto.ExpceptionObj = exception;
            return LogException(loggerDto);
        }

        public ErrorLogDetailDto GetErrorLogDetail(int errorLogId)
        {
            try
            {
                using (var scope = new UnitOfWorkScope())
                {
                    var repository = scope.CreateRepository<BRARENEX.DAL.HCBizContext, ErrorLog>();
                    // Records already soft-deleted are treated as missing, so a deleted id gives
                    // null rather than its detail.
                    var objDbErrorLog = repository.SingleOrDefault(t => !t.IsDeleted && t.ErrorLogId == errorLogId);
                    if (objDbErrorLog == null) return null;

                    var errorLogDetail = new ErrorLogDetailDto();
                    Mapper.Map<ErrorLog, ErrorLogDetailDto>(objDbErrorLog, errorLogDetail);
                    return errorLogDetail;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get all Error Logs based on search criteria
        /// </summary>
        /// <param name="error"></param>
        /// <returns></returns>
        public ErrorLogsDto GetAllErrorLogs(ErrorLogSearchDto error)
        {
            try
            {
                using (var scope = new UnitOfWorkScope())
                {
                    ErrorLogsDto AveErrorLog = new ErrorLogsDto();
                    List<ErrorLogDto> ErrorLogListDtos;
                    int count;

                    // A null page number means the first page; a page size not given (0) falls back to the
                    // configured default.
                    int pageNumber = (error.CurrentPage == null) ? 1 : Convert.ToInt32(error.CurrentPage);
                    pageNumber = pageNumber == 0 ? 1 : pageNumber; //if set page number is 0 it may override as 1 by default
                    int pageSize = (error.PageSize < 1) ? AppSettings.PageSize : Convert.ToInt32(error.PageSize);
                    // Skip count for the requested page, e.g. page 3 with size 20 skips 40 rows.
                    int skip = (pageNumber - 1) * pageSize;

                    var repository = scope.CreateRepository<BRARENEX.DAL.HCBizContext, ErrorLog>();
                    // Matches the rows whose deleted flag equals Status and, when a message is
                    // searched for, whose message equals it exactly, newest id first.
                    var matching = repository
                        .FindBy(t => t.IsDeleted == error.Status && (string.IsNullOrEmpty(error.ExceptionMsg) || t.ExceptionMsg == error.ExceptionMsg))
                        .OrderByDescending(t => t.ErrorLogId).ToList();
                    var listOfError = matching.Skip(skip).Take(pageSize);
                    ErrorLogListDtos = listOfError.Select(item => Mapper.Map<ErrorLog, ErrorLogDto>(item)).ToList();
                    // The total of the matching rows, for paging.
                    count = matching.Count;

                    AveErrorLog = new ErrorLogsDto
                    {
                        ErrorLogs = ErrorLogListDtos,
                        TotalRecords = count
                    };
                    

                    return AveErrorLog;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Delete Exception  Log
        /// </summary>
        /// <param name="apiUserId"></param>
        /// <param name="errorLogId"></param>
        public StatusDto DeleteExceptionLog(int apiUserId, int errorLogId)
        {

            try
            {
                using (var scope = new UnitOfWorkScope())
                {
                    var repository = scope.CreateRepository<BRARENEX.DAL.HCBizContext, ErrorLog>();

                    // Only a record not yet deleted can be deleted; a repeat call for the same id
                    // returns null.
                    var objDbErrorLog = repository.SingleOrDefault(t => !t.IsDeleted && t.ErrorLogId == errorLogId);
                    if (objDbErrorLog == null) return null;

                    // Soft delete: the row stays and is only flagged, recording which API user
                    // deleted it.
                    objDbErrorLog.IsDeleted = true;
                    objDbErrorLog.UpdatedById = apiUserId;
                    repository.Update(objDbErrorLog);
                    scope.SaveChanges();

                    return new StatusDto() { IsSuccess = true, StatusCode = "Success", StatusDetail = errorLogId.ToString() };
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Soft-deletes every record not yet deleted, recording which API user deleted them.
        /// </summary>
        public StatusDto DeleteAll(int apiUserId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var repository = scope.CreateRepository<BRARENEX.DAL.HCBizContext, ErrorLog>();
                var logs = repository.FindBy(t => !t.IsDeleted).ToList();
                foreach (var log in logs)
                {
                    log.IsDeleted = true;
                    log.UpdatedById = apiUserId;
                    repository.Update(log);
                }
                scope.SaveChanges();

                return new StatusDto() { IsSuccess = true, StatusCode = "Success", StatusDetail = logs.Count.ToString() };
            }
        }
    }
}
