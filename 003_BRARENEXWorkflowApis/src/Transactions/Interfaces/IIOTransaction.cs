using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.IO;
using BRARENEX.Workflow.Apis.Models.Rbx;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Contract for file and folder operations on managed servers, backup folders and transfers,
    /// identified by server id or, in one overload, by server IP.
    /// </summary>
    public interface IIOTransaction

    {
        /// <summary>
        /// The text of each file of the back end's folder that matches the pattern, in the order of their
        /// names; none when the folder is not there.
        /// </summary>
        System.Collections.Generic.List<string> ReadAllTextFilesFromFolder(string folder, string searchPattern);

        /// <summary>
        /// Runs each statement of the script (statements end with ";") on the connection given for this
        /// machine, and gives the statements run.
        /// </summary>
        System.Collections.Generic.IEnumerable<string> ExecuteSqlDbScript(System.Func<string, Models.Databases.DatabaseConnection> connectionOnMachine, string script);

        /// <summary>
        /// Writes the text to "&lt;name&gt;.sql" in the folder of the database scripts.
        /// </summary>
        void WriteToSqlFile(string content, string name);

        FileFoldersDto GetSubFoldersStructure(FileFolderSearchDto fileFolderDto);
        FileFoldersDto GetRootFolders(FileFolderSearchDto fileFolderDto);
        StatusDto CreateFile(IOOperationDto inputDto);
        StatusDto CreateFolder(IOOperationDto inputDto);
        StatusDto RenameFile(RenameObjectDto inputDto);
        StatusDto RenameFolder(RenameObjectDto inputDto);
        StatusDto DeleteFile(IOOperationDto inputDto);
        /// <summary>
        /// Overloads that take a server id and path sit beside the request-object forms, for
        /// internal callers.
        /// </summary>
        StatusDto DeleteFile(int serverId, string filePath);
        StatusDto CheckExistence(int serverId, string path);
        StatusDto DeleteFolder(IOOperationDto inputDto);
        StatusDto DeleteFolder(int serverId, string path);
        StatusDto Zip(FilesZipDto inputDto);
        StatusDto UnZip(IOOperationDto inputDto);        
        FileContentOutDto GetFileContent(FileContentInputDto inputDto);
        StatusDto SaveFileContent(FileContentInputDto inputDto);
        StatusDto SaveBinaryFileContent(FileContentInputDto inputDto);
        StatusDto ZipFolder(int serverId, FolderZipDto inputDto);
        StatusDto WriteTextToFile(int serverId, string filePath, string textToWrite);
        StatusDto CreateFolder(int serverId, string folderPath);
        StatusDto CopyFile(int serverId, string filePath,string newPath,bool overWrite,bool deleteAfterCopy);
        StatusDto ZipAndUpload(int serverId, RbxFtpCredentialsDto ftpCredentials);
        /// <summary>
        /// Waits for a file to appear at the given path, then copies it using the same overwrite
        /// and delete-after-copy flags as CopyFile.
        /// </summary>
        StatusDto WaitForMySqlFileCreation(int serverId, string fullPath,string newPath, bool uncPath, bool overWrite, bool deleteAfterCopy);
        StatusDto RecurseCopyFolder(int serverId, string sourcePath, string targetPath);
        StatusDto CopyWebspace(int serverId, RbxWebspaceDto inputDto);
        /// <summary>
        /// Returns a drive letter as a string on the target server.
        /// </summary>
        string FindNextAvailableDriveLetter(int serverId);
        string GetTempPath(int serverId);
        RbxBackupFoldersDto CreateBackupFolders(int serverId, string roleName,string backupType, string backupPath);
        RbxDirectoryInfoDto GetDirectoryInfo(int serverId, string directoryPath);

        /// <summary>
        /// The chunk (1 the first) of the zipped text file kept as session data under the key,
        /// chunks being maxSize characters; Counter tells how many there are.
        /// </summary>
        ZippedTextFileContentDto GetZippedTextFileContent(string sessionDataKey, int chunk, int maxSize);
        StatusDto CopyDnsFile(int serverId, string sourcePath, string targetpath,string zoneName,bool overWrite);
        RbxRestoreServerDto CheckRbxBackupExistence(RbxBackupExistenceDto input);
        StatusDto CheckUncConnectivity(UncConnectivityDto input);
        StatusDto CheckFtpConnectivity(FtpConnectivityDto input);
        /// <summary>
        /// The server role whose folders are browsed; the share and FTP checks as the controller
        /// hands them on, answered with their HTTP status.
        /// </summary>
        ServerRoleDto GetServerRole(int serverRoleId, int apiUserId);
        HCHttpResult<StatusDto> UncConnectivity(UncConnectivity model);
        HCHttpResult<StatusDto> FtpConnectivity(FtpConnectivity model);
        /// <summary>
        /// The FTP and UNC credentials default to empty strings, so callers pass only the set that
        /// matches the backup type.
        /// </summary>
        StatusDto PurgeBackups(int serverId, string backupType, string backupPath, int purgeDays, string ftpServer = "",
            string ftpLogin = "", string ftpPassword = "", string uncUserName = "", string uncUserPassword = "");

        StatusDto DownloadFile(FileTransferDto inputDto);
        string GetOldWebspacePath(int serverId, string webserverBackupFilePath);
        RbxXmlDto GetRbxXmlData(int serverId, string backupPath, string backupType);
        XmlFileDataDto ReadXmlFile(string fiePath);
        /// <summary>
        /// Overload of the id-based existence check that addresses the server by IP.
        /// </summary>
        StatusDto CheckExistence(string serverIp, string path);
    }
}
