using System.Collections.Generic;
using BRARENEX.Common.Logging;
using BRARENEX.Workflow.Apis.Models.Servers;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// The context the endpoint calls of a transaction run in: the log entry they add to, and the
    /// server they are bound to, whose nodes Servers tells of.
    /// </summary>
    public partial interface IEndpointsTransaction
    {
        void UpdateLogContext(LogDto log);

        /// <summary>
        /// Starts the context of a new call: no server bound yet.
        /// </summary>
        void UpdateServiceContext();

        void UpdateServerBinding(DefaultServerBindingDto binding);

        EndpointServers Servers { get; }

        /// <summary>
        /// Runs the commands on the server through its Linux agent; the task is completed when handed back.
        /// </summary>
        ShellCommandTask RunHcShellCommand(int serverId, List<string> commands, string platform, string workingDirectory = "");
    }
}
