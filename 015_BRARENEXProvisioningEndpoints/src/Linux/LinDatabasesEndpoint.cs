/*
 * Implements the database endpoint contract for Linux hosts on top of LinuxBase. Each operation
 * returns null without using its input, from connectivity checks, database and login creation or
 * removal, user listing, backup, restore, sizing and moves through server settings and the RBX
 * backup. ConnectTo and Dispose have empty bodies, so instances carry no state between calls and
 * need no call order. A caller that expects a StatusPDto or a data object always receives null and
 * must check for it before reading any field.
 */
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Databases;
using BRARENEX.Common.Provisioning.Dtos.Rbx;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using System;
using System.Management;

namespace BRARENEX.Provisioning.Endpoints.Linux
{
    public class LinDatabasesEndpoint : LinuxBase, IDatabasesEndpoint, IDisposable
    {
        ServiceDetailDto _serviceDetail = null;
        /// <summary>
        /// The connection details passed in are not read or kept, so later calls behave the same
        /// whether or not this runs first.
        /// </summary>
        public void ConnectTo(ServiceDetailDto serviceDetail)
        {
            
        }

        /// <summary>
        /// Null comes back in place of a ConnectivityPDto, so a caller cannot tell a reachable
        /// server from an unreachable one through this result.
        /// </summary>
        public ConnectivityPDto CheckConnectivity(DatabaseBasePDto databaseManager)
        {
            return null;
        }

        /// <summary>
        /// Null is returned and no database is created, so a following DatabaseExists or
        /// GetDatabases call also yields null rather than a confirmation.
        /// </summary>
        public StatusPDto CreateDatabase(CreateDatabasePDto databaseManager)
        {
            return null;
        } 

        public StatusPDto DeleteDatabase(DatabaseBasePDto databaseManager)
        {
            return null;
        }

        public StatusPDto CreateLogin(DatabaseBasePDto databaseManager)
        {
            return null;
        }

        public StatusPDto DeleteLogin(DatabaseBasePDto databaseManager)
        {
            return null;
        }

        public StatusPDto AddLoginToDatabase(DatabaseBasePDto databaseManager)
        {
            return null;
        }

        public StatusPDto RemoveLoginFromDatabase(DatabaseBasePDto databaseManager)
        {
            return null;
        }

        public DatabaseLoginsPDto GetDatabaseLogins(DatabaseBasePDto databaseManager)
        {
            return null;
        }

        public DatabasesPDto GetDatabases(DatabaseBasePDto databaseManager)
        {
            return null;
        }

        public StatusPDto ChangeUserPassword(DatabaseBasePDto databaseManager)
        {
            return null;
        }

        public UsersPDto GetUserList(DatabaseBasePDto databaseManager)
        {
            return null; 
        }

        /// <summary>
        /// Returns null instead of a status, so an existence check that dereferences the result
        /// without testing for null will throw.
        /// </summary>
        public StatusPDto DatabaseExists(DatabaseBasePDto databaseManager)
        {
            return null; 
        }

        public StatusPDto LoginExists(DatabaseBasePDto databaseManager)
        {
            return null; 
        }

        /// <summary>
        /// Nothing is written and null is returned for any BackupDatabasePDto, so a caller cannot
        /// detect a failed backup from this result.
        /// </summary>
        public StatusPDto BackupDatabase(BackupDatabasePDto databaseManager)
        {
            return null; 
        }

        public StatusPDto RestoreDatabase(DatabaseBasePDto databaseManager)
        {
            return null; 
        }

        public DatabaseSizePDto GetDatabaseSize(DatabaseBasePDto databaseManager)
        {
            return null; 
        }

        public DatabaseRootPath GetRootPath(DatabaseBasePDto databaseManager)
        {
            return null; 
        }

        public StatusPDto ShrinkDatabase(DatabaseBasePDto databaseManager)
        {
            return null; 
        }

        public StatusPDto MoveDatabase(MoveDatabase databaseManager)
        {
            return null; 
        }

        public StatusPDto UpdateDatabaseSize(CreateDatabasePDto databaseManager)
        {
            return null; 
        }

        public StatusPDto AssignUsersToDatabase(DatabaseBasePDto databaseManager)
        {
            return null; 
        }

        public StatusPDto AssignDatabasestoUser(DatabaseBasePDto databaseBase)
        {
            return null; 
        }

        /// <summary>
        /// Takes no input and returns null, so SaveDatabaseServerSettings cannot be fed settings
        /// read back from here.
        /// </summary>
        public DatabaseServerSettingsPDto GetDatabaseServerInfo()
        {
            return null; 
        }

        public StatusPDto SaveDatabaseServerSettings(DatabaseServerSettingsPDto inputPDto)
        {
            return null; 
        }

        #region RBX
        /// <summary>
        /// The RBX backup returns null rather than an RbxErrorsPDto, so a caller that checks an
        /// error list must first test for null.
        /// </summary>
        public RbxErrorsPDto RbxBackupDatabaseServer(RbxDatabasesPDto input)
        {
            return null;
        }
        #endregion
        #region Disposing object
        /// <summary>
        /// Nothing is held to release, so Dispose can run any number of times with the same effect.
        /// </summary>
        public void Dispose()
        {
        }
        #endregion
    }
}
