using BRARENEX.Workflow.Apis.Models.Databases;

namespace BRARENEX.Workflow.Apis.Managers.Databases.Interfaces
{
    /// <summary>
    /// A database server's connection details that can check themselves against the server.
    /// </summary>
    public interface IDatabaseManager
    {
        /// <summary>
        /// Connects to the database named, on the server, as the administrator (or login) given.
        /// </summary>
        ConnectivityDto CheckConnectivity(IDatabaseManager databaseManager);
    }
}
