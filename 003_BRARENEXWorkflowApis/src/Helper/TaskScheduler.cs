using System.Threading.Tasks;

namespace BRARENEX.Workflow.Apis.Helper
{
    /// <summary>
    /// Runs work the actions hand off after answering (on the thread pool).
    /// </summary>
    public sealed class TaskScheduler
    {
        public static readonly TaskScheduler Instance = new TaskScheduler();

        private TaskScheduler()
        {
        }

        /// <summary>
        /// Starts the task if it has not started yet.
        /// </summary>
        public void QueueTask(Task task)
        {
            if (task.Status == TaskStatus.Created)
            {
                task.Start();
            }
        }
    }
}
