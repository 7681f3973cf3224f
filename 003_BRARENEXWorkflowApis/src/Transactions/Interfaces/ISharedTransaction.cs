using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Contract for what the transactions keep in common: the log of the scheduled tasks' runs.
    /// </summary>
    public interface ISharedTransaction
    {
        void AddTaskActivityLog(TaskActivityLogDto taskActivityLog);
    }
}
