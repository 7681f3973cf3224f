namespace BRARENEX.Provisioning.Endpoints.FtpServerService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="FtpServerService.IFtpServerService")]
    public interface IFtpServerService {

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFtpServerService/CreateFtpSite", ReplyAction="http://tempuri.org/IFtpServerService/CreateFtpSiteResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateFtpSite(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpSitePDto ftpManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFtpServerService/CreateFtpSite", ReplyAction="http://tempuri.org/IFtpServerService/CreateFtpSiteResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateFtpSiteAsync(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpSitePDto ftpManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFtpServerService/DeleteFtpSite", ReplyAction="http://tempuri.org/IFtpServerService/DeleteFtpSiteResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteFtpSite(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpSitePDto ftpManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFtpServerService/DeleteFtpSite", ReplyAction="http://tempuri.org/IFtpServerService/DeleteFtpSiteResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteFtpSiteAsync(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpSitePDto ftpManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFtpServerService/FtpSiteExists", ReplyAction="http://tempuri.org/IFtpServerService/FtpSiteExistsResponse")]
        BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpResultPDto FtpSiteExists(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpSitePDto ftpManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFtpServerService/FtpSiteExists", ReplyAction="http://tempuri.org/IFtpServerService/FtpSiteExistsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpResultPDto> FtpSiteExistsAsync(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpSitePDto ftpManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFtpServerService/GetFtpInfo", ReplyAction="http://tempuri.org/IFtpServerService/GetFtpInfoResponse")]
        BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpSitePDto GetFtpInfo(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpSitePDto ftpManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFtpServerService/GetFtpInfo", ReplyAction="http://tempuri.org/IFtpServerService/GetFtpInfoResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpSitePDto> GetFtpInfoAsync(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpSitePDto ftpManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFtpServerService/UpdateFtpInfo", ReplyAction="http://tempuri.org/IFtpServerService/UpdateFtpInfoResponse")]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateFtpInfo(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpSitePDto ftpManager);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFtpServerService/UpdateFtpInfo", ReplyAction="http://tempuri.org/IFtpServerService/UpdateFtpInfoResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateFtpInfoAsync(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpSitePDto ftpManager);
                
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFtpServerService/GetFtpSiteList", ReplyAction="http://tempuri.org/IFtpServerService/GetFtpSiteListResponse")]
        BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpSitesPDto GetFtpSiteList(string ftpServerType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFtpServerService/GetFtpSiteList", ReplyAction="http://tempuri.org/IFtpServerService/GetFtpSiteListResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpSitesPDto> GetFtpSiteListAsync(string ftpServerType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFtpServerService/GetFtpVersion", ReplyAction="http://tempuri.org/IFtpServerService/GetFtpVersionResponse")]
        BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpResultPDto GetFtpVersion(string ftpServerType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFtpServerService/GetFtpVersion", ReplyAction="http://tempuri.org/IFtpServerService/GetFtpVersionResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpResultPDto> GetFtpVersionAsync(string ftpServerType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFtpServerService/CreateFtpUser", ReplyAction="http://tempuri.org/IFtpServerService/CreateFtpUserResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.FtpServer.FolderSecurityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpSitesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpResultPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpUserPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateFtpUser(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpUserPDto ftpUser);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFtpServerService/CreateFtpUser", ReplyAction="http://tempuri.org/IFtpServerService/CreateFtpUserResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateFtpUserAsync(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpUserPDto ftpUser);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFtpServerService/DeleteFtpUser", ReplyAction="http://tempuri.org/IFtpServerService/DeleteFtpUserResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.FtpServer.FolderSecurityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpSitesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpResultPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpUserPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteFtpUser(string ftpServerType, string userName, string dcName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFtpServerService/DeleteFtpUser", ReplyAction="http://tempuri.org/IFtpServerService/DeleteFtpUserResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteFtpUserAsync(string ftpServerType, string userName, string dcName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFtpServerService/SetFtpPermissions", ReplyAction="http://tempuri.org/IFtpServerService/SetFtpPermissionsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.FtpServer.FolderSecurityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpSitesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpResultPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpUserPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto SetFtpPermissions(BRARENEX.Common.Provisioning.Dtos.FtpServer.FolderSecurityPDto folderSecurity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFtpServerService/SetFtpPermissions", ReplyAction="http://tempuri.org/IFtpServerService/SetFtpPermissionsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> SetFtpPermissionsAsync(BRARENEX.Common.Provisioning.Dtos.FtpServer.FolderSecurityPDto folderSecurity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFtpServerService/CheckFtpUserExistence", ReplyAction="http://tempuri.org/IFtpServerService/CheckFtpUserExistenceResponse")]
        BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpResultPDto CheckFtpUserExistence(string ftpServerType, string userName, string dcName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFtpServerService/CheckFtpUserExistence", ReplyAction="http://tempuri.org/IFtpServerService/CheckFtpUserExistenceResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpResultPDto> CheckFtpUserExistenceAsync(string ftpServerType, string userName, string dcName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFtpServerService/EnableDisableFtpUser", ReplyAction="http://tempuri.org/IFtpServerService/EnableDisableFtpUserResponse")]
        BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpResultPDto EnableDisableFtpUser(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpUserPDto ftpUser);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFtpServerService/EnableDisableFtpUser", ReplyAction="http://tempuri.org/IFtpServerService/EnableDisableFtpUserResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpResultPDto> EnableDisableFtpUserAsync(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpUserPDto ftpUser);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFtpServerService/ChangeFtpUserPassword", ReplyAction="http://tempuri.org/IFtpServerService/ChangeFtpUserPasswordResponse")]
        BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpResultPDto ChangeFtpUserPassword(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpUserPDto ftpUser);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFtpServerService/ChangeFtpUserPassword", ReplyAction="http://tempuri.org/IFtpServerService/ChangeFtpUserPasswordResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpResultPDto> ChangeFtpUserPasswordAsync(BRARENEX.Common.Provisioning.Dtos.FtpServer.FtpUserPDto ftpUser);
    }
}
