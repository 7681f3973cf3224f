/*
 * Contract for logging values read by server IP and set from a DTO, and for reading or deleting a
 * log file's contents.
 */
using BRARENEX.Workflow.Apis.Models.Logging;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface ILoggingTransaction
    {
        LoggingValuesDto GetLoggingValues(string serverIp);

        StatusDto SetLoggingValues(LoggingValuesDto loggingDto);

        LogFileDto GetLogFileContents(LogFileDto fileDto);

        StatusDto DeleteLogFileContents(LogFileDto fileDto);
    }
}
