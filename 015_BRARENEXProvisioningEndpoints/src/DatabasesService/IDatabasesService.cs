namespace BRARENEX.Provisioning.Endpoints.DatabasesService {
    using System;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using BRARENEX.Provisioning.Endpoints.DatabasesService;
    using BRARENEX.Common.Provisioning.Dtos;
    using BRARENEX.Common.Provisioning.Dtos.Databases;
    using BRARENEX.Common.Provisioning.Dtos.Rbx;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="DatabasesService.IDatabasesService")]
    public interface IDatabasesService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDatabasesService/CheckConnectivity", ReplyAction="http://tempuri.org/IDatabasesService/CheckConnectivityResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.MoveDatabase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.CreateDatabasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.BackupDatabasePDto))]
        BRARENEX.Common.Provisioning.Dtos.Databases.ConnectivityPDto CheckConnectivity(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDatabasesService/CheckConnectivity", ReplyAction="http://tempuri.org/IDatabasesService/CheckConnectivityResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Databases.ConnectivityPDto> CheckConnectivityAsync(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDatabasesService/CreateDatabase", ReplyAction="http://tempuri.org/IDatabasesService/CreateDatabaseResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabasesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.UsersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseLoginsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.ConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseSizePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.CreateDatabasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.BackupDatabasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.MoveDatabase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseRootPath))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDatabasesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateDatabase([System.ServiceModel.MessageParameterAttribute(Name="createDatabase")] BRARENEX.Common.Provisioning.Dtos.Databases.CreateDatabasePDto createDatabase1);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDatabasesService/CreateDatabase", ReplyAction="http://tempuri.org/IDatabasesService/CreateDatabaseResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateDatabaseAsync(BRARENEX.Common.Provisioning.Dtos.Databases.CreateDatabasePDto createDatabase);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDatabasesService/DeleteDatabase", ReplyAction="http://tempuri.org/IDatabasesService/DeleteDatabaseResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabasesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.UsersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseLoginsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.ConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseSizePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.CreateDatabasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.BackupDatabasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.MoveDatabase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseRootPath))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDatabasesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteDatabase(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDatabasesService/DeleteDatabase", ReplyAction="http://tempuri.org/IDatabasesService/DeleteDatabaseResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteDatabaseAsync(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDatabasesService/CreateLogin", ReplyAction="http://tempuri.org/IDatabasesService/CreateLoginResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseLoginsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabasesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.ConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.MoveDatabase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.BackupDatabasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseRootPath))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDatabasesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.UsersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseSizePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.CreateDatabasePDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateLogin(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDatabasesService/CreateLogin", ReplyAction="http://tempuri.org/IDatabasesService/CreateLoginResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateLoginAsync(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDatabasesService/DeleteLogin", ReplyAction="http://tempuri.org/IDatabasesService/DeleteLoginResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabasesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.UsersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseLoginsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.ConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseSizePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.CreateDatabasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseRootPath))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDatabasesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.MoveDatabase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.BackupDatabasePDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteLogin(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDatabasesService/DeleteLogin", ReplyAction="http://tempuri.org/IDatabasesService/DeleteLoginResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteLoginAsync(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDatabasesService/AddLoginToDatabase", ReplyAction="http://tempuri.org/IDatabasesService/AddLoginToDatabaseResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.MoveDatabase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabasesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseLoginsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.ConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseSizePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.CreateDatabasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.BackupDatabasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseRootPath))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDatabasesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.UsersPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AddLoginToDatabase(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDatabasesService/AddLoginToDatabase", ReplyAction="http://tempuri.org/IDatabasesService/AddLoginToDatabaseResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AddLoginToDatabaseAsync(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDatabasesService/RemoveLoginFromDatabase", ReplyAction="http://tempuri.org/IDatabasesService/RemoveLoginFromDatabaseResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabasesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseLoginsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.ConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseSizePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.CreateDatabasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.BackupDatabasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.MoveDatabase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseRootPath))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDatabasesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.UsersPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveLoginFromDatabase(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDatabasesService/RemoveLoginFromDatabase", ReplyAction="http://tempuri.org/IDatabasesService/RemoveLoginFromDatabaseResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveLoginFromDatabaseAsync(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDatabasesService/GetDatabaseLogins", ReplyAction="http://tempuri.org/IDatabasesService/GetDatabaseLoginsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.MoveDatabase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.BackupDatabasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.CreateDatabasePDto))]
        BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseLoginsPDto GetDatabaseLogins(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDatabasesService/GetDatabaseLogins", ReplyAction="http://tempuri.org/IDatabasesService/GetDatabaseLoginsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseLoginsPDto> GetDatabaseLoginsAsync(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDatabasesService/GetDatabases", ReplyAction="http://tempuri.org/IDatabasesService/GetDatabasesResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.BackupDatabasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.MoveDatabase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.CreateDatabasePDto))]
        BRARENEX.Common.Provisioning.Dtos.Databases.DatabasesPDto GetDatabases(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDatabasesService/GetDatabases", ReplyAction="http://tempuri.org/IDatabasesService/GetDatabasesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Databases.DatabasesPDto> GetDatabasesAsync(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDatabasesService/ChangeUserPassword", ReplyAction="http://tempuri.org/IDatabasesService/ChangeUserPasswordResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.MoveDatabase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseLoginsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.ConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseSizePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.CreateDatabasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.BackupDatabasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabasesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDatabasesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.UsersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseRootPath))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto ChangeUserPassword(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDatabasesService/ChangeUserPassword", ReplyAction="http://tempuri.org/IDatabasesService/ChangeUserPasswordResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> ChangeUserPasswordAsync(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDatabasesService/GetUserList", ReplyAction="http://tempuri.org/IDatabasesService/GetUserListResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.BackupDatabasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.MoveDatabase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.CreateDatabasePDto))]
        BRARENEX.Common.Provisioning.Dtos.Databases.UsersPDto GetUserList(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDatabasesService/GetUserList", ReplyAction="http://tempuri.org/IDatabasesService/GetUserListResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Databases.UsersPDto> GetUserListAsync(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDatabasesService/DatabaseExists", ReplyAction="http://tempuri.org/IDatabasesService/DatabaseExistsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.BackupDatabasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.CreateDatabasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabasesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.UsersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseLoginsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.ConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.MoveDatabase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseSizePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseRootPath))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDatabasesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DatabaseExists(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDatabasesService/DatabaseExists", ReplyAction="http://tempuri.org/IDatabasesService/DatabaseExistsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DatabaseExistsAsync(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDatabasesService/LoginExists", ReplyAction="http://tempuri.org/IDatabasesService/LoginExistsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseLoginsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.ConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.MoveDatabase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabasesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.BackupDatabasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseSizePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseRootPath))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDatabasesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.UsersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.CreateDatabasePDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto LoginExists(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDatabasesService/LoginExists", ReplyAction="http://tempuri.org/IDatabasesService/LoginExistsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> LoginExistsAsync(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDatabasesService/BackupDatabase", ReplyAction="http://tempuri.org/IDatabasesService/BackupDatabaseResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabasesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseLoginsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.ConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.CreateDatabasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.MoveDatabase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.BackupDatabasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseSizePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.UsersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseRootPath))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDatabasesPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto BackupDatabase(BRARENEX.Common.Provisioning.Dtos.Databases.BackupDatabasePDto databaseManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDatabasesService/BackupDatabase", ReplyAction="http://tempuri.org/IDatabasesService/BackupDatabaseResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> BackupDatabaseAsync(BRARENEX.Common.Provisioning.Dtos.Databases.BackupDatabasePDto databaseManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDatabasesService/RestoreDatabase", ReplyAction="http://tempuri.org/IDatabasesService/RestoreDatabaseResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.BackupDatabasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.MoveDatabase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.CreateDatabasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.ConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseSizePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.UsersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseRootPath))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabasesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseLoginsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDatabasesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RestoreDatabase(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDatabasesService/RestoreDatabase", ReplyAction="http://tempuri.org/IDatabasesService/RestoreDatabaseResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RestoreDatabaseAsync(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDatabasesService/GetDatabaseSize", ReplyAction="http://tempuri.org/IDatabasesService/GetDatabaseSizeResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.CreateDatabasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.BackupDatabasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.MoveDatabase))]
        BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseSizePDto GetDatabaseSize(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDatabasesService/GetDatabaseSize", ReplyAction="http://tempuri.org/IDatabasesService/GetDatabaseSizeResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseSizePDto> GetDatabaseSizeAsync(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDatabasesService/GetRootPath", ReplyAction="http://tempuri.org/IDatabasesService/GetRootPathResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.CreateDatabasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.BackupDatabasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.MoveDatabase))]
        BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseRootPath GetRootPath(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDatabasesService/GetRootPath", ReplyAction="http://tempuri.org/IDatabasesService/GetRootPathResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseRootPath> GetRootPathAsync(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDatabasesService/ShrinkDatabase", ReplyAction="http://tempuri.org/IDatabasesService/ShrinkDatabaseResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabasesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.UsersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseLoginsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.ConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseSizePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.CreateDatabasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.BackupDatabasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.MoveDatabase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseRootPath))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDatabasesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto ShrinkDatabase(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDatabasesService/ShrinkDatabase", ReplyAction="http://tempuri.org/IDatabasesService/ShrinkDatabaseResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> ShrinkDatabaseAsync(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDatabasesService/MoveDatabase", ReplyAction="http://tempuri.org/IDatabasesService/MoveDatabaseResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabasesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseLoginsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDatabasesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.ConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.MoveDatabase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseSizePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseRootPath))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.CreateDatabasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.UsersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.BackupDatabasePDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto MoveDatabase(BRARENEX.Common.Provisioning.Dtos.Databases.MoveDatabase databaseManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDatabasesService/MoveDatabase", ReplyAction="http://tempuri.org/IDatabasesService/MoveDatabaseResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> MoveDatabaseAsync(BRARENEX.Common.Provisioning.Dtos.Databases.MoveDatabase databaseManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDatabasesService/UpdateDatabaseSize", ReplyAction="http://tempuri.org/IDatabasesService/UpdateDatabaseSizeResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabasesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.UsersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseLoginsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.CreateDatabasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.ConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.MoveDatabase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.BackupDatabasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseSizePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDatabasesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseRootPath))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateDatabaseSize(BRARENEX.Common.Provisioning.Dtos.Databases.CreateDatabasePDto databaseManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDatabasesService/UpdateDatabaseSize", ReplyAction="http://tempuri.org/IDatabasesService/UpdateDatabaseSizeResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateDatabaseSizeAsync(BRARENEX.Common.Provisioning.Dtos.Databases.CreateDatabasePDto databaseManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDatabasesService/AssignUsersToDatabase", ReplyAction="http://tempuri.org/IDatabasesService/AssignUsersToDatabaseResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabasesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseLoginsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.CreateDatabasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.UsersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.BackupDatabasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.ConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.MoveDatabase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseSizePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseRootPath))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDatabasesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AssignUsersToDatabase(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDatabasesService/AssignUsersToDatabase", ReplyAction="http://tempuri.org/IDatabasesService/AssignUsersToDatabaseResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AssignUsersToDatabaseAsync(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDatabasesService/AssignDatabasestoUser", ReplyAction="http://tempuri.org/IDatabasesService/AssignDatabasestoUserResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseRootPath))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseSizePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDatabasesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseLoginsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.ConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.UsersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabasesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.BackupDatabasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.CreateDatabasePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.MoveDatabase))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto AssignDatabasestoUser(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDatabasesService/AssignDatabasestoUser", ReplyAction="http://tempuri.org/IDatabasesService/AssignDatabasestoUserResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> AssignDatabasestoUserAsync(BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto databaseManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDatabasesService/RbxBackupDatabaseServer", ReplyAction="http://tempuri.org/IDatabasesService/RbxBackupDatabaseServerResponse")]
        BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto RbxBackupDatabaseServer(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDatabasesPDto input);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDatabasesService/RbxBackupDatabaseServer", ReplyAction="http://tempuri.org/IDatabasesService/RbxBackupDatabaseServerResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto> RbxBackupDatabaseServerAsync(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDatabasesPDto input);
    }
}
