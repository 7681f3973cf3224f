/*
 * Declares error log operations: logging an entry, with or without an exception, returning a
 * string; reading and listing entries; and deleting one or all.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IErrorLogTransaction
    {
        string LogException(ErrorLogDto loggerDto);
        string AddNewErrorLog(ErrorLogDto loggerDto, System.Exception exception);
        ErrorLogDetailDto GetErrorLogDetail(int errorLogId);
        ErrorLogsDto GetAllErrorLogs(ErrorLogSearchDto error);
        StatusDto DeleteExceptionLog(int apiUserId, int errorLogId);
        StatusDto DeleteAll(int apiUserId);
    }
}
