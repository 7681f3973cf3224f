/*
 * Contract for log rotation settings that are read by owner id, added, updated and deleted, plus a
 * parameterless RotateAllLogs that reports only a status.
 */
using BRARENEX.Workflow.Apis.Models.LogRotation;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface ILogRotationTransaction
    {
        LogRotationDto GetLogRotationSettings(int ownerId);
        LogRotationDto AddLogRotation(LogRotationDto input);
        LogRotationDto UpdateLogRotation(LogRotationDto input);
        StatusDto DeleteLogRotation(int apiUserId, int logRotationId);

        StatusDto RotateAllLogs();
    }
}
