namespace BRARENEX.Provisioning.Endpoints.IOService
{
    using System.Threading.Tasks;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Runtime.CompilerServices;
    using BRARENEX.Common.Provisioning.Dtos.IO;
    using BRARENEX.Common.Provisioning.Dtos;
    using BRARENEX.Common.Provisioning.Dtos.VirtualizationServer;
    using BRARENEX.Common.Provisioning.Dtos.Rbx;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class IOServiceClient : System.ServiceModel.ClientBase<IIOService>, IIOService
    {
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IOServiceClient()
        {
                    }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IOServiceClient(string endpointConfigurationName)
        {
                    }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IOServiceClient(string endpointConfigurationName, string remoteAddress)
        {
                    }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IOServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress)
        {
                    }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IOServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress)
        {
                    }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RenameFile(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto fileFolderP)
        {
            return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RenameFileAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto fileFolderP)
        {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RenameFolder(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto)
        {
            return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RenameFolderAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto)
        {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteFile(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto fileFolderP)
        {
            return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteFileAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto fileFolderP)
        {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteFolder(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto)
        {
            return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteFolderAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto)
        {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto ZipFiles(BRARENEX.Common.Provisioning.Dtos.IO.FilesZipPDto fileZipPdto)
        {
            return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> ZipFilesAsync(BRARENEX.Common.Provisioning.Dtos.IO.FilesZipPDto fileZipPdto)
        {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UnzipFile(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto)
        {
            return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UnzipFileAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto)
        {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto GetFileContent(BRARENEX.Common.Provisioning.Dtos.IO.FileContentInputPDto folderPDto)
        {
            return default(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto> GetFileContentAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileContentInputPDto folderPDto)
        {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto SendFileToServer(BRARENEX.Common.Provisioning.Dtos.IO.FileTransferPDto folderPDto)
        {
            return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> SendFileToServerAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileTransferPDto folderPDto)
        {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateFile(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto fileFolderP)
        {
            return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateFileAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto fileFolderP)
        {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto GetSubFoldersStructure(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto)
        {
            return default(BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto> GetSubFoldersStructureAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto)
        {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto GetRootFolders(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderSearchPDto fileFolderPDto)
        {
            return default(BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto> GetRootFoldersAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderSearchPDto fileFolderPDto)
        {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.IO.FileFolderDetailsPDto GetFolderSize(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto fileFolderPDto)
        {
            return default(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderDetailsPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.FileFolderDetailsPDto> GetFolderSizeAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto fileFolderPDto)
        {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.FileFolderDetailsPDto>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.IO.FileFolderDetailsPDto GetFileSize(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto fileFolderPDto)
        {
            return default(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderDetailsPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.FileFolderDetailsPDto> GetFileSizeAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto fileFolderPDto)
        {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.FileFolderDetailsPDto>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CheckExistance(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto fileFolderPDto)
        {
            return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CheckExistanceAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto fileFolderPDto)
        {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateFolder(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto)
        {
            return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateFolderAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto)
        {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CopyFile(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto filePDto)
        {
            return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CopyFileAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto filePDto)
        {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto SaveDataToFile(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto filePDto)
        {
            return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> SaveDataToFileAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto filePDto)
        {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto SaveBinaryDataToFile(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto filePDto)
        {
            return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> SaveBinaryDataToFileAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto filePDto)
        {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.IO.VirtualizationIO.VpsBandwidthUsageReocordsListPDto ParseForUsedBandwidth(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerBandwidthSettingsPDto bandwidthSettingsPDto)
        {
            return default(BRARENEX.Common.Provisioning.Dtos.IO.VirtualizationIO.VpsBandwidthUsageReocordsListPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.VirtualizationIO.VpsBandwidthUsageReocordsListPDto> ParseForUsedBandwidthAsync(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerBandwidthSettingsPDto bandwidthSettingsPDto)
        {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.VirtualizationIO.VpsBandwidthUsageReocordsListPDto>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CheckProvisioningCredentials()
        {
            return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CheckProvisioningCredentialsAsync()
        {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CopyFolder(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto)
        {
            return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CopyFolderAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto)
        {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto ZipFolder(BRARENEX.Common.Provisioning.Dtos.IO.FolderZipPDto fileZipPdto)
        {
            return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> ZipFolderAsync(BRARENEX.Common.Provisioning.Dtos.IO.FolderZipPDto fileZipPdto)
        {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto WriteTextToFile(BRARENEX.Common.Provisioning.Dtos.IO.FileWritePDto inputPDto)
        {
            return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> WriteTextToFileAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileWritePDto inputPDto)
        {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.IO.FilesPDto GetFolderFiles(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto)
        {
            return default(BRARENEX.Common.Provisioning.Dtos.IO.FilesPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.FilesPDto> GetFolderFilesAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto)
        {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.FilesPDto>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.IO.FileInfoPDto GetFileInfo(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto)
        {
            return default(BRARENEX.Common.Provisioning.Dtos.IO.FileInfoPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.FileInfoPDto> GetFileInfoAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto)
        {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.FileInfoPDto>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto ZipAndUpload(BRARENEX.Common.Provisioning.Dtos.IO.RbxFtpCredentialsPDto inputPDto)
        {
            return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> ZipAndUploadAsync(BRARENEX.Common.Provisioning.Dtos.IO.RbxFtpCredentialsPDto inputPDto)
        {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto WaitForMySqlFileCreation(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto inputPDto)
        {
            return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> WaitForMySqlFileCreationAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto inputPDto)
        {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RecurseCopyFolder(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto inputPDto)
        {
            return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RecurseCopyFolderAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto inputPDto)
        {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.IO.RbxCopyWebspacePDto BackupWebspace(BRARENEX.Common.Provisioning.Dtos.IO.RbxWebspacePDto inputPDto)
        {
            return default(BRARENEX.Common.Provisioning.Dtos.IO.RbxCopyWebspacePDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.RbxCopyWebspacePDto> BackupWebspaceAsync(BRARENEX.Common.Provisioning.Dtos.IO.RbxWebspacePDto inputPDto)
        {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.RbxCopyWebspacePDto>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.IO.AvaiableDriveLetterPDto FindNextAvailableDriveLetter()
        {
            return default(BRARENEX.Common.Provisioning.Dtos.IO.AvaiableDriveLetterPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.AvaiableDriveLetterPDto> FindNextAvailableDriveLetterAsync()
        {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.AvaiableDriveLetterPDto>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto BackupDns(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto inputPDto)
        {
            return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> BackupDnsAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto inputPDto)
        {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.IO.TempPathPDto GetTempPath()
        {
            return default(BRARENEX.Common.Provisioning.Dtos.IO.TempPathPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.TempPathPDto> GetTempPathAsync()
        {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.TempPathPDto>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupFoldersPDto CreateBackupFolders(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupFoldersPDto inputPDto)
        {
            return default(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupFoldersPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupFoldersPDto> CreateBackupFoldersAsync(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupFoldersPDto inputPDto)
        {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupFoldersPDto>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.IO.RbxDirectoryInfoPDto GetDirectoryInfo(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto inputPDto)
        {
            return default(BRARENEX.Common.Provisioning.Dtos.IO.RbxDirectoryInfoPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.RbxDirectoryInfoPDto> GetDirectoryInfoAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto inputPDto)
        {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.RbxDirectoryInfoPDto>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CopyDnsFile(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto inputPDto)
        {
            return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CopyDnsFileAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto inputPDto)
        {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.IO.RbxRestoreServerPDto CheckRbxBackupExistance(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupExistencePDto input)
        {
            return default(BRARENEX.Common.Provisioning.Dtos.IO.RbxRestoreServerPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.RbxRestoreServerPDto> CheckRbxBackupExistanceAsync(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupExistencePDto input)
        {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.RbxRestoreServerPDto>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CheckUncConnectivity(BRARENEX.Common.Provisioning.Dtos.IO.UncConnectivityPDto input)
        {
            return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CheckUncConnectivityAsync(BRARENEX.Common.Provisioning.Dtos.IO.UncConnectivityPDto input)
        {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CheckFtpConnectivity(BRARENEX.Common.Provisioning.Dtos.IO.FtpConnectivityPDto input)
        {
            return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CheckFtpConnectivityAsync(BRARENEX.Common.Provisioning.Dtos.IO.FtpConnectivityPDto input)
        {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto PurgeBackups(BRARENEX.Common.Provisioning.Dtos.IO.PurgeBackupPDto input)
        {
            return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> PurgeBackupsAsync(BRARENEX.Common.Provisioning.Dtos.IO.PurgeBackupPDto input)
        {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.IO.TempPathPDto GetOldWebspacePath(string webserverBackupFilePath)
        {
            return default(BRARENEX.Common.Provisioning.Dtos.IO.TempPathPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.TempPathPDto> GetOldWebspacePathAsync(string webserverBackupFilePath)
        {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.TempPathPDto>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.IO.RbxXmlPDto GetRbxXmlData(string serverBackupPath, string backupType)
        {
            return default(BRARENEX.Common.Provisioning.Dtos.IO.RbxXmlPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.RbxXmlPDto> GetRbxXmlDataAsync(string serverBackupPath, string backupType)
        {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.RbxXmlPDto>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveWebspaceExtraFiles(BRARENEX.Common.Provisioning.Dtos.IO.RbxWebspacePDto inputPDto)
        {
            return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveWebspaceExtraFilesAsync(BRARENEX.Common.Provisioning.Dtos.IO.RbxWebspacePDto inputPDto)
        {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto RbxBackupDnsServer(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDnsZonesPDto input)
        {
            return default(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto> RbxBackupDnsServerAsync(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDnsZonesPDto input)
        {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.IO.XmlFileDataPDto ReadXmlFile(string fiePath)
        {
            return default(BRARENEX.Common.Provisioning.Dtos.IO.XmlFileDataPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.XmlFileDataPDto> ReadXmlFileAsync(string fiePath)
        {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.XmlFileDataPDto>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateAutoSignupFolder(BRARENEX.Common.Provisioning.Dtos.IO.AutoSignupFolderPDto input)
        {
            return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateAutoSignupFolderAsync(BRARENEX.Common.Provisioning.Dtos.IO.AutoSignupFolderPDto input)
        {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto MoveFolderContent(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto)
        {
            return default(BRARENEX.Common.Provisioning.Dtos.StatusPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> MoveFolderContentAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto)
        {
            return default(System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto>);
        }
    }
}
