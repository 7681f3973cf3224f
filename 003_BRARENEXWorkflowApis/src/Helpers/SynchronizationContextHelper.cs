using System;
using System.Threading.Tasks;

namespace BRARENEX.Workflow.Apis.Helpers
{
    /// <summary>
    /// Runs asynchronous work from synchronous code and waits for it, off the caller's
    /// synchronization context (so a request's context is never waited on by its own thread).
    /// </summary>
    public static class SynchronizationContextHelper
    {
        public static void RunSync(Func<Task> work)
        {
            Task.Run(work).GetAwaiter().GetResult();
        }
    }
}
