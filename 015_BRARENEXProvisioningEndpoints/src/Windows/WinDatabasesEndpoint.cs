/*
 * Forwards database provisioning requests to a remote agent over WCF and hands back its replies.
 * ConnectTo has to run first because it builds the shared _client field from the host address.
 * Each forwarding member then passes its DTO straight to that client and returns the reply
 * unchanged, with no local validation, mapping or retry. Dispose ends the client's lifetime, and
 * the two server-settings members make no remote call at all.
 */
using System.ServiceModel;
using System;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Databases;
using BRARENEX.Common.Provisioning.Dtos.Rbx;
using BRARENEX.Provisioning.Endpoints.DatabasesService;
using BRARENEX.Provisioning.Endpoints.Interfaces;

namespace BRARENEX.Provisioning.Endpoints.Windows
{
    /// <summary>
    /// Windows implementation of the endpoint: each operation is sent to the database server agent
    /// through its WCF client, and the agent's answer is returned as it comes. Members the Windows
    /// agent has no operation for (server settings, Linux-only features) return null.
    /// </summary>
    public class WinDatabasesEndpoint : IDatabasesEndpoint
    {
        /// <summary>
        /// The agent's client: created by ConnectTo, closed by Dispose.
        /// </summary>
        private DatabasesServiceClient _client;



        #region Overrides
        /// <summary>
        /// Creates the client for the agent at the service detail's host address.
        /// </summary>
        public void ConnectTo(ServiceDetailDto serviceDetail)
        {
            // The URL is the host address joined directly to the service path constant, with
            // nothing inserted between them, so HostAddress must already end in a form that makes
            // the joined string a valid absolute URI. Otherwise the EndpointAddress constructor
            // throws. Each call assigns a fresh client to the field.
            _client = new DatabasesServiceClient(BindingHelper.GetBinding(),
                new EndpointAddress(serviceDetail.HostAddress + ServicePathConstants.DatabasesEndpointService));
        }


        #endregion

        #region Members



        /// <summary>
        /// Every forwarding member below needs ConnectTo to have run first. Until then _client is
        /// null, and the call throws NullReferenceException.
        /// </summary>
        public ConnectivityPDto CheckConnectivity(DatabaseBasePDto databaseManager)
        {
            // Exceptions raised by the WCF call are not caught here, so they reach the caller.
            return _client.CheckConnectivity(databaseManager);
        }
        public StatusPDto CreateDatabase(CreateDatabasePDto createDatabase)
        {
            return _client.CreateDatabase(createDatabase);
        }
        public StatusPDto DeleteDatabase(DatabaseBasePDto databaseManager)
        {
            return _client.DeleteDatabase(databaseManager);
        }
        public StatusPDto CreateLogin(DatabaseBasePDto databaseManager)
        {
            return _client.CreateLogin(databaseManager);
        }
        public StatusPDto DeleteLogin(DatabaseBasePDto databaseManager)
        {
            return _client.DeleteLogin(databaseManager);
        }
        public StatusPDto AddLoginToDatabase(DatabaseBasePDto databaseManager)
        {
            return _client.AddLoginToDatabase(databaseManager);
        }
        public StatusPDto RemoveLoginFromDatabase(DatabaseBasePDto databaseManager)
        {
            return _client.RemoveLoginFromDatabase(databaseManager);
        }
        public DatabaseLoginsPDto GetDatabaseLogins(DatabaseBasePDto databaseManager)
        {
            return _client.GetDatabaseLogins(databaseManager);
        }
        public DatabasesPDto GetDatabases(DatabaseBasePDto databaseManager)
        {
            return _client.GetDatabases(databaseManager);
        }
        public StatusPDto ChangeUserPassword(DatabaseBasePDto databaseManager)
        {
            return _client.ChangeUserPassword(databaseManager);
        }
        public UsersPDto GetUserList(DatabaseBasePDto databaseManager)
        {
            return _client.GetUserList(databaseManager);
        }
        public StatusPDto DatabaseExists(DatabaseBasePDto databaseManager)
        {
            return _client.DatabaseExists(databaseManager);
        }
        public StatusPDto LoginExists(DatabaseBasePDto databaseManager)
        {
            return _client.LoginExists(databaseManager);
        }
        /// <summary>
        /// Backup takes its own BackupDatabasePDto rather than the shared base DTO that most
        /// operations use.
        /// </summary>
        public StatusPDto BackupDatabase(BackupDatabasePDto databaseManager)
        {
            return _client.BackupDatabase(databaseManager);
        }
        public StatusPDto RestoreDatabase(DatabaseBasePDto databaseManager)
        {
            return _client.RestoreDatabase(databaseManager);
        }
        public DatabaseSizePDto GetDatabaseSize(DatabaseBasePDto databaseManager)
        {
            return _client.GetDatabaseSize(databaseManager);
        }
        public DatabaseRootPath GetRootPath(DatabaseBasePDto databaseManager)
        {
            return _client.GetRootPath(databaseManager);
        }
        public StatusPDto ShrinkDatabase(DatabaseBasePDto databaseManager)
        {
            return _client.ShrinkDatabase(databaseManager);
        }
        /// <summary>
        /// Moving a database takes the MoveDatabase type, which has no PDto suffix, unlike the
        /// other inputs.
        /// </summary>
        public StatusPDto MoveDatabase(MoveDatabase databaseManager)
        {
            return _client.MoveDatabase(databaseManager);
        }
        /// <summary>
        /// Resizing reuses CreateDatabasePDto, so the size travels in the same shape as it does at
        /// creation.
        /// </summary>
        public StatusPDto UpdateDatabaseSize(CreateDatabasePDto databaseManager)
        {
            return _client.UpdateDatabaseSize(databaseManager);
        }
        public StatusPDto AssignUsersToDatabase(DatabaseBasePDto databaseManager)
        {
            return _client.AssignUsersToDatabase(databaseManager);
        }
        public StatusPDto AssignDatabasestoUser(DatabaseBasePDto databaseManager)
        {
            return _client.AssignDatabasestoUser(databaseManager);
        }

        /// <summary>
        /// Closes the client, if ConnectTo opened one.
        /// </summary>
        public void Dispose()
        {
            try
            {
                // The null check covers Dispose being called before ConnectTo. The state check
                // skips a client that has already been closed.
                if (_client != null && _client.State != CommunicationState.Closed)
                {
                    // Close throws if the channel has faulted, and the empty catch below discards
                    // that exception. As a result, Dispose surfaces no exception from closing the
                    // client.
                    _client.Close();
                }
            }
            catch (Exception)
            {
            }
        }




        /// <summary>
        /// Because the result is null rather than an exception, callers must check it before
        /// reading any settings.
        /// </summary>
        public DatabaseServerSettingsPDto GetDatabaseServerInfo()
        {
            return null;
        }

        /// <summary>
        /// The input is ignored, and nothing is sent to the agent.
        /// </summary>
        public StatusPDto SaveDatabaseServerSettings(DatabaseServerSettingsPDto inputPDto)
        {
            return null;
        }

        /// <summary>
        /// Unlike the two server-settings members above, this server-level operation is forwarded
        /// to the agent, and it reports errors through RbxErrorsPDto.
        /// </summary>
        public RbxErrorsPDto RbxBackupDatabaseServer(RbxDatabasesPDto input)
        {
            return _client.RbxBackupDatabaseServer(input);
        }
        #endregion

    }
}
