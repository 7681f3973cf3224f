namespace BRARENEX.Provisioning.Endpoints.IOService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="IOService.IIOService")]
    public interface IIOService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/RenameFile", ReplyAction="http://tempuri.org/IIOService/RenameFileResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.UncConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FtpConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.XmlFileDataPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxDirectoryInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxRestoreServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.VirtualizationIO.VpsBandwidthUsageReocordsListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupExistencePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AutoSignupFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDnsZonesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerBandwidthSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileContentInputPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxXmlPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.TempPathPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AvaiableDriveLetterPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxCopyWebspacePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FilesPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RenameFile(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto fileFolderP);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/RenameFile", ReplyAction="http://tempuri.org/IIOService/RenameFileResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RenameFileAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto fileFolderP);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/RenameFolder", ReplyAction="http://tempuri.org/IIOService/RenameFolderResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.UncConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FtpConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxRestoreServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxDirectoryInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupExistencePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxCopyWebspacePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AvaiableDriveLetterPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.TempPathPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FilesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxXmlPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDnsZonesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerBandwidthSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.XmlFileDataPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileContentInputPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AutoSignupFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.VirtualizationIO.VpsBandwidthUsageReocordsListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RenameFolder(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/RenameFolder", ReplyAction="http://tempuri.org/IIOService/RenameFolderResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RenameFolderAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/DeleteFile", ReplyAction="http://tempuri.org/IIOService/DeleteFileResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupExistencePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxRestoreServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.TempPathPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxDirectoryInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.VirtualizationIO.VpsBandwidthUsageReocordsListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.UncConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxXmlPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FtpConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDnsZonesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AutoSignupFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AvaiableDriveLetterPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileContentInputPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.XmlFileDataPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerBandwidthSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxCopyWebspacePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FilesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderDetailsPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteFile(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto fileFolderP);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/DeleteFile", ReplyAction="http://tempuri.org/IIOService/DeleteFileResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteFileAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto fileFolderP);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/DeleteFolder", ReplyAction="http://tempuri.org/IIOService/DeleteFolderResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.XmlFileDataPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.VirtualizationIO.VpsBandwidthUsageReocordsListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDnsZonesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.TempPathPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxCopyWebspacePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AvaiableDriveLetterPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxDirectoryInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.UncConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FtpConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupExistencePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxRestoreServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerBandwidthSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AutoSignupFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileContentInputPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxXmlPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FilesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteFolder(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/DeleteFolder", ReplyAction="http://tempuri.org/IIOService/DeleteFolderResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteFolderAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/ZipFiles", ReplyAction="http://tempuri.org/IIOService/ZipFilesResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerBandwidthSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileContentInputPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupExistencePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxRestoreServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.UncConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxDirectoryInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AvaiableDriveLetterPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.TempPathPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.VirtualizationIO.VpsBandwidthUsageReocordsListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AutoSignupFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FtpConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxXmlPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.XmlFileDataPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDnsZonesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxCopyWebspacePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FilesPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto ZipFiles(BRARENEX.Common.Provisioning.Dtos.IO.FilesZipPDto fileZipPdto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/ZipFiles", ReplyAction="http://tempuri.org/IIOService/ZipFilesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> ZipFilesAsync(BRARENEX.Common.Provisioning.Dtos.IO.FilesZipPDto fileZipPdto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/UnzipFile", ReplyAction="http://tempuri.org/IIOService/UnzipFileResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AvaiableDriveLetterPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.TempPathPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FilesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxCopyWebspacePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FtpConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.UncConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.XmlFileDataPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxXmlPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxDirectoryInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxRestoreServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupExistencePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AutoSignupFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDnsZonesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.VirtualizationIO.VpsBandwidthUsageReocordsListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerBandwidthSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileContentInputPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UnzipFile(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/UnzipFile", ReplyAction="http://tempuri.org/IIOService/UnzipFileResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UnzipFileAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/GetFileContent", ReplyAction="http://tempuri.org/IIOService/GetFileContentResponse")]
        BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto GetFileContent(BRARENEX.Common.Provisioning.Dtos.IO.FileContentInputPDto folderPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/GetFileContent", ReplyAction="http://tempuri.org/IIOService/GetFileContentResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto> GetFileContentAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileContentInputPDto folderPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/SendFileToServer", ReplyAction="http://tempuri.org/IIOService/SendFileToServerResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerBandwidthSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxXmlPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.XmlFileDataPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FtpConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxRestoreServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.UncConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AutoSignupFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileContentInputPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.VirtualizationIO.VpsBandwidthUsageReocordsListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDnsZonesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxCopyWebspacePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AvaiableDriveLetterPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FilesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupExistencePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxDirectoryInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.TempPathPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupFoldersPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto SendFileToServer(BRARENEX.Common.Provisioning.Dtos.IO.FileTransferPDto folderPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/SendFileToServer", ReplyAction="http://tempuri.org/IIOService/SendFileToServerResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> SendFileToServerAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileTransferPDto folderPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/CreateFile", ReplyAction="http://tempuri.org/IIOService/CreateFileResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerBandwidthSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxXmlPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.XmlFileDataPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FtpConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxRestoreServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.UncConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.VirtualizationIO.VpsBandwidthUsageReocordsListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AutoSignupFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDnsZonesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupExistencePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FilesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileContentInputPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxDirectoryInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.TempPathPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxCopyWebspacePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AvaiableDriveLetterPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateFile(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto fileFolderP);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/CreateFile", ReplyAction="http://tempuri.org/IIOService/CreateFileResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateFileAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto fileFolderP);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/GetSubFoldersStructure", ReplyAction="http://tempuri.org/IIOService/GetSubFoldersStructureResponse")]
        BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto GetSubFoldersStructure(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/GetSubFoldersStructure", ReplyAction="http://tempuri.org/IIOService/GetSubFoldersStructureResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto> GetSubFoldersStructureAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/GetRootFolders", ReplyAction="http://tempuri.org/IIOService/GetRootFoldersResponse")]
        BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto GetRootFolders(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderSearchPDto fileFolderPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/GetRootFolders", ReplyAction="http://tempuri.org/IIOService/GetRootFoldersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto> GetRootFoldersAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderSearchPDto fileFolderPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/GetFolderSize", ReplyAction="http://tempuri.org/IIOService/GetFolderSizeResponse")]
        BRARENEX.Common.Provisioning.Dtos.IO.FileFolderDetailsPDto GetFolderSize(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto fileFolderPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/GetFolderSize", ReplyAction="http://tempuri.org/IIOService/GetFolderSizeResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.FileFolderDetailsPDto> GetFolderSizeAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto fileFolderPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/GetFileSize", ReplyAction="http://tempuri.org/IIOService/GetFileSizeResponse")]
        BRARENEX.Common.Provisioning.Dtos.IO.FileFolderDetailsPDto GetFileSize(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto fileFolderPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/GetFileSize", ReplyAction="http://tempuri.org/IIOService/GetFileSizeResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.FileFolderDetailsPDto> GetFileSizeAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto fileFolderPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/CheckExistance", ReplyAction="http://tempuri.org/IIOService/CheckExistanceResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileContentInputPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FilesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerBandwidthSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDnsZonesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxRestoreServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupExistencePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxDirectoryInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxXmlPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FtpConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.UncConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxCopyWebspacePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AutoSignupFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.TempPathPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AvaiableDriveLetterPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.XmlFileDataPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.VirtualizationIO.VpsBandwidthUsageReocordsListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CheckExistance(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto fileFolderPDto);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/CheckExistance", ReplyAction="http://tempuri.org/IIOService/CheckExistanceResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CheckExistanceAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto fileFolderPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/CreateFolder", ReplyAction="http://tempuri.org/IIOService/CreateFolderResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerBandwidthSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxXmlPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.XmlFileDataPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FtpConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxRestoreServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.UncConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.VirtualizationIO.VpsBandwidthUsageReocordsListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AutoSignupFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDnsZonesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupExistencePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FilesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileContentInputPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxDirectoryInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.TempPathPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxCopyWebspacePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AvaiableDriveLetterPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateFolder(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/CreateFolder", ReplyAction="http://tempuri.org/IIOService/CreateFolderResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateFolderAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/CopyFile", ReplyAction="http://tempuri.org/IIOService/CopyFileResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxCopyWebspacePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AvaiableDriveLetterPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.TempPathPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FilesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerBandwidthSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileContentInputPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxDirectoryInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDnsZonesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AutoSignupFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.VirtualizationIO.VpsBandwidthUsageReocordsListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.UncConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxRestoreServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupExistencePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.XmlFileDataPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxXmlPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FtpConnectivityPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CopyFile(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto filePDto);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/CopyFile", ReplyAction="http://tempuri.org/IIOService/CopyFileResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CopyFileAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto filePDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/SaveDataToFile", ReplyAction="http://tempuri.org/IIOService/SaveDataToFileResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.UncConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FtpConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxXmlPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupExistencePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxRestoreServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.VirtualizationIO.VpsBandwidthUsageReocordsListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.XmlFileDataPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AutoSignupFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDnsZonesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileContentInputPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AvaiableDriveLetterPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.TempPathPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxDirectoryInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerBandwidthSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FilesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxCopyWebspacePDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto SaveDataToFile(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto filePDto);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/SaveDataToFile", ReplyAction="http://tempuri.org/IIOService/SaveDataToFileResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> SaveDataToFileAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto filePDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/SaveBinaryDataToFile", ReplyAction="http://tempuri.org/IIOService/SaveBinaryDataToFileResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxXmlPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.XmlFileDataPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FtpConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxRestoreServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.UncConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AutoSignupFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.VirtualizationIO.VpsBandwidthUsageReocordsListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDnsZonesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupExistencePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileContentInputPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxDirectoryInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerBandwidthSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FilesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.TempPathPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AvaiableDriveLetterPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxCopyWebspacePDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto SaveBinaryDataToFile(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto filePDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/SaveBinaryDataToFile", ReplyAction="http://tempuri.org/IIOService/SaveBinaryDataToFileResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> SaveBinaryDataToFileAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto filePDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/ParseForUsedBandwidth", ReplyAction="http://tempuri.org/IIOService/ParseForUsedBandwidthResponse")]
        BRARENEX.Common.Provisioning.Dtos.IO.VirtualizationIO.VpsBandwidthUsageReocordsListPDto ParseForUsedBandwidth(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerBandwidthSettingsPDto bandwidthSettingsPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/ParseForUsedBandwidth", ReplyAction="http://tempuri.org/IIOService/ParseForUsedBandwidthResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.VirtualizationIO.VpsBandwidthUsageReocordsListPDto> ParseForUsedBandwidthAsync(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerBandwidthSettingsPDto bandwidthSettingsPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/CheckProvisioningCredentials", ReplyAction="http://tempuri.org/IIOService/CheckProvisioningCredentialsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.UncConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FtpConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxDirectoryInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupExistencePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxRestoreServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.VirtualizationIO.VpsBandwidthUsageReocordsListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.XmlFileDataPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AutoSignupFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDnsZonesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerBandwidthSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileContentInputPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxXmlPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxCopyWebspacePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AvaiableDriveLetterPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.TempPathPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FilesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileInfoPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CheckProvisioningCredentials();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/CheckProvisioningCredentials", ReplyAction="http://tempuri.org/IIOService/CheckProvisioningCredentialsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CheckProvisioningCredentialsAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/CopyFolder", ReplyAction="http://tempuri.org/IIOService/CopyFolderResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.UncConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FtpConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxRestoreServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxDirectoryInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupExistencePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDnsZonesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AutoSignupFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxXmlPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.XmlFileDataPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerBandwidthSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileContentInputPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.VirtualizationIO.VpsBandwidthUsageReocordsListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FilesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.TempPathPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AvaiableDriveLetterPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxCopyWebspacePDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CopyFolder(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/CopyFolder", ReplyAction="http://tempuri.org/IIOService/CopyFolderResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CopyFolderAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/ZipFolder", ReplyAction="http://tempuri.org/IIOService/ZipFolderResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.UncConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FtpConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxRestoreServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxDirectoryInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupExistencePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDnsZonesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AutoSignupFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxXmlPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.XmlFileDataPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerBandwidthSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileContentInputPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.VirtualizationIO.VpsBandwidthUsageReocordsListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FilesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.TempPathPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AvaiableDriveLetterPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxCopyWebspacePDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto ZipFolder(BRARENEX.Common.Provisioning.Dtos.IO.FolderZipPDto fileZipPdto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/ZipFolder", ReplyAction="http://tempuri.org/IIOService/ZipFolderResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> ZipFolderAsync(BRARENEX.Common.Provisioning.Dtos.IO.FolderZipPDto fileZipPdto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/WriteTextToFile", ReplyAction="http://tempuri.org/IIOService/WriteTextToFileResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupExistencePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxRestoreServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.UncConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.TempPathPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxDirectoryInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AutoSignupFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDnsZonesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FtpConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxXmlPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.XmlFileDataPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerBandwidthSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileContentInputPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.VirtualizationIO.VpsBandwidthUsageReocordsListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxCopyWebspacePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AvaiableDriveLetterPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FilesPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto WriteTextToFile(BRARENEX.Common.Provisioning.Dtos.IO.FileWritePDto inputPDto);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/WriteTextToFile", ReplyAction="http://tempuri.org/IIOService/WriteTextToFileResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> WriteTextToFileAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileWritePDto inputPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/GetFolderFiles", ReplyAction="http://tempuri.org/IIOService/GetFolderFilesResponse")]
        BRARENEX.Common.Provisioning.Dtos.IO.FilesPDto GetFolderFiles(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/GetFolderFiles", ReplyAction="http://tempuri.org/IIOService/GetFolderFilesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.FilesPDto> GetFolderFilesAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/GetFileInfo", ReplyAction="http://tempuri.org/IIOService/GetFileInfoResponse")]
        BRARENEX.Common.Provisioning.Dtos.IO.FileInfoPDto GetFileInfo(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/GetFileInfo", ReplyAction="http://tempuri.org/IIOService/GetFileInfoResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.FileInfoPDto> GetFileInfoAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/ZipAndUpload", ReplyAction="http://tempuri.org/IIOService/ZipAndUploadResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxRestoreServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.UncConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FtpConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxDirectoryInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupExistencePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxWebspacePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.VirtualizationIO.VpsBandwidthUsageReocordsListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.XmlFileDataPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AutoSignupFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDnsZonesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerBandwidthSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileContentInputPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxXmlPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxCopyWebspacePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AvaiableDriveLetterPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FilesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.TempPathPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto ZipAndUpload(BRARENEX.Common.Provisioning.Dtos.IO.RbxFtpCredentialsPDto inputPDto);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/ZipAndUpload", ReplyAction="http://tempuri.org/IIOService/ZipAndUploadResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> ZipAndUploadAsync(BRARENEX.Common.Provisioning.Dtos.IO.RbxFtpCredentialsPDto inputPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/WaitForMySqlFileCreation", ReplyAction="http://tempuri.org/IIOService/WaitForMySqlFileCreationResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.UncConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FtpConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxXmlPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxDirectoryInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupExistencePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxRestoreServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.VirtualizationIO.VpsBandwidthUsageReocordsListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.XmlFileDataPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AutoSignupFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDnsZonesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileContentInputPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxCopyWebspacePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AvaiableDriveLetterPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.TempPathPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerBandwidthSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FilesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto WaitForMySqlFileCreation(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto inputPDto);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/WaitForMySqlFileCreation", ReplyAction="http://tempuri.org/IIOService/WaitForMySqlFileCreationResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> WaitForMySqlFileCreationAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto inputPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/RecurseCopyFolder", ReplyAction="http://tempuri.org/IIOService/RecurseCopyFolderResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxRestoreServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.UncConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FtpConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDnsZonesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupExistencePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.VirtualizationIO.VpsBandwidthUsageReocordsListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxXmlPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.XmlFileDataPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AutoSignupFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.TempPathPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerBandwidthSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileContentInputPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxDirectoryInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxCopyWebspacePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AvaiableDriveLetterPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FilesPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RecurseCopyFolder(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto inputPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/RecurseCopyFolder", ReplyAction="http://tempuri.org/IIOService/RecurseCopyFolderResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RecurseCopyFolderAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto inputPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/BackupWebspace", ReplyAction="http://tempuri.org/IIOService/BackupWebspaceResponse")]
        BRARENEX.Common.Provisioning.Dtos.IO.RbxCopyWebspacePDto BackupWebspace(BRARENEX.Common.Provisioning.Dtos.IO.RbxWebspacePDto inputPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/BackupWebspace", ReplyAction="http://tempuri.org/IIOService/BackupWebspaceResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.RbxCopyWebspacePDto> BackupWebspaceAsync(BRARENEX.Common.Provisioning.Dtos.IO.RbxWebspacePDto inputPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/BackupDns", ReplyAction="http://tempuri.org/IIOService/BackupDnsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDnsZonesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupExistencePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxRestoreServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxDirectoryInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.TempPathPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.XmlFileDataPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AutoSignupFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxXmlPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.UncConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FtpConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AvaiableDriveLetterPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerBandwidthSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileContentInputPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxCopyWebspacePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FilesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.VirtualizationIO.VpsBandwidthUsageReocordsListPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto BackupDns(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto inputPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/BackupDns", ReplyAction="http://tempuri.org/IIOService/BackupDnsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> BackupDnsAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto inputPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/GetTempPath", ReplyAction="http://tempuri.org/IIOService/GetTempPathResponse")]
        BRARENEX.Common.Provisioning.Dtos.IO.TempPathPDto GetTempPath();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/GetTempPath", ReplyAction="http://tempuri.org/IIOService/GetTempPathResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.TempPathPDto> GetTempPathAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/CreateBackupFolders", ReplyAction="http://tempuri.org/IIOService/CreateBackupFoldersResponse")]
        BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupFoldersPDto CreateBackupFolders(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupFoldersPDto inputPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/CreateBackupFolders", ReplyAction="http://tempuri.org/IIOService/CreateBackupFoldersResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupFoldersPDto> CreateBackupFoldersAsync(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupFoldersPDto inputPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/GetDirectoryInfo", ReplyAction="http://tempuri.org/IIOService/GetDirectoryInfoResponse")]
        BRARENEX.Common.Provisioning.Dtos.IO.RbxDirectoryInfoPDto GetDirectoryInfo(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto inputPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/GetDirectoryInfo", ReplyAction="http://tempuri.org/IIOService/GetDirectoryInfoResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.RbxDirectoryInfoPDto> GetDirectoryInfoAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto inputPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/CopyDnsFile", ReplyAction="http://tempuri.org/IIOService/CopyDnsFileResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.TempPathPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxCopyWebspacePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AvaiableDriveLetterPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxRestoreServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.UncConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxDirectoryInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupExistencePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FilesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerBandwidthSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileContentInputPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FtpConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.VirtualizationIO.VpsBandwidthUsageReocordsListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDnsZonesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxXmlPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.XmlFileDataPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AutoSignupFolderPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CopyDnsFile(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto inputPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/CopyDnsFile", ReplyAction="http://tempuri.org/IIOService/CopyDnsFileResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CopyDnsFileAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto inputPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/CheckRbxBackupExistance", ReplyAction="http://tempuri.org/IIOService/CheckRbxBackupExistanceResponse")]
        BRARENEX.Common.Provisioning.Dtos.IO.RbxRestoreServerPDto CheckRbxBackupExistance(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupExistencePDto input);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/CheckRbxBackupExistance", ReplyAction="http://tempuri.org/IIOService/CheckRbxBackupExistanceResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.RbxRestoreServerPDto> CheckRbxBackupExistanceAsync(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupExistencePDto input);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/CheckUncConnectivity", ReplyAction="http://tempuri.org/IIOService/CheckUncConnectivityResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AvaiableDriveLetterPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxCopyWebspacePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.TempPathPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupExistencePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxDirectoryInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerBandwidthSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileContentInputPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FilesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.VirtualizationIO.VpsBandwidthUsageReocordsListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FtpConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.XmlFileDataPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxXmlPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDnsZonesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AutoSignupFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxRestoreServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.UncConnectivityPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CheckUncConnectivity(BRARENEX.Common.Provisioning.Dtos.IO.UncConnectivityPDto input);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/CheckUncConnectivity", ReplyAction="http://tempuri.org/IIOService/CheckUncConnectivityResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CheckUncConnectivityAsync(BRARENEX.Common.Provisioning.Dtos.IO.UncConnectivityPDto input);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/CheckFtpConnectivity", ReplyAction="http://tempuri.org/IIOService/CheckFtpConnectivityResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileContentInputPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerBandwidthSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxCopyWebspacePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.VirtualizationIO.VpsBandwidthUsageReocordsListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDnsZonesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxRestoreServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupExistencePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxDirectoryInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.UncConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.XmlFileDataPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxXmlPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FtpConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FilesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AutoSignupFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.TempPathPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AvaiableDriveLetterPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto CheckFtpConnectivity(BRARENEX.Common.Provisioning.Dtos.IO.FtpConnectivityPDto input);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/CheckFtpConnectivity", ReplyAction="http://tempuri.org/IIOService/CheckFtpConnectivityResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CheckFtpConnectivityAsync(BRARENEX.Common.Provisioning.Dtos.IO.FtpConnectivityPDto input);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/PurgeBackups", ReplyAction="http://tempuri.org/IIOService/PurgeBackupsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FtpConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxXmlPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.XmlFileDataPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxDirectoryInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupExistencePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.UncConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.VirtualizationIO.VpsBandwidthUsageReocordsListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AutoSignupFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDnsZonesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerBandwidthSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileContentInputPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxRestoreServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AvaiableDriveLetterPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.TempPathPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxCopyWebspacePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FilesPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto PurgeBackups(BRARENEX.Common.Provisioning.Dtos.IO.PurgeBackupPDto input);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/PurgeBackups", ReplyAction="http://tempuri.org/IIOService/PurgeBackupsResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> PurgeBackupsAsync(BRARENEX.Common.Provisioning.Dtos.IO.PurgeBackupPDto input);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/GetOldWebspacePath", ReplyAction="http://tempuri.org/IIOService/GetOldWebspacePathResponse")]
        BRARENEX.Common.Provisioning.Dtos.IO.TempPathPDto GetOldWebspacePath(string webserverBackupFilePath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/GetOldWebspacePath", ReplyAction="http://tempuri.org/IIOService/GetOldWebspacePathResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.TempPathPDto> GetOldWebspacePathAsync(string webserverBackupFilePath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/GetRbxXmlData", ReplyAction="http://tempuri.org/IIOService/GetRbxXmlDataResponse")]
        BRARENEX.Common.Provisioning.Dtos.IO.RbxXmlPDto GetRbxXmlData(string serverBackupPath, string backupType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/GetRbxXmlData", ReplyAction="http://tempuri.org/IIOService/GetRbxXmlDataResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.RbxXmlPDto> GetRbxXmlDataAsync(string serverBackupPath, string backupType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/RemoveWebspaceExtraFiles", ReplyAction="http://tempuri.org/IIOService/RemoveWebspaceExtraFilesResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxCopyWebspacePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FtpConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxXmlPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.UncConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupExistencePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxRestoreServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.XmlFileDataPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.VirtualizationIO.VpsBandwidthUsageReocordsListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AutoSignupFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDnsZonesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxDirectoryInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileContentInputPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerBandwidthSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.TempPathPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AvaiableDriveLetterPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FilesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileInfoPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveWebspaceExtraFiles(BRARENEX.Common.Provisioning.Dtos.IO.RbxWebspacePDto inputPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/RemoveWebspaceExtraFiles", ReplyAction="http://tempuri.org/IIOService/RemoveWebspaceExtraFilesResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveWebspaceExtraFilesAsync(BRARENEX.Common.Provisioning.Dtos.IO.RbxWebspacePDto inputPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/FindNextAvailableDriveLetter", ReplyAction="http://tempuri.org/IIOService/FindNextAvailableDriveLetterResponse")]
        BRARENEX.Common.Provisioning.Dtos.IO.AvaiableDriveLetterPDto FindNextAvailableDriveLetter();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/FindNextAvailableDriveLetter", ReplyAction="http://tempuri.org/IIOService/FindNextAvailableDriveLetterResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.AvaiableDriveLetterPDto> FindNextAvailableDriveLetterAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/RbxBackupDnsServer", ReplyAction="http://tempuri.org/IIOService/RbxBackupDnsServerResponse")]
        BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto RbxBackupDnsServer(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDnsZonesPDto input);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/RbxBackupDnsServer", ReplyAction="http://tempuri.org/IIOService/RbxBackupDnsServerResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto> RbxBackupDnsServerAsync(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDnsZonesPDto input);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/ReadXmlFile", ReplyAction="http://tempuri.org/IIOService/ReadXmlFileResponse")]
        BRARENEX.Common.Provisioning.Dtos.IO.XmlFileDataPDto ReadXmlFile(string fiePath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/ReadXmlFile", ReplyAction="http://tempuri.org/IIOService/ReadXmlFileResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.XmlFileDataPDto> ReadXmlFileAsync(string fiePath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/UpdateAutoSignupFolder", ReplyAction="http://tempuri.org/IIOService/UpdateAutoSignupFolderResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.UncConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FtpConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxRestoreServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxDirectoryInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupExistencePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDnsZonesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AutoSignupFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxXmlPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.XmlFileDataPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerBandwidthSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileContentInputPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.VirtualizationIO.VpsBandwidthUsageReocordsListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FilesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.TempPathPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxCopyWebspacePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AvaiableDriveLetterPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateAutoSignupFolder(BRARENEX.Common.Provisioning.Dtos.IO.AutoSignupFolderPDto input);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/UpdateAutoSignupFolder", ReplyAction="http://tempuri.org/IIOService/UpdateAutoSignupFolderResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateAutoSignupFolderAsync(BRARENEX.Common.Provisioning.Dtos.IO.AutoSignupFolderPDto input);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/MoveFolderContent", ReplyAction="http://tempuri.org/IIOService/MoveFolderContentResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.UncConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FtpConnectivityPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxRestoreServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxDirectoryInfoPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupExistencePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDnsZonesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AutoSignupFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxXmlPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.XmlFileDataPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerBandwidthSettingsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileContentInputPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.VirtualizationIO.VpsBandwidthUsageReocordsListPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.RbxCopyWebspacePDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.AvaiableDriveLetterPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.TempPathPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderDetailsPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FilesPDto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BRARENEX.Common.Provisioning.Dtos.IO.FileInfoPDto))]
        BRARENEX.Common.Provisioning.Dtos.StatusPDto MoveFolderContent(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIOService/MoveFolderContent", ReplyAction="http://tempuri.org/IIOService/MoveFolderContentResponse")]
        System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> MoveFolderContentAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto);
    }
}
