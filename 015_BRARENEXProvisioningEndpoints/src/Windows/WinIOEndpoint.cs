using System;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.IO;
using BRARENEX.Common.Provisioning.Dtos.IO.VirtualizationIO;
using BRARENEX.Common.Provisioning.Dtos.Rbx;
using BRARENEX.Common.Provisioning.Dtos.VirtualizationServer;
using BRARENEX.Provisioning.Endpoints.IOService;
using BRARENEX.Provisioning.Endpoints.Interfaces;

namespace BRARENEX.Provisioning.Endpoints.Windows
{
    /// <summary>
    /// Windows implementation of IIOEndpoint. Every operation on this class returns null and
    /// performs no IO, so callers get no status object and must treat null as "no result" rather
    /// than as success or failure.
    /// </summary>
    public class WinIOEndpoint : IIOEndpoint, IDisposable
    {
        private IOServiceClient _new_serviceClient;

        /// <summary>
        /// Returns without connecting or checking serviceDetail, so it never throws on a null or
        /// unreachable service, and later calls behave the same whether or not it ran first.
        /// </summary>
        public void ConnectTo(ServiceDetailDto serviceDetail)
        {
        }

        /// <summary>
        /// A null StatusPDto comes back here and from every other status-returning member, so code
        /// that reads a success flag off the result must check for null first.
        /// </summary>
        public StatusPDto CreateFile(FileFolderPDto fileFolderP)
        {
            return null;
        }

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
        /// Always returns null, never an empty records list, so code that totals bandwidth has to
        /// guard against null before enumerating.
        /// </summary>
        public VpsBandwidthUsageReocordsListPDto ParseForUsedBandwidth(VirtualizationServerBandwidthSettingsPDto bandwidthSettingsPDto)
        {
            return null;
        }

        /// <summary>
        /// Gives no verdict on the credentials. A null result should not be counted as a passing
        /// check.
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

        /// <summary>
        /// Returns at once without waiting for any file, so nothing after it can count on the file
        /// existing.
        /// </summary>
        public StatusPDto WaitForMySqlFileCreation(FileFolderPDto inputPDto)
        {
            return null;
        }

        public StatusPDto RecurseCopyFolder(FileFolderPDto inputPDto)
        {
            return null;
        }

        /// <summary>
        /// Returns null rather than a copy description, even for a null inputPDto.
        /// </summary>
        public RbxCopyWebspacePDto BackupWebspace(RbxWebspacePDto inputPDto)
        {
            return null;
        }

        /// <summary>
        /// Returns null rather than a drive letter, so callers that mount a share need their own
        /// fallback.
        /// </summary>
        public AvaiableDriveLetterPDto FindNextAvailableDriveLetter()
        {
            return null;
        }

        public StatusPDto BackupDns(FileFolderPDto inputPDto)
        {
            return null;
        }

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

        /// <summary>
        /// The path argument is not read. Null, empty or missing paths all return null.
        /// </summary>
        public TempPathPDto GetOldWebspacePath(string webserverBackupFilePath)
        {
            return null;
        }

        /// <summary>
        /// Neither argument is checked, and no XML is read.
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
        /// Null comes back whether or not the file exists.
        /// </summary>
        public XmlFileDataPDto ReadXmlFile(string fiePath)
        {
            return null;
        }

        public StatusPDto UpdateAutoSignupFolder(AutoSignupFolderPDto input)
        {
            return null;
        }

        /// <summary>
        /// Releases nothing, so calling it more than once or skipping it changes nothing.
        /// </summary>
        public void Dispose()
        {
        }

        public StatusPDto MoveFolderContent(FileFolderPDto folderPDto)
        {
            return null;
        }

        public FilesPDto GetFolderFiles(FileFolderPDto folderPDto)
        {
            return null;
        }

        public FileInfoPDto GetFileInfo(FileFolderPDto folderPDto)
        {
            return null;
        }
    }
}
