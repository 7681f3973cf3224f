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
        public IOServiceClient(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
                    }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IOServiceClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
                    }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IOServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
                    }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IOServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
                    }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RenameFile(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto fileFolderP)
        {
            return base.Channel.RenameFile(fileFolderP);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RenameFileAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto fileFolderP)
        {
            return base.Channel.RenameFileAsync(fileFolderP);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RenameFolder(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto)
        {
            return base.Channel.RenameFolder(folderPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RenameFolderAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto)
        {
            return base.Channel.RenameFolderAsync(folderPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteFile(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto fileFolderP)
        {
            return base.Channel.DeleteFile(fileFolderP);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteFileAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto fileFolderP)
        {
            return base.Channel.DeleteFileAsync(fileFolderP);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto DeleteFolder(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto)
        {
            return base.Channel.DeleteFolder(folderPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> DeleteFolderAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto)
        {
            return base.Channel.DeleteFolderAsync(folderPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto ZipFiles(BRARENEX.Common.Provisioning.Dtos.IO.FilesZipPDto fileZipPdto)
        {
            return base.Channel.ZipFiles(fileZipPdto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> ZipFilesAsync(BRARENEX.Common.Provisioning.Dtos.IO.FilesZipPDto fileZipPdto)
        {
            return base.Channel.ZipFilesAsync(fileZipPdto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UnzipFile(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto)
        {
            return base.Channel.UnzipFile(folderPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UnzipFileAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto)
        {
            return base.Channel.UnzipFileAsync(folderPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto GetFileContent(BRARENEX.Common.Provisioning.Dtos.IO.FileContentInputPDto folderPDto)
        {
            return base.Channel.GetFileContent(folderPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto> GetFileContentAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileContentInputPDto folderPDto)
        {
            return base.Channel.GetFileContentAsync(folderPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto SendFileToServer(BRARENEX.Common.Provisioning.Dtos.IO.FileTransferPDto folderPDto)
        {
            return base.Channel.SendFileToServer(folderPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> SendFileToServerAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileTransferPDto folderPDto)
        {
            return base.Channel.SendFileToServerAsync(folderPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateFile(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto fileFolderP)
        {
            return base.Channel.CreateFile(fileFolderP);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateFileAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto fileFolderP)
        {
            return base.Channel.CreateFileAsync(fileFolderP);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto GetSubFoldersStructure(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto)
        {
            return base.Channel.GetSubFoldersStructure(folderPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto> GetSubFoldersStructureAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto)
        {
            return base.Channel.GetSubFoldersStructureAsync(folderPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto GetRootFolders(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderSearchPDto fileFolderPDto)
        {
            return base.Channel.GetRootFolders(fileFolderPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.FileFoldersPDto> GetRootFoldersAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderSearchPDto fileFolderPDto)
        {
            return base.Channel.GetRootFoldersAsync(fileFolderPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.IO.FileFolderDetailsPDto GetFolderSize(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto fileFolderPDto)
        {
            return base.Channel.GetFolderSize(fileFolderPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.FileFolderDetailsPDto> GetFolderSizeAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto fileFolderPDto)
        {
            return base.Channel.GetFolderSizeAsync(fileFolderPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.IO.FileFolderDetailsPDto GetFileSize(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto fileFolderPDto)
        {
            return base.Channel.GetFileSize(fileFolderPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.FileFolderDetailsPDto> GetFileSizeAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto fileFolderPDto)
        {
            return base.Channel.GetFileSizeAsync(fileFolderPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CheckExistance(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto fileFolderPDto)
        {
            return base.Channel.CheckExistance(fileFolderPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CheckExistanceAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto fileFolderPDto)
        {
            return base.Channel.CheckExistanceAsync(fileFolderPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CreateFolder(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto)
        {
            return base.Channel.CreateFolder(folderPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CreateFolderAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto)
        {
            return base.Channel.CreateFolderAsync(folderPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CopyFile(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto filePDto)
        {
            return base.Channel.CopyFile(filePDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CopyFileAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto filePDto)
        {
            return base.Channel.CopyFileAsync(filePDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto SaveDataToFile(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto filePDto)
        {
            return base.Channel.SaveDataToFile(filePDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> SaveDataToFileAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto filePDto)
        {
            return base.Channel.SaveDataToFileAsync(filePDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto SaveBinaryDataToFile(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto filePDto)
        {
            return base.Channel.SaveBinaryDataToFile(filePDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> SaveBinaryDataToFileAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto filePDto)
        {
            return base.Channel.SaveBinaryDataToFileAsync(filePDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.IO.VirtualizationIO.VpsBandwidthUsageReocordsListPDto ParseForUsedBandwidth(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerBandwidthSettingsPDto bandwidthSettingsPDto)
        {
            return base.Channel.ParseForUsedBandwidth(bandwidthSettingsPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.VirtualizationIO.VpsBandwidthUsageReocordsListPDto> ParseForUsedBandwidthAsync(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerBandwidthSettingsPDto bandwidthSettingsPDto)
        {
            return base.Channel.ParseForUsedBandwidthAsync(bandwidthSettingsPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CheckProvisioningCredentials()
        {
            return base.Channel.CheckProvisioningCredentials();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CheckProvisioningCredentialsAsync()
        {
            return base.Channel.CheckProvisioningCredentialsAsync();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CopyFolder(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto)
        {
            return base.Channel.CopyFolder(folderPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CopyFolderAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto)
        {
            return base.Channel.CopyFolderAsync(folderPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto ZipFolder(BRARENEX.Common.Provisioning.Dtos.IO.FolderZipPDto fileZipPdto)
        {
            return base.Channel.ZipFolder(fileZipPdto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> ZipFolderAsync(BRARENEX.Common.Provisioning.Dtos.IO.FolderZipPDto fileZipPdto)
        {
            return base.Channel.ZipFolderAsync(fileZipPdto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto WriteTextToFile(BRARENEX.Common.Provisioning.Dtos.IO.FileWritePDto inputPDto)
        {
            return base.Channel.WriteTextToFile(inputPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> WriteTextToFileAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileWritePDto inputPDto)
        {
            return base.Channel.WriteTextToFileAsync(inputPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.IO.FilesPDto GetFolderFiles(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto)
        {
            return base.Channel.GetFolderFiles(folderPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.FilesPDto> GetFolderFilesAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto)
        {
            return base.Channel.GetFolderFilesAsync(folderPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.IO.FileInfoPDto GetFileInfo(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto)
        {
            return base.Channel.GetFileInfo(folderPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.FileInfoPDto> GetFileInfoAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto)
        {
            return base.Channel.GetFileInfoAsync(folderPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto ZipAndUpload(BRARENEX.Common.Provisioning.Dtos.IO.RbxFtpCredentialsPDto inputPDto)
        {
            return base.Channel.ZipAndUpload(inputPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> ZipAndUploadAsync(BRARENEX.Common.Provisioning.Dtos.IO.RbxFtpCredentialsPDto inputPDto)
        {
            return base.Channel.ZipAndUploadAsync(inputPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto WaitForMySqlFileCreation(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto inputPDto)
        {
            return base.Channel.WaitForMySqlFileCreation(inputPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> WaitForMySqlFileCreationAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto inputPDto)
        {
            return base.Channel.WaitForMySqlFileCreationAsync(inputPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RecurseCopyFolder(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto inputPDto)
        {
            return base.Channel.RecurseCopyFolder(inputPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RecurseCopyFolderAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto inputPDto)
        {
            return base.Channel.RecurseCopyFolderAsync(inputPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.IO.RbxCopyWebspacePDto BackupWebspace(BRARENEX.Common.Provisioning.Dtos.IO.RbxWebspacePDto inputPDto)
        {
            return base.Channel.BackupWebspace(inputPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.RbxCopyWebspacePDto> BackupWebspaceAsync(BRARENEX.Common.Provisioning.Dtos.IO.RbxWebspacePDto inputPDto)
        {
            return base.Channel.BackupWebspaceAsync(inputPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.IO.AvaiableDriveLetterPDto FindNextAvailableDriveLetter()
        {
            return base.Channel.FindNextAvailableDriveLetter();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.AvaiableDriveLetterPDto> FindNextAvailableDriveLetterAsync()
        {
            return base.Channel.FindNextAvailableDriveLetterAsync();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto BackupDns(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto inputPDto)
        {
            return base.Channel.BackupDns(inputPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> BackupDnsAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto inputPDto)
        {
            return base.Channel.BackupDnsAsync(inputPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.IO.TempPathPDto GetTempPath()
        {
            return base.Channel.GetTempPath();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.TempPathPDto> GetTempPathAsync()
        {
            return base.Channel.GetTempPathAsync();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupFoldersPDto CreateBackupFolders(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupFoldersPDto inputPDto)
        {
            return base.Channel.CreateBackupFolders(inputPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupFoldersPDto> CreateBackupFoldersAsync(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupFoldersPDto inputPDto)
        {
            return base.Channel.CreateBackupFoldersAsync(inputPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.IO.RbxDirectoryInfoPDto GetDirectoryInfo(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto inputPDto)
        {
            return base.Channel.GetDirectoryInfo(inputPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.RbxDirectoryInfoPDto> GetDirectoryInfoAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto inputPDto)
        {
            return base.Channel.GetDirectoryInfoAsync(inputPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CopyDnsFile(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto inputPDto)
        {
            return base.Channel.CopyDnsFile(inputPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CopyDnsFileAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto inputPDto)
        {
            return base.Channel.CopyDnsFileAsync(inputPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.IO.RbxRestoreServerPDto CheckRbxBackupExistance(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupExistencePDto input)
        {
            return base.Channel.CheckRbxBackupExistance(input);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.RbxRestoreServerPDto> CheckRbxBackupExistanceAsync(BRARENEX.Common.Provisioning.Dtos.IO.RbxBackupExistencePDto input)
        {
            return base.Channel.CheckRbxBackupExistanceAsync(input);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CheckUncConnectivity(BRARENEX.Common.Provisioning.Dtos.IO.UncConnectivityPDto input)
        {
            return base.Channel.CheckUncConnectivity(input);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CheckUncConnectivityAsync(BRARENEX.Common.Provisioning.Dtos.IO.UncConnectivityPDto input)
        {
            return base.Channel.CheckUncConnectivityAsync(input);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto CheckFtpConnectivity(BRARENEX.Common.Provisioning.Dtos.IO.FtpConnectivityPDto input)
        {
            return base.Channel.CheckFtpConnectivity(input);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> CheckFtpConnectivityAsync(BRARENEX.Common.Provisioning.Dtos.IO.FtpConnectivityPDto input)
        {
            return base.Channel.CheckFtpConnectivityAsync(input);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto PurgeBackups(BRARENEX.Common.Provisioning.Dtos.IO.PurgeBackupPDto input)
        {
            return base.Channel.PurgeBackups(input);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> PurgeBackupsAsync(BRARENEX.Common.Provisioning.Dtos.IO.PurgeBackupPDto input)
        {
            return base.Channel.PurgeBackupsAsync(input);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.IO.TempPathPDto GetOldWebspacePath(string webserverBackupFilePath)
        {
            return base.Channel.GetOldWebspacePath(webserverBackupFilePath);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.TempPathPDto> GetOldWebspacePathAsync(string webserverBackupFilePath)
        {
            return base.Channel.GetOldWebspacePathAsync(webserverBackupFilePath);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.IO.RbxXmlPDto GetRbxXmlData(string serverBackupPath, string backupType)
        {
            return base.Channel.GetRbxXmlData(serverBackupPath, backupType);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.RbxXmlPDto> GetRbxXmlDataAsync(string serverBackupPath, string backupType)
        {
            return base.Channel.GetRbxXmlDataAsync(serverBackupPath, backupType);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto RemoveWebspaceExtraFiles(BRARENEX.Common.Provisioning.Dtos.IO.RbxWebspacePDto inputPDto)
        {
            return base.Channel.RemoveWebspaceExtraFiles(inputPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> RemoveWebspaceExtraFilesAsync(BRARENEX.Common.Provisioning.Dtos.IO.RbxWebspacePDto inputPDto)
        {
            return base.Channel.RemoveWebspaceExtraFilesAsync(inputPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto RbxBackupDnsServer(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDnsZonesPDto input)
        {
            return base.Channel.RbxBackupDnsServer(input);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto> RbxBackupDnsServerAsync(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDnsZonesPDto input)
        {
            return base.Channel.RbxBackupDnsServerAsync(input);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.IO.XmlFileDataPDto ReadXmlFile(string fiePath)
        {
            return base.Channel.ReadXmlFile(fiePath);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.IO.XmlFileDataPDto> ReadXmlFileAsync(string fiePath)
        {
            return base.Channel.ReadXmlFileAsync(fiePath);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto UpdateAutoSignupFolder(BRARENEX.Common.Provisioning.Dtos.IO.AutoSignupFolderPDto input)
        {
            return base.Channel.UpdateAutoSignupFolder(input);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> UpdateAutoSignupFolderAsync(BRARENEX.Common.Provisioning.Dtos.IO.AutoSignupFolderPDto input)
        {
            return base.Channel.UpdateAutoSignupFolderAsync(input);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Common.Provisioning.Dtos.StatusPDto MoveFolderContent(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto)
        {
            return base.Channel.MoveFolderContent(folderPDto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BRARENEX.Common.Provisioning.Dtos.StatusPDto> MoveFolderContentAsync(BRARENEX.Common.Provisioning.Dtos.IO.FileFolderPDto folderPDto)
        {
            return base.Channel.MoveFolderContentAsync(folderPDto);
        }
    }
}
