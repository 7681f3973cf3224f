namespace BRARENEX.Workflow.Apis.Models.Databases
{
    using BRARENEX.Common.Provisioning.Dtos.Databases;
    using BRARENEX.Workflow.Apis.Attributes;
    using BRARENEX.Workflow.Apis.Managers.Databases.Interfaces;
    using BRARENEX.Workflow.Apis.Models.Shared;
    using BRARENEX.Workflow.Apis.Transactions;

    /// <summary>
    /// Shared connection details for a database and its server. Port is held as a string, not a
    /// number. AdminPassword is marked [Encrypt], so any code that copies this object should keep
    /// the password in the form that attribute expects rather than storing or logging it as plain
    /// text.
    /// </summary>
    public class DatabaseBaseDto : StatusDto, IDatabaseManager
    {
        /// <summary>
        /// Gets or sets the Id of the Database Server
        /// </summary>
        public int ServerId { get; set; }

        /// <summary>
        /// Gets or sets the Id of the server's database server role
        /// </summary>
        public int RoleId { get; set; }

        /// <summary>
        /// Gets or sets the cloud provider name
        /// </summary>
        public string Provider { get; set; }

        /// <summary>
        /// Gets or sets the Name of the Database Server
        /// </summary>
        public string ServerName { get; set; }

        /// <summary>
        /// Gets or sets the IP Address of the Database Server
        /// </summary>
        public string IpAddress { get; set; }

        /// <summary>
        /// Gets or sets the Port of the Database Server connectivity
        /// </summary>
        public string Port { get; set; }

        /// <summary>
        /// Gets or sets the Name of the Database
        /// </summary>
        public string DatabaseName { get; set; }

        /// <summary>
        /// Gets or sets the Database Admin Name
        /// </summary>
        public string AdminName { get; set; }

        /// <summary>
        /// Gets or sets the Database Admin Password
        /// </summary>
        [Encrypt]
        public string AdminPassword { get; set; }

        /// <summary>
        /// Connects to the database named on the server of ServerId, through its databases agent.
        /// </summary>
        public ConnectivityDto CheckConnectivity(IDatabaseManager databaseManager)
        {
            var manager = (DatabaseBaseDto)databaseManager;
            using (var endpoint = new EndpointsTransaction().GetDatabasesEndpoint(manager.ServerId))
            {
                var result = endpoint.CheckConnectivity(new DatabaseBasePDto
                {
                    Provider = manager.Provider,
                    ServerName = manager.ServerName,
                    IpAddress = manager.IpAddress,
                    Port = manager.Port,
                    DatabaseName = manager.DatabaseName,
                    AdminName = manager.AdminName,
                    AdminPassword = manager.AdminPassword
                });
                return new ConnectivityDto { IsSuccess = result.IsConnected, IsConnected = result.IsConnected, Message = result.Message };
            }
        }
    }
}
