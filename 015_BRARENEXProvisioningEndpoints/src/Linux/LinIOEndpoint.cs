/*
 * Implements the IIOEndpoint contract of file, folder, archive, backup, DNS and connectivity
 * operations, together with IDisposable, on top of LinuxBase. Each method shown either returns
 * null or has an empty body, whatever its input. No method reads anything set by an earlier call,
 * so the order of calls, including whether ConnectTo comes first, does not change any result.
 */
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.IO;
using BRARENEX.Common.Provisioning.Dtos.IO.VirtualizationIO;
using BRARENEX.Common.Provisioning.Dtos.Rbx;
using BRARENEX.Common.Provisioning.Dtos.VirtualizationServer;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using System;

namespace BRARENEX.Provisioning.Endpoints.Linux
{
    /// <summary>
    /// The class implements IDisposable with an empty Dispose, so wrapping an instance in a using
    /// block releases nothing declared here.
    /// </summary>
    public class LinIOEndpoint : LinuxBase, IIOEndpoint, IDisposable
    {
        ServiceDetailDto _serviceDescription;

        /// <summary>
        /// The service detail is accepted but not stored or read, so passing null, or calling this
        /// more than once, leaves every later result unchanged.
        /// </summary>
        public void ConnectTo(ServiceDetailDto serviceDetail)
        {
        }

        /// <summary>
        /// The result is null rather than a StatusPDto, so a caller that reads a status from it
        /// must check for null first or it gets a NullReferenceException.
        /// </summary>
        public StatusPDto CreateFile(FileFolderPDto fileFolderP)
        {
            return null;
        }

        /// <summary>
        /// The folder structure comes back as null, not as an empty list, so code that walks the
        /// returned folders must treat null as no folders.
        /// </summary>
        public FileFoldersPDto GetSubFoldersStructure(FileFolderPDto fileFolderP)
        {
            return null;
        }

        public FileFoldersPDto GetRootFolders(FileFolderSearchPDto fileFolderPDto)
        {
            return null;
        }

        public FileFolderDetailsPDto GetFolderSize(FileFolderPDto fileFolderPDto)
        {
            return null;
        }

        public FileFolderDetailsPDto GetFileSize(FileFolderPDto fileFolderPDto)
        {
            return null;
        }

        public StatusPDto CheckExistance(FileFolderPDto fileFolderPDto)
        {
            return null;
        }

        public StatusPDto CreateFolder(FileFolderPDto folderPDto)
        {
            return null;
        }

        public StatusPDto CopyFile(FileFolderPDto filePDto)
        {
            return null;
        }

        /// <summary>
        /// No bandwidth record list is built, so a caller that iterates the records must guard
        /// against null before enumerating.
        /// </summary>
        public VpsBandwidthUsageReocordsListPDto ParseForUsedBandwidth(VirtualizationServerBandwidthSettingsPDto bandwidthSettingsPDto)
        {
            return null;
        }

        /// <summary>
        /// The credential check yields null, not a status object, so a null check must come before
        /// any status is read from it.
        /// </summary>
        public StatusPDto CheckProvisioningCredentials()
        {
            return null;
        }

        public StatusPDto SaveDataToFile(FileFolderPDto filePDto)
        {
            return null;
        }

        public StatusPDto SaveBinaryDataToFile(FileFolderPDto filePDto)
        {
            return null;
        }

        public StatusPDto SendFileToServer(FileTransferPDto filePDto)
        {
            return null;
        }

        public StatusPDto RenameFile(FileFolderPDto fileFolderP)
        {
            return null;
        }

        public StatusPDto RenameFolder(FileFolderPDto folderPDto)
        {
            return null;
        }

        public StatusPDto DeleteFile(FileFolderPDto fileFolderP)
        {
            return null;
        }

        public StatusPDto DeleteFolder(FileFolderPDto folderPDto)
        {
            return null;
        }

        public StatusPDto ZipFiles(FilesZipPDto fileZipPdto)
        {
            return null;
        }

        public StatusPDto UnzipFile(FileFolderPDto folderPDto)
        {
            return null;
        }

