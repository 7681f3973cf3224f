namespace BRARENEX.Provisioning.Endpoints.DatabasesService {
    using BRARENEX.Common.Provisioning.Dtos;
    using BRARENEX.Common.Provisioning.Dtos.Databases;
    using BRARENEX.Common.Provisioning.Dtos.Rbx;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class DatabasesServiceClient : System.ServiceModel.ClientBase<BRARENEX.Provisioning.Endpoints.DatabasesService.IDatabasesService>, BRARENEX.Provisioning.Endpoints.DatabasesService.IDatabasesService {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DatabasesServiceClient() : 
                base() {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DatabasesServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DatabasesServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DatabasesServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DatabasesServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Databases.ConnectivityPDto CheckConnectivity(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager) {
            return base.Channel.CheckConnectivity(databaseManager);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Databases.ConnectivityPDto> CheckConnectivityAsync(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager) {
            return base.Channel.CheckConnectivityAsync(databaseManager);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateDatabase(BRARENEX.Common.Provisioning.Dtos.Databases.CreateDatabasePDto createDatabase1) {
            return base.Channel.CreateDatabase(createDatabase1);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateDatabaseAsync(BRARENEX.Common.Provisioning.Dtos.Databases.CreateDatabasePDto createDatabase) {
            return base.Channel.CreateDatabaseAsync(createDatabase);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteDatabase(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager) {
            return base.Channel.DeleteDatabase(databaseManager);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteDatabaseAsync(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager) {
            return base.Channel.DeleteDatabaseAsync(databaseManager);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateLogin(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager) {
            return base.Channel.CreateLogin(databaseManager);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateLoginAsync(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager) {
            return base.Channel.CreateLoginAsync(databaseManager);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteLogin(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager) {
            return base.Channel.DeleteLogin(databaseManager);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteLoginAsync(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager) {
            return base.Channel.DeleteLoginAsync(databaseManager);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AddLoginToDatabase(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager) {
            return base.Channel.AddLoginToDatabase(databaseManager);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddLoginToDatabaseAsync(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager) {
            return base.Channel.AddLoginToDatabaseAsync(databaseManager);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveLoginFromDatabase(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager) {
            return base.Channel.RemoveLoginFromDatabase(databaseManager);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveLoginFromDatabaseAsync(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager) {
            return base.Channel.RemoveLoginFromDatabaseAsync(databaseManager);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseLoginsPDto GetDatabaseLogins(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager) {
            return base.Channel.GetDatabaseLogins(databaseManager);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseLoginsPDto> GetDatabaseLoginsAsync(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager) {
            return base.Channel.GetDatabaseLoginsAsync(databaseManager);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Databases.DatabasesPDto GetDatabases(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager) {
            return base.Channel.GetDatabases(databaseManager);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Databases.DatabasesPDto> GetDatabasesAsync(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager) {
            return base.Channel.GetDatabasesAsync(databaseManager);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto ChangeUserPassword(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager) {
            return base.Channel.ChangeUserPassword(databaseManager);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> ChangeUserPasswordAsync(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager) {
            return base.Channel.ChangeUserPasswordAsync(databaseManager);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Databases.UsersPDto GetUserList(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager) {
            return base.Channel.GetUserList(databaseManager);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Databases.UsersPDto> GetUserListAsync(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager) {
            return base.Channel.GetUserListAsync(databaseManager);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DatabaseExists(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager) {
            return base.Channel.DatabaseExists(databaseManager);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DatabaseExistsAsync(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager) {
            return base.Channel.DatabaseExistsAsync(databaseManager);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto LoginExists(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager) {
            return base.Channel.LoginExists(databaseManager);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> LoginExistsAsync(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager) {
            return base.Channel.LoginExistsAsync(databaseManager);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto BackupDatabase(BRARENEX.Common.Provisioning.Dtos.Databases.BackupDatabasePDto databaseManager) {
            return base.Channel.BackupDatabase(databaseManager);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> BackupDatabaseAsync(BRARENEX.Common.Provisioning.Dtos.Databases.BackupDatabasePDto databaseManager) {
            return base.Channel.BackupDatabaseAsync(databaseManager);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RestoreDatabase(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager) {
            return base.Channel.RestoreDatabase(databaseManager);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RestoreDatabaseAsync(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager) {
            return base.Channel.RestoreDatabaseAsync(databaseManager);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseSizePDto GetDatabaseSize(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager) {
            return base.Channel.GetDatabaseSize(databaseManager);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseSizePDto> GetDatabaseSizeAsync(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager) {
            return base.Channel.GetDatabaseSizeAsync(databaseManager);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseRootPath GetRootPath(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager) {
            return base.Channel.GetRootPath(databaseManager);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseRootPath> GetRootPathAsync(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager) {
            return base.Channel.GetRootPathAsync(databaseManager);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto ShrinkDatabase(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager) {
            return base.Channel.ShrinkDatabase(databaseManager);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> ShrinkDatabaseAsync(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager) {
            return base.Channel.ShrinkDatabaseAsync(databaseManager);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto MoveDatabase(BRARENEX.Common.Provisioning.Dtos.Databases.MoveDatabase databaseManager) {
            return base.Channel.MoveDatabase(databaseManager);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> MoveDatabaseAsync(BRARENEX.Common.Provisioning.Dtos.Databases.MoveDatabase databaseManager) {
            return base.Channel.MoveDatabaseAsync(databaseManager);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateDatabaseSize(BRARENEX.Common.Provisioning.Dtos.Databases.CreateDatabasePDto databaseManager) {
            return base.Channel.UpdateDatabaseSize(databaseManager);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateDatabaseSizeAsync(BRARENEX.Common.Provisioning.Dtos.Databases.CreateDatabasePDto databaseManager) {
            return base.Channel.UpdateDatabaseSizeAsync(databaseManager);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AssignUsersToDatabase(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager) {
            return base.Channel.AssignUsersToDatabase(databaseManager);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AssignUsersToDatabaseAsync(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager) {
            return base.Channel.AssignUsersToDatabaseAsync(databaseManager);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto AssignDatabasestoUser(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager) {
            return base.Channel.AssignDatabasestoUser(databaseManager);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AssignDatabasestoUserAsync(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager) {
            return base.Channel.AssignDatabasestoUserAsync(databaseManager);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto RbxBackupDatabaseServer(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDatabasesPDto input) {
            return base.Channel.RbxBackupDatabaseServer(input);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto> RbxBackupDatabaseServerAsync(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDatabasesPDto input) {
            return base.Channel.RbxBackupDatabaseServerAsync(input);
        }
    }
}
