using BRARENEX.DAL.Core;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using Npgsql;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Keeps the scheduled tasks' runs in taskactivitylog.
    /// </summary>
    public class SharedTransaction : ISharedTransaction
    {
        public void AddTaskActivityLog(TaskActivityLogDto taskActivityLog)
        {
            using (var scope = new UnitOfWorkScope())
            {
                scope.Database.ExecuteSqlCommand(
                    "INSERT INTO taskactivitylog (taskname, triggername, isentitybased, identifier, identifiertype, scheduletime, entrytype) VALUES (@task, @trigger, @entity, @id, @idtype, @at, @entry)",
                    new NpgsqlParameter("task", taskActivityLog.TaskName),
                    new NpgsqlParameter("trigger", taskActivityLog.TriggerName),
                    new NpgsqlParameter("entity", taskActivityLog.IsEntityBased),
                    new NpgsqlParameter("id", taskActivityLog.Identifier),
                    new NpgsqlParameter("idtype", taskActivityLog.IdentifierType),
                    new NpgsqlParameter("at", taskActivityLog.ScheduleTime),
                    new NpgsqlParameter("entry", taskActivityLog.EntryType));
                scope.SaveChanges();
            }
        }
    }

    /// <summary>
    /// The names the scheduled tasks' log gives what a run is about and how it was entered.
    /// </summary>
    public static class TaskWebManager
    {
        public static class LoggingConstants
        {
            public static class TaskEntityType
            {
                public const string ServiceEntity = "ServiceEntity";
            }

            public static class TaskEntryType
            {
                public const string Internal = "Internal";
            }
        }
    }
}
