/*
 * Forwards file, folder, archive, backup, DNS and connectivity requests to a remote IO agent over
 * one WCF client, handing each request object over unchanged and returning the agent's reply
 * without inspecting it. ConnectTo has to run first because it creates the client field that every
 * forwarding method reads; a forwarding call made before it throws NullReferenceException. Two
 * members answer null locally without contacting the agent. Dispose ends the client's life and
 * swallows any error raised while closing.
 */
using System.ServiceModel;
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
    /// Windows implementation of the endpoint: each operation is sent to the IO agent
    /// through its WCF client, and the agent's answer is returned as it comes. Members the Windows
    /// agent has no operation for (server settings, Linux-only features) return null.
    /// </summary>
    public class WinIOEndpoint : IIOEndpoint, IDisposable
    {
        /// <summary>
        /// Null until ConnectTo runs, and replaced by each later ConnectTo call; Dispose closes
        /// only the client held here at that moment.
        /// </summary>
        private IOServiceClient _new_serviceClient;

        /// <summary>
        /// Creates the client for the agent at the service detail's host address.
        /// </summary>
        public void ConnectTo(ServiceDetailDto serviceDetail)
        {
            // The two strings are joined with no separator, so HostAddress plus the path constant
            // must form a valid absolute URI, or the EndpointAddress constructor throws
            // UriFormatException; a null serviceDetail throws NullReferenceException before
            // anything is assigned.
            _new_serviceClient = new IOServiceClient(BindingHelper.GetBinding(),
                new EndpointAddress(serviceDetail.HostAddress + ServicePathConstants.IOEndpointService));
        }

        public StatusPDto CreateFile(FileFolderPDto fileFolderP)
        {
            // Like the other forwarding calls, this blocks until the agent replies, and WCF
            // faults, timeouts and communication errors surface to the caller as exceptions rather
            // than as a status object.
            return _new_serviceClient.CreateFile(fileFolderP);
        }

        public FileFoldersPDto GetSubFoldersStructure(FileFolderPDto fileFolderP)
        {
            return _new_serviceClient.GetSubFoldersStructure(fileFolderP);
        }

        public FileFoldersPDto GetRootFolders(FileFolderSearchPDto fileFolderPDto)
        {
            return _new_serviceClient.GetRootFolders(fileFolderPDto);
        }

        public FileFolderDetailsPDto GetFolderSize(FileFolderPDto fileFolderPDto)
        {
            return _new_serviceClient.GetFolderSize(fileFolderPDto);
        }

        public FileFolderDetailsPDto GetFileSize(FileFolderPDto fileFolderPDto)
        {
            return _new_serviceClient.GetFileSize(fileFolderPDto);
        }

        public StatusPDto CheckExistance(FileFolderPDto fileFolderPDto)
        {
            return _new_serviceClient.CheckExistance(fileFolderPDto);
        }

        public StatusPDto CreateFolder(FileFolderPDto folderPDto)
        {
            return _new_serviceClient.CreateFolder(folderPDto);
        }

        public StatusPDto CopyFile(FileFolderPDto filePDto)
        {
            return _new_serviceClient.CopyFile(filePDto);
        }

        /// <summary>
        /// Bandwidth figures are computed on the agent side; the record list comes back exactly as
        /// the agent builds it.
        /// </summary>
        public VpsBandwidthUsageReocordsListPDto ParseForUsedBandwidth(VirtualizationServerBandwidthSettingsPDto bandwidthSettingsPDto)
        {
            return _new_serviceClient.ParseForUsedBandwidth(bandwidthSettingsPDto);
        }

        public StatusPDto CheckProvisioningCredentials()
        {
            // Takes no input, so the outcome depends only on what the agent reports in the
            // returned status.
            return _new_serviceClient.CheckProvisioningCredentials();
        }

        public StatusPDto SaveDataToFile(FileFolderPDto filePDto)
        {
            return _new_serviceClient.SaveDataToFile(filePDto);
        }

        public StatusPDto SaveBinaryDataToFile(FileFolderPDto filePDto)
        {
            return _new_serviceClient.SaveBinaryDataToFile(filePDto);
        }

        public StatusPDto SendFileToServer(FileTransferPDto filePDto)
        {
            return _new_serviceClient.SendFileToServer(filePDto);
        }

        public StatusPDto RenameFile(FileFolderPDto fileFolderP)
        {
            return _new_serviceClient.RenameFile(fileFolderP);
        }

        public StatusPDto RenameFolder(FileFolderPDto folderPDto)
        {
            return _new_serviceClient.RenameFolder(folderPDto);
        }

        public StatusPDto DeleteFile(FileFolderPDto fileFolderP)
        {
            return _new_serviceClient.DeleteFile(fileFolderP);
        }

        public StatusPDto DeleteFolder(FileFolderPDto folderPDto)
        {
            return _new_serviceClient.DeleteFolder(folderPDto);
        }

        public StatusPDto ZipFiles(FilesZipPDto fileZipPdto)
        {
            return _new_serviceClient.ZipFiles(fileZipPdto);
        }

        public StatusPDto UnzipFile(FileFolderPDto folderPDto)
        {
            return _new_serviceClient.UnzipFile(folderPDto);
        }

        public FileFolderPDto GetFileContent(FileContentInputPDto folderPDto)
        {
            return _new_serviceClient.GetFileContent(folderPDto);
        }

        public StatusPDto CopyFolder(FileFolderPDto folderPDto)
        {
            return _new_serviceClient.CopyFolder(folderPDto);
        }

        public StatusPDto ZipFolder(FolderZipPDto fileZipPdto)
        {
            return _new_serviceClient.ZipFolder(fileZipPdto);
        }

        public StatusPDto WriteTextToFile(FileWritePDto inputPDto)
        {
            return _new_serviceClient.WriteTextToFile(inputPDto);
        }

        public StatusPDto ZipAndUpload(RbxFtpCredentialsPDto inputPDto)
        {
            return _new_serviceClient.ZipAndUpload(inputPDto);
        }

        /// <summary>
        /// The waiting happens inside the agent, so this call stays blocked for the whole wait,
        /// limited only by whatever timeouts the binding applies.
        /// </summary>
        public StatusPDto WaitForMySqlFileCreation(FileFolderPDto inputPDto)
        {
            return _new_serviceClient.WaitForMySqlFileCreation(inputPDto);
        }

        public StatusPDto RecurseCopyFolder(FileFolderPDto inputPDto)
        {
            return _new_serviceClient.RecurseCopyFolder(inputPDto);
        }

        public RbxCopyWebspacePDto BackupWebspace(RbxWebspacePDto inputPDto)
        {
            // Returns a copy description object from the agent rather than a plain status, so
            // callers read the backup result from its fields.
            return _new_serviceClient.BackupWebspace(inputPDto);
        }

        public AvaiableDriveLetterPDto FindNextAvailableDriveLetter()
        {
            // The drive letter is chosen on the agent's machine, not on the machine running this
            // code.
            return _new_serviceClient.FindNextAvailableDriveLetter();
        }

        public StatusPDto BackupDns(FileFolderPDto inputPDto)
        {
            return _new_serviceClient.BackupDns(inputPDto);
        }

        public TempPathPDto GetTempPath()
        {
            return _new_serviceClient.GetTempPath();
        }

        public RbxBackupFoldersPDto CreateBackupFolders(RbxBackupFoldersPDto inputPDto)
        {
            return _new_serviceClient.CreateBackupFolders(inputPDto);
        }

        public RbxDirectoryInfoPDto GetDirectoryInfo(FileFolderPDto inputPDto)
        {
            return _new_serviceClient.GetDirectoryInfo(inputPDto);
        }

        public StatusPDto CopyDnsFile(FileFolderPDto inputPDto)
        {
            return _new_serviceClient.CopyDnsFile(inputPDto);
        }

        public RbxRestoreServerPDto CheckRbxBackupExistance(RbxBackupExistencePDto input)
        {
            // Existence is checked remotely, and the answer comes back as restore-server data
            // rather than a boolean.
            return _new_serviceClient.CheckRbxBackupExistance(input);
        }

        public StatusPDto CheckUncConnectivity(UncConnectivityPDto input)
        {
            return _new_serviceClient.CheckUncConnectivity(input);
        }

        public StatusPDto CheckFtpConnectivity(FtpConnectivityPDto input)
        {
            return _new_serviceClient.CheckFtpConnectivity(input);
        }

        public StatusPDto PurgeBackups(PurgeBackupPDto input)
        {
            return _new_serviceClient.PurgeBackups(input);
        }

        /// <summary>
        /// Answers null at once without calling the agent, even when ConnectTo was never called, so
        /// callers must handle a null result.
        /// </summary>
        public FileFolderPDto GetClickAndInstallFileContent(FileContentInputPDto folderPDto)
        {
            return null;
        }

        /// <summary>
        /// Also answers null locally; a caller that treats a null status as failure will see this
        /// member as failing every time.
        /// </summary>
        public StatusPDto DeleteFolderListing(FileFolderPDto folderPDto)
        {
            return null;
        }

        public TempPathPDto GetOldWebspacePath(string webserverBackupFilePath)
        {
            // The path string is sent as given; it is interpreted on the agent's file system, not
            // locally.
            return _new_serviceClient.GetOldWebspacePath(webserverBackupFilePath);
        }

        public RbxXmlPDto GetRbxXmlData(string serverBackupPath, string backupType)
        {
            // Both strings go to the agent unchanged, and the backup type value is interpreted
            // only there.
            return _new_serviceClient.GetRbxXmlData(serverBackupPath, backupType);
        }

        public StatusPDto RemoveWebspaceExtraFiles(RbxWebspacePDto inputPDto)
        {
            return _new_serviceClient.RemoveWebspaceExtraFiles(inputPDto);
        }

        public RbxErrorsPDto RbxBackupDnsServer(RbxDnsZonesPDto input)
        {
            return _new_serviceClient.RbxBackupDnsServer(input);
        }

        public XmlFileDataPDto ReadXmlFile(string fiePath)
        {
            // The parameter is forwarded as is; the file is read by the agent, so the path must be
            // valid on its machine.
            return _new_serviceClient.ReadXmlFile(fiePath);
        }

        public StatusPDto UpdateAutoSignupFolder(AutoSignupFolderPDto input)
        {
            return _new_serviceClient.UpdateAutoSignupFolder(input);
        }

        /// <summary>
        /// Closes the client, if ConnectTo opened one.
        /// </summary>
        public void Dispose()
        {
            // Closing can throw, so the try block keeps Dispose from ever raising an exception,
            // even when a using block disposes this endpoint after a failed call.
            try
            {
                // The null test covers disposal when ConnectTo never ran; Close is skipped once
                // the channel is already closed, while a faulted channel makes Close throw, which
                // the empty catch absorbs.
                if (_new_serviceClient != null && _new_serviceClient.State != CommunicationState.Closed)
                {
                    _new_serviceClient.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        public StatusPDto MoveFolderContent(FileFolderPDto folderPDto)
        {
            // The content is moved by the agent, and the result is reported only through the
            // returned status.
            return _new_serviceClient.MoveFolderContent(folderPDto);
        }

        public FilesPDto GetFolderFiles(FileFolderPDto folderPDto)
        {
            // The file list is built remotely from the folder the request describes.
            return _new_serviceClient.GetFolderFiles(folderPDto);
        }

        public FileInfoPDto GetFileInfo(FileFolderPDto folderPDto)
        {
            // Details are gathered on the agent's machine and returned without local checks.
            return _new_serviceClient.GetFileInfo(folderPDto);
        }
    }
}