        /// <summary>
        /// File content comes back as null, so a caller reading text or bytes from the result must
        /// check for null first.
        /// </summary>
        public FileFolderPDto GetFileContent(FileContentInputPDto folderPDto)
        {
            return null;
        }

        public StatusPDto CopyFolder(FileFolderPDto folderPDto)
        {
            return null;
        }

        public StatusPDto ZipFolder(FolderZipPDto fileZipPdto)
        {
            return null;
        }

        public StatusPDto WriteTextToFile(FileWritePDto inputPDto)
        {
            return null;
        }

        public StatusPDto ZipAndUpload(RbxFtpCredentialsPDto inputPDto)
        {
            return null;
        }

        public StatusPDto WaitForMySqlFileCreation(FileFolderPDto inputPDto)
        {
            return null;
        }

        public StatusPDto RecurseCopyFolder(FileFolderPDto inputPDto)
        {
            return null;
        }

        /// <summary>
        /// The webspace copy result is null, so a later backup step that takes this output as its
        /// input receives null.
        /// </summary>
        public RbxCopyWebspacePDto BackupWebspace(RbxWebspacePDto inputPDto)
        {
            return null;
        }

        /// <summary>
        /// No drive letter object is produced, so a caller that picks a letter from the result must
        /// handle null.
        /// </summary>
        public AvaiableDriveLetterPDto FindNextAvailableDriveLetter()
        {
            return null;
        }

        public StatusPDto BackupDns(FileFolderPDto inputPDto)
        {
            return null;
        }

        /// <summary>
        /// The temp path result is null, so a caller building a path from it must test for null
        /// before combining strings.
        /// </summary>
        public TempPathPDto GetTempPath()
        {
            return null;
        }

        public RbxBackupFoldersPDto CreateBackupFolders(RbxBackupFoldersPDto inputPDto)
        {
            return null;
        }

        public RbxDirectoryInfoPDto GetDirectoryInfo(FileFolderPDto inputPDto)
        {
            return null;
        }

        public StatusPDto CopyDnsFile(FileFolderPDto inputPDto)
        {
            return null;
        }

        public RbxRestoreServerPDto CheckRbxBackupExistance(RbxBackupExistencePDto input)
        {
            return null;
        }

        public StatusPDto CheckUncConnectivity(UncConnectivityPDto input)
        {
            return null;
        }

        public StatusPDto CheckFtpConnectivity(FtpConnectivityPDto input)
        {
            return null;
        }

        public StatusPDto PurgeBackups(PurgeBackupPDto input)
        {
            return null;
        }

        public FileFolderPDto GetClickAndInstallFileContent(FileContentInputPDto folderPDto)
        {
            return null;
        }

        public StatusPDto DeleteFolderListing(FileFolderPDto folderPDto)
        {
            return null;
        }

        public TempPathPDto GetOldWebspacePath(string webserverBackupFilePath)
        {
            return null;
        }

        /// <summary>
        /// Both string arguments are ignored, so null, empty or valid paths all give the same null
        /// result.
        /// </summary>
        public RbxXmlPDto GetRbxXmlData(string serverBackupPath, string backupType)
        {
            return null;
        }

        public StatusPDto RemoveWebspaceExtraFiles(RbxWebspacePDto inputPDto)
        {
            return null;
        }

        public RbxErrorsPDto RbxBackupDnsServer(RbxDnsZonesPDto input)
        {
            return null;
        }

        /// <summary>
        /// The file path is not opened or checked, so a missing file and an existing file both give
        /// null.
        /// </summary>
        public XmlFileDataPDto ReadXmlFile(string fiePath)
        {
            return null;
        }

        public StatusPDto UpdateAutoSignupFolder(AutoSignupFolderPDto input)
        {
            return null;
        }

        public StatusPDto MoveFolderContent(FileFolderPDto folderPDto)
        {
            return null;
        }

        public FileInfoPDto GetFileInfo(FileFolderPDto folderPDto)
        {
            return null;
        }

        public FilesPDto GetFolderFiles(FileFolderPDto folderPDto)
        {
            return null;
        }

        /// <summary>
        /// Dispose has no effect, so calling it twice, or never, changes nothing, and no method
        /// refuses calls after disposal.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
