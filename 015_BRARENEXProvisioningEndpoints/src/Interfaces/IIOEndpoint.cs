/*
 * Declares the file-system contract of a provisioning endpoint that is disposable and receives a
 * ServiceDetailDto through ConnectTo. Its operations cover files and folders, zipping, transfers,
 * webspace and DNS backups, and UNC and FTP connectivity checks. Each operation returns either a
 * StatusPDto or a result DTO specific to that call.
 */
using System;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.IO;

namespace BRARENEX.Provisioning.Endpoints.Interfaces
{
    public interface IIOEndpoint : IDisposable
    {
        void ConnectTo(ServiceDetailDto serviceDetail);

        StatusPDto CreateFile(FileFolderPDto fileFolderP);

        FileFoldersPDto GetSubFoldersStructure(FileFolderPDto fileFolderP);

        FileFoldersPDto GetRootFolders(FileFolderSearchPDto fileFolderPDto);

        FileFolderDetailsPDto GetFolderSize(FileFolderPDto fileFolderPDto);

        FileFolderDetailsPDto GetFileSize(FileFolderPDto fileFolderPDto);

        StatusPDto CheckExistance(FileFolderPDto fileFolderPDto);

        StatusPDto CreateFolder(FileFolderPDto folderPDto);

        StatusPDto CopyFile(FileFolderPDto filePDto);

        /// <summary>
        /// Both types are written out in full because neither the VirtualizationServer namespace
        /// nor the IO.VirtualizationIO namespace is imported above; the call turns bandwidth
        /// settings into a list of VPS bandwidth usage records.
        /// </summary>
        BRARENEX.Common.Provisioning.Dtos.IO.VirtualizationIO.VpsBandwidthUsageReocordsListPDto ParseForUsedBandwidth(BRARENEX.Common.Provisioning.Dtos.VirtualizationServer.VirtualizationServerBandwidthSettingsPDto bandwidthSettingsPDto);

        /// <summary>
        /// Takes no input, so whatever credentials it checks come from the endpoint itself rather
        /// than from the call.
        /// </summary>
        StatusPDto CheckProvisioningCredentials();

        StatusPDto SaveDataToFile(FileFolderPDto filePDto);

        /// <summary>
        /// Takes the same FileFolderPDto type as SaveDataToFile, so the method the caller picks,
        /// not the DTO type, decides between text and binary writing.
        /// </summary>
        StatusPDto SaveBinaryDataToFile(FileFolderPDto filePDto);

        StatusPDto SendFileToServer(FileTransferPDto filePDto);

        FilesPDto GetFolderFiles(FileFolderPDto folderPDto);

        StatusPDto RenameFile(FileFolderPDto fileFolderP);

        StatusPDto RenameFolder(FileFolderPDto folderPDto);

        StatusPDto DeleteFile(FileFolderPDto fileFolderP);

        StatusPDto DeleteFolder(FileFolderPDto folderPDto);

        StatusPDto ZipFiles(FilesZipPDto fileZipPdto);

        StatusPDto UnzipFile(FileFolderPDto folderPDto);

        /// <summary>
        /// Content comes back in a FileFolderPDto, the same type that many other members take as
        /// input.
        /// </summary>
        FileFolderPDto GetFileContent(FileContentInputPDto folderPDto);

        StatusPDto CopyFolder(FileFolderPDto folderPDto);

        StatusPDto ZipFolder(FolderZipPDto fileZipPdto);

        FileInfoPDto GetFileInfo(FileFolderPDto folderPDto);

        StatusPDto WriteTextToFile(FileWritePDto inputPDto);

        StatusPDto ZipAndUpload(RbxFtpCredentialsPDto inputPDto);

        StatusPDto WaitForMySqlFileCreation(FileFolderPDto inputPDto);

        StatusPDto RecurseCopyFolder(FileFolderPDto inputPDto);

        RbxCopyWebspacePDto BackupWebspace(RbxWebspacePDto inputPDto);

        AvaiableDriveLetterPDto FindNextAvailableDriveLetter();

        StatusPDto BackupDns(FileFolderPDto inputPDto);

        TempPathPDto GetTempPath();

        RbxBackupFoldersPDto CreateBackupFolders(RbxBackupFoldersPDto inputPDto);

        RbxDirectoryInfoPDto GetDirectoryInfo(FileFolderPDto inputPDto);

        StatusPDto CopyDnsFile(FileFolderPDto inputPDto);

        RbxRestoreServerPDto CheckRbxBackupExistance(RbxBackupExistencePDto input);

        StatusPDto CheckUncConnectivity(UncConnectivityPDto input);

        StatusPDto CheckFtpConnectivity(FtpConnectivityPDto input);

        StatusPDto PurgeBackups(PurgeBackupPDto input);

        FileFolderPDto GetClickAndInstallFileContent(FileContentInputPDto folderPDto);

        StatusPDto DeleteFolderListing(FileFolderPDto folderPDto);

        /// <summary>
        /// GetOldWebspacePath, GetRbxXmlData and ReadXmlFile take plain strings instead of a DTO,
        /// so callers pass paths and the backup type directly.
        /// </summary>
        TempPathPDto GetOldWebspacePath(string webserverBackupFilePath);

        RbxXmlPDto GetRbxXmlData(string serverBackupPath, string backupType);

        StatusPDto RemoveWebspaceExtraFiles(RbxWebspacePDto inputPDto);

        /// <summary>
        /// Unlike the other backup calls in this interface, failures come back as an RbxErrorsPDto
        /// instead of a single StatusPDto.
        /// </summary>
        BRARENEX.Common.Provisioning.Dtos.Rbx.RbxErrorsPDto RbxBackupDnsServer(BRARENEX.Common.Provisioning.Dtos.Rbx.RbxDnsZonesPDto input);

        XmlFileDataPDto ReadXmlFile(string fiePath);

        StatusPDto UpdateAutoSignupFolder(AutoSignupFolderPDto input);

        StatusPDto MoveFolderContent(FileFolderPDto folderPDto);

    }
}
