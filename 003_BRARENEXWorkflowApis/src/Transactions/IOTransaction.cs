using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using BRARENEX.Common.Hooks.Interfaces;
using Newtonsoft.Json;
using BRARENEX.Common.Logging;
using System.Diagnostics;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.DataContext;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Workflow.Apis.Constants;
using BRARENEX.Common.Constants;
using BRARENEX.Workflow.Amazon;
using BRARENEX.Workflow.Apis.Models.IO;
using BRARENEX.Workflow.Apis.Models.Provision.Accounting;
using BRARENEX.Workflow.Apis.Models.Rbx;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Helpers;
using BRARENEX.Workflow.Apis.Models.IO.XmlRbx;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class IOTransaction : TransactionBase, IIOTransaction
    {
        #region Properties
        public IEndpointsTransaction Endpoints { get; set; }
        #endregion

        #region Methods
        public FileFoldersDto GetSubFoldersStructure(FileFolderSearchDto fileFolderDto)
        {
            using (var logger = new Logger())
            {

                var operationResult = new FileFoldersDto();

                try
                {
                    var resultDirs = FileSystemHelper.GetFoldersRecursively(fileFolderDto.FolderPath);
                    operationResult.FileFoldersName = resultDirs;
                    operationResult.CurrentPath = fileFolderDto.FolderPath;
                    operationResult.ErrorMessage = "";
                    operationResult.Status = OperationResults.Success;
                    operationResult.StatusCode = HttpStatusCode.OK;

                }
                catch (UnauthorizedAccessException ex)
                {
                    LogException.LogDebug(ex, "Did not have permission to access the server:" + fileFolderDto.ServerId + " - " + SecurityHelper.GetUsernameFromConfigs(SystemName) + " User: " + SecurityHelper.GetUsernameFromConfigs(SystemName));
                    operationResult.ErrorMessage = "Did not have permission to access the selected folder";
                    operationResult.Status = OperationResults.Error;
                    operationResult.StatusCode = HttpStatusCode.OK;
                }
                catch (DirectoryNotFoundException ex)
                {
                    LogException.LogDebug(ex, " - " + SecurityHelper.GetUsernameFromConfigs(SystemName) + " User: " + SecurityHelper.GetUsernameFromConfigs(SystemName));
                    operationResult.ErrorMessage = "The current path:" + fileFolderDto.FolderPath + " couldn't be found on the server.";
                    operationResult.Status = OperationResults.Error;
                    operationResult.StatusCode = HttpStatusCode.OK;
                }
                catch (FileNotFoundException ex)
                {
                    LogException.LogDebug(ex, "File - " + fileFolderDto.FolderPath + " - " + SecurityHelper.GetUsernameFromConfigs(SystemName) + " User: " + SecurityHelper.GetUsernameFromConfigs(SystemName));
                    operationResult.ErrorMessage = "The following server:" + fileFolderDto.FolderPath + " couldn't be found.";
                    operationResult.Status = OperationResults.Error;
                    operationResult.StatusCode = HttpStatusCode.OK;
                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex, "Path - " + fileFolderDto.FolderPath + " - " + SecurityHelper.GetUsernameFromConfigs(SystemName) + " User: " + SecurityHelper.GetUsernameFromConfigs(SystemName));
                    operationResult.ErrorMessage = "An error occured while communicating with the server while deleting this file";
                    operationResult.Status = OperationResults.Error;
                    operationResult.StatusCode = HttpStatusCode.OK;
                }

                return operationResult;
            }
        }
        
        public FileFoldersDto GetRootFolders(FileFolderSearchDto fileFolderDto)
        {
            using (var logger = new Logger())
            {
                var server = fileFolderDto.ServerId;
                var operationResult = new FileFoldersDto();

                try
                {
                    if (server == 0)
                    {
                        operationResult.FileFoldersName = new List<string>() {@"C:\", @"D:\"};
                    }
                    else
                    {
                        operationResult.FileFoldersName = new List<string>() { @"C:\", @"D:\" };
                    }

                    operationResult.Status = OperationResults.Success;
                    operationResult.ErrorMessage = "";
                    operationResult.StatusCode = HttpStatusCode.OK;
                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex, "Exception:{0}  User: {1} ServerId {2}", ex.Message, SecurityHelper.GetUsernameFromConfigs(SystemName) + " User: " + SecurityHelper.GetUsernameFromConfigs(SystemName), server);
                    operationResult.ErrorMessage = "An error occured while communicating with the server";
                    operationResult.Status = OperationResults.Error;
                    operationResult.StatusCode = HttpStatusCode.OK;
                }

                return operationResult;
            }
        }

        public StatusDto CreateFile(IOOperationDto inputDto)
        {
            using (var logger = new Logger())
            {
                var serverId = inputDto.ServerId;
                var operationResult = new StatusDto();
                var ip = String.Empty;

                logger.LogInfo("Start processing request");

                try
                {
                    if (serverId == 0)
                    {
                        var dir = Path.GetDirectoryName(inputDto.FilePath);
                        if (!Directory.Exists(dir)) FileSystemHelper.CreateFolder(dir);
                        FileSystemHelper.CreateFile(inputDto.FilePath);
                    }
                    else
                    {
                        // If the path doesn't exist, we create it
                        var pathExist = FileSystemHelper.FolderExists($"{ip}{Path.GetDirectoryName(inputDto.FilePath)}");
                        if (!pathExist)
                        {
                            FileSystemHelper.CreateFolder($"{ip}{Path.GetDirectoryName(inputDto.FilePath)}");

                        }
                        FileSystemHelper.CreateFile($"{ip}{inputDto.FilePath}");
                    }

                    operationResult.Status = OperationResults.Success;
                    operationResult.ErrorMessage = "";
                    operationResult.StatusCode = HttpStatusCode.OK;
                }
                catch (FileNotFoundException ex)
                {
                    LogException.LogDebug(ex, "File - " + inputDto.FilePath + " - " + SecurityHelper.GetUsernameFromConfigs(SystemName) + " UserId: " + CurrentUserId + " UserFullname: " + CurrentUserFullName + " ServerId {$serverId}");
                    operationResult.ErrorMessage = "The following server:" + inputDto.FilePath + " couldn't be found.";
                    operationResult.Status = OperationResults.Error;
                    operationResult.StatusCode = HttpStatusCode.OK;
                }
                catch (IOException ex)
                {
                    LogException.LogDebug(ex, "File - " + inputDto.FilePath + " - " + SecurityHelper.GetUsernameFromConfigs(SystemName) + " UserId: " + CurrentUserId + " UserFullname: " + CurrentUserFullName + " ServerId {$serverId}");
                    operationResult.ErrorMessage = "File couldn't be created";
                    operationResult.Status = OperationResults.Error;
                    operationResult.StatusCode = HttpStatusCode.OK;
                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex, ex.Message + " " + SecurityHelper.GetUsernameFromConfigs(SystemName) + " UserId: " + CurrentUserId + " UserFullname: " + CurrentUserFullName + " ServerId {$serverId}" + "\r\n" + ex.InnerException);
                    operationResult.ErrorMessage = "An error occured while communicating with the server while creating this file";
                    operationResult.Status = OperationResults.Error;
                    operationResult.StatusCode = HttpStatusCode.InternalServerError;
                    return operationResult;
                }

                return operationResult;
            }
        }

        public StatusDto CreateFolder(IOOperationDto inputDto)
        {
            using (var logger = new Logger())
            {

                StatusDto operationResult;
                var serverId = inputDto.ServerId;

                operationResult = CreateFolder(serverId, inputDto.FilePath);

                return operationResult;

            }
        }

        public StatusDto CreateFolder(int serverId, string folderPath)
        {
            using (var logger = new Logger())
            {
                var operationResult = new StatusDto();
                var ip = String.Empty;

                logger.LogInfo(@"Start processing request - {serverId} - {folderPath}");
                logger.LogInfo(@"Start querying credentials");

                try
                {
                    if (serverId == 0)
                    {
                        var dir = Path.GetDirectoryName(folderPath);
                        if (!Directory.Exists(dir)) FileSystemHelper.CreateFolder(dir);

                    }
                    else
                    {
                        var isLocalFolderPath = folderPath.ToUpper().Contains(@"D:\") || folderPath.ToUpper().Contains(@"C:\");
                        // If the path doesn't exist, we create it
                        var pathExist = FileSystemHelper.FolderExists(isLocalFolderPath ? $"{ip}{folderPath}" : $"{folderPath}");
                        logger.LogInfo($"PathExists {pathExist} - {(isLocalFolderPath ? $"{ip}{folderPath}" : $"{folderPath}")}");
                        if (pathExist) logger.LogInfo("Folder already exists");
                        if (!pathExist)
                        {
                            FileSystemHelper.CreateFolder(isLocalFolderPath ? $"{ip}{folderPath}" : $"{folderPath}");
                            logger.LogInfo("Folder Created");
                        }

                    }
                }
                catch (IOException ex)
                {
                    LogException.LogDebug(ex, ex.Message + " " + SecurityHelper.GetUsernameFromConfigs(SystemName) + " UserId: " + CurrentUserId + " UserFullname: " + CurrentUserFullName + " ServerId {$serverId}");
                    operationResult.ErrorMessage = "Folder cannot be created";
                    operationResult.Status = OperationResults.Error;
                    operationResult.StatusCode = HttpStatusCode.OK;
                    return operationResult;
                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex, ex.Message + " " + SecurityHelper.GetUsernameFromConfigs(SystemName) + " UserId: " + CurrentUserId + " UserFullname: " + CurrentUserFullName + " ServerId {$serverId}");
                    operationResult.ErrorMessage = "An error occured while creating this folder('" + folderPath + "')";
                    operationResult.Status = OperationResults.Error;
                    operationResult.StatusCode = HttpStatusCode.OK;
                    return operationResult;
                }

                operationResult.Status = OperationResults.Success;
                operationResult.ErrorMessage = "";
                operationResult.StatusCode = HttpStatusCode.OK;

                logger.LogInfo(@"End processing request - {serverId} - {folderPath}");

                return operationResult;
            }
        }

        public StatusDto RenameFile(RenameObjectDto inputDto)
        {
            using (var logger = new Logger())
            {
                var serverId = inputDto.ServerId;
                var operationResult = new StatusDto();
                var ip = String.Empty;

                try
                {
                    if (serverId == 0)
                    {
                        var dir = inputDto.FilePath.Substring(0, inputDto.FilePath.LastIndexOf(@"\", StringComparison.Ordinal));
                        FileSystemHelper.RenameFile($"{dir}{@"\"}{inputDto.FileOldPath}", $"{dir}{@"\"}{inputDto.FileNewPath}");
                    }
                    else
                    {
                        // Check if the file to rename exists
                        var pathExists = FileSystemHelper.FileExists($"{ip}{inputDto.FileOldPath}");
                        if (!pathExists)
                        {
                            operationResult.ErrorMessage = $"Couldn't find original file named '{"Yolo"}'";
                            operationResult.Status = OperationResults.Error;
                            operationResult.StatusCode = HttpStatusCode.OK;
                            return operationResult;
                        }

                        var destPathExists = FileSystemHelper.FileExists($"{ip}{inputDto.FileNewPath}");
                        if (!destPathExists)
                        {
                            operationResult.ErrorMessage = $"New file path couldn't be found '{"Yolo"}'";
                            operationResult.Status = OperationResults.Error;
                            operationResult.StatusCode = HttpStatusCode.OK;
                            return operationResult;
                        }

                        // Rename Path
                        FileSystemHelper.RenameFile($"{ip}{inputDto.FileOldPath}", $"{ip}{inputDto.FileNewPath}");
                    }

                    operationResult.Status = OperationResults.Success;
                    operationResult.ErrorMessage = "";
                    operationResult.StatusCode = HttpStatusCode.OK;
                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex, ex.Message + " " + SecurityHelper.GetUsernameFromConfigs(SystemName) + " UserId: " + CurrentUserId + " UserFullname: " + CurrentUserFullName + " ServerId {$serverId}");
                    operationResult.ErrorMessage = "An error occured while renaming the folder";
                    operationResult.Status = OperationResults.Error;
                    operationResult.StatusCode = HttpStatusCode.OK;
                }

                return operationResult;
            }
        }

        public StatusDto RenameFolder(RenameObjectDto inputDto)
        {
            using (var logger = new Logger())
            {
                var serverId = inputDto.ServerId;
                var operationResult = new StatusDto();
                var ip = String.Empty;

                logger.LogInfo("Start processing request");

                try
                {
                    if (serverId == 0)
                    {
                        var directoryInfo = new DirectoryInfo(Path.GetDirectoryName(inputDto.FileOldPath));
                        if (!directoryInfo.Exists) FileSystemHelper.CreateFolder(directoryInfo.FullName);
                        var destDirectoryInfo = new DirectoryInfo(Path.GetDirectoryName(inputDto.FileNewPath));
                        if (!destDirectoryInfo.Exists) FileSystemHelper.CreateFolder(destDirectoryInfo.FullName);

                        FileSystemHelper.RenameDirectory(inputDto.FileOldPath, inputDto.FileNewPath);
                    }
                    else
                    {
                        // Check if the folder to rename exists
                        var pathExists = FileSystemHelper.FolderExists($"{ip}{inputDto.FilePath}{inputDto.FileOldName}");
                        if (!pathExists)
                        {
                            operationResult.ErrorMessage = $"Couldn't find original folder named '{""}'";
                            operationResult.Status = OperationResults.Error;
                            operationResult.StatusCode = HttpStatusCode.OK;
                            return operationResult;
                        }

                        var destPathExists = FileSystemHelper.FolderExists($"{ip}{inputDto.FilePath}{inputDto.FileNewName}");
                        if (destPathExists)
                        {
                            operationResult.ErrorMessage = $"Folder already exists '{""}'";
                            operationResult.Status = OperationResults.Error;
                            operationResult.StatusCode = HttpStatusCode.OK;
                            return operationResult;
                        }

                        // Rename Path
                        FileSystemHelper.RenameDirectory($"{ip}{inputDto.FilePath}{inputDto.FileOldName}", $"{ip}{inputDto.FilePath}{inputDto.FileNewName}");
                    }

                    operationResult.Status = OperationResults.Success;
                    operationResult.ErrorMessage = "";
                    operationResult.StatusCode = HttpStatusCode.OK;
                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex, ex.Message + " " + SecurityHelper.GetUsernameFromConfigs(SystemName) +
                    " UserId: " + CurrentUserId + " UserFullname: " + CurrentUserFullName + " ServerId {$serverId}");
                    operationResult.ErrorMessage = "An error occured while renaming the folder";
                    operationResult.Status = OperationResults.Error;
                    operationResult.StatusCode = HttpStatusCode.InternalServerError;
                    return operationResult;
                }

                return operationResult;
            }
        }

        public StatusDto DeleteFile(IOOperationDto inputDto)
        {
            using (var logger = new Logger())
            {
                var operationResult = new StatusDto();

                FileSystemHelper.DeleteFile(inputDto.FilePath);

                return operationResult;
            }
        }
        
        public StatusDto DeleteFile(int serverId, string filePath)
        {
            using (var logger = new Logger())
            {
                StatusDto operationResult;
                if (serverId == 0)
                {
                    try
                    {
                        if (FileSystemHelper.FileExists(filePath))
                        {
                            FileSystemHelper.DeleteFile(filePath);
                            operationResult = new StatusDto
                            {
                                StatusCode = HttpStatusCode.OK,
                                Status = OperationResults.Success
                            };
                            return operationResult;
                        }
                        operationResult = new StatusDto
                        {
                            Status = OperationResults.Error,
                            StatusCode = HttpStatusCode.NotFound,
                            ErrorMessage = String.Empty
                        };
                        return operationResult;
                    }
                    catch (Exception ex)
                    {
                        LogException.LogDebug(ex);
                        operationResult = new StatusDto
                        {
                            ErrorMessage = $"An error occured while deleting this file '{filePath}'",
                            StatusCode = HttpStatusCode.InternalServerError,
                            Status = OperationResults.Error
                        };
                        return operationResult;
                    }
                    finally
                    {
                        logger.LogInfo(@"End processing delete file result");
                    }
                }
                return null;
            }
        }
        #region Existence
        public StatusDto CheckExistence(int serverId, string path)
        {
            using (var logger = new Logger())
            {
                return CheckExistence(String.Empty, path);
            }
        }

        public StatusDto CheckExistence(string serverIp, string path)
        {
            using (var logger = new Logger())
            {
                var operationResult = new StatusDto();

                if (serverIp == String.Empty)
                {
                    if (FileSystemHelper.FileExists(path))
                    {
                        operationResult.ErrorMessage = "";
                        operationResult.StatusCode = HttpStatusCode.OK;
                        operationResult.Status = OperationResults.Success;

                        return operationResult;
                    }

                    if (FileSystemHelper.FolderExists(path))
                    {
                        operationResult.ErrorMessage = "";
                        operationResult.StatusCode = HttpStatusCode.OK;
                        operationResult.Status = OperationResults.Success;

                        return operationResult;
                    }

                    operationResult.ErrorMessage = "File/Folder doesn't exist";
                    operationResult.StatusCode = HttpStatusCode.OK;
                    operationResult.Status = OperationResults.Error;
                    return operationResult;
                }

                if (FileSystemHelper.FileExists($"{serverIp}{path}"))
                {
                    operationResult.ErrorMessage = "";
                    operationResult.StatusCode = HttpStatusCode.OK;
                    operationResult.Status = OperationResults.Success;

                    return operationResult;
                }

                if (FileSystemHelper.FolderExists($"{serverIp}{path}"))
                {
                    operationResult.ErrorMessage = "";
                    operationResult.StatusCode = HttpStatusCode.OK;
                    operationResult.Status = OperationResults.Success;

                    return operationResult;
                }


                operationResult.ErrorMessage = "File/Folder doesn't exist";
                operationResult.StatusCode = HttpStatusCode.OK;
                operationResult.Status = OperationResults.Error;
                return operationResult;
            }
        }
        #endregion

        public StatusDto DeleteFolder(IOOperationDto inputDto)
        {
            using (var logger = new Logger())
            {
                var serverId = inputDto.ServerId;
                var operationResult = new StatusDto();
                if (serverId == 0)
                {
                    operationResult = DeleteFolder(serverId, inputDto.FilePath);
                }
                else
                {
                    if (FileSystemHelper.FolderExists(inputDto.FilePath))
                        FileSystemHelper.DeleteFolder(inputDto.FilePath);
                }

                return operationResult;
            }
        }
        
        public StatusDto DeleteFolder(int serverId, string path)
        {
            using (var logger = new Logger())
            {
                var operationResult = new StatusDto();

                logger.LogInfo($"DeleteFolder: ServerId {serverId} / {path}");

                if (serverId == 0)
                {
                    try
                    {
                        if (FileSystemHelper.FolderExists(path))
                        {
                            FileSystemHelper.DeleteFolder(path);
                        }

                    }
                    catch (UnauthorizedAccessException ex)
                    {
                        LogException.LogDebug(ex, "File - " + path + " - " + SecurityHelper.GetUsernameFromConfigs(SystemName) + " UserId: " + CurrentUserId + " UserFullname: " + CurrentUserFullName + @" ServerId {$serverId}");
                        operationResult.ErrorMessage = "Did not have permission to access the selected file";
                        operationResult.Status = OperationResults.Error;
                        operationResult.StatusCode = HttpStatusCode.OK;
                        return operationResult;
                    }
                    catch (DirectoryNotFoundException ex)
                    {
                        LogException.LogDebug(ex, "File - " + path + " - " + SecurityHelper.GetUsernameFromConfigs(SystemName) + " UserId: " + CurrentUserId + " UserFullname: " + CurrentUserFullName + @" ServerId {$serverId}");
                        operationResult.ErrorMessage = "The following folder:" + path + " couldn't be found.";
                        operationResult.Status = OperationResults.Error;
                        operationResult.StatusCode = HttpStatusCode.OK;
                        return operationResult;
                    }
                    catch (Exception ex)
                    {
                        LogException.LogDebug(ex, "File - " + path + " - " + SecurityHelper.GetUsernameFromConfigs(SystemName) + " UserId: " + CurrentUserId + " UserFullname: " + CurrentUserFullName + @" ServerId {$serverId}");
                        operationResult.ErrorMessage = ex.Message.Contains("because it is being used by another process") ? "The process cannot access the folder because it's being used by another process or another program on the server" : "An error occured while communicating with the server while deleting this file";
                        operationResult.Status = OperationResults.Error;
                        operationResult.StatusCode = HttpStatusCode.InternalServerError;
                        return operationResult;
                    }

                    operationResult.Status = OperationResults.Success;
                    operationResult.ErrorMessage = "";
                    operationResult.StatusCode = HttpStatusCode.OK;
                    return operationResult;
                }

                return operationResult;
            }
        }

        public StatusDto Zip(FilesZipDto inputDto)
        {
            using (var logger = new Logger())
            {
                var operationResult = new StatusDto();

                try
                {
                }
                catch (FileNotFoundException ex)
                {
                    LogException.LogDebug(ex, "File - " + inputDto.ZipPath + " - " + SecurityHelper.GetUsernameFromConfigs(SystemName) + " User: " + SecurityHelper.GetUsernameFromConfigs(SystemName) + " ServerId {$serverId}");
                    operationResult.ErrorMessage = "The following server:" + inputDto.ZipPath + " couldn't be found.";
                    operationResult.Status = OperationResults.Error;
                    operationResult.StatusCode = HttpStatusCode.OK;
                    return operationResult;
                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex, "File - " + inputDto.FilesPath + " - " + SecurityHelper.GetUsernameFromConfigs(SystemName) + " User: " + SecurityHelper.GetUsernameFromConfigs(SystemName) + " ServerId {$serverId}");
                    operationResult.ErrorMessage = "An error occured while communicating with the server while zipping this file";
                    operationResult.Status = OperationResults.Error;
                    operationResult.StatusCode = HttpStatusCode.OK;
                    return operationResult;
                }

                operationResult.Status = OperationResults.Success;
                operationResult.ErrorMessage = "";
                operationResult.StatusCode = HttpStatusCode.OK;

                return operationResult;
            }
        }

        public StatusDto UnZip(IOOperationDto inputDto)
        {
            using (var logger = new Logger())
            {
                var operationResult = new StatusDto();

                try
                {
                    ZipFile.ExtractToDirectory(inputDto.FilePath, inputDto.DestinationFilePath);
                }
                catch (FileNotFoundException ex)
                {
                    LogException.LogDebug(ex, "File - " + inputDto.FilePath + " - " + SecurityHelper.GetUsernameFromConfigs(SystemName) + " UserId: " + CurrentUserId + " UserFullname: " + CurrentUserFullName + @" ServerId {$serverId}");
                    operationResult.ErrorMessage = "The following server:" + inputDto.FilePath + " couldn't be found.";
                    operationResult.Status = OperationResults.Error;
                    operationResult.StatusCode = HttpStatusCode.OK;
                    return operationResult;
                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex, "File - " + inputDto.FilePath + " - " + SecurityHelper.GetUsernameFromConfigs(SystemName) + " UserId: " + CurrentUserId + " UserFullname: " + CurrentUserFullName + " ServerId {$serverId}");
                    operationResult.ErrorMessage = "An error occured while communicating with the server while unziping this file";
                    operationResult.Status = OperationResults.Error;
                    operationResult.StatusCode = HttpStatusCode.OK;
                    return operationResult;
                }

                operationResult.Status = OperationResults.Success;
                operationResult.ErrorMessage = "";
                operationResult.StatusCode = HttpStatusCode.OK;

                return operationResult;
            }
        }

        public FileContentOutDto GetFileContent(FileContentInputDto inputDto)
        {
            using (var logger = new Logger())
            {
                var serverId = inputDto.ServerId;
                var operationResult = new FileContentOutDto();

                try
                {
                    if (serverId == 0)
                    {
                        operationResult.Content = FileSystemHelper.ReadFileContent(inputDto.FilePath);
                    }


                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex, inputDto.FilePath + " " + (SecurityHelper.GetUsernameFromConfigs(SystemName)) + " UserId: " + CurrentUserId + " UserFullname: " + CurrentUserFullName + @" ServerId {$serverId}");
                    operationResult.ErrorMessage = "An error occured while reading this file";
                    operationResult.Status = OperationResults.Error;
                    operationResult.StatusCode = HttpStatusCode.OK;

                    return operationResult;
                }

                operationResult.Status = OperationResults.Success;
                operationResult.ErrorMessage = "";
                operationResult.StatusCode = HttpStatusCode.OK;

                return operationResult;
            }
        }

        public StatusDto SaveFileContent(FileContentInputDto inputDto)
        {
            using (var logger = new Logger())
            {
                var serverId = inputDto.ServerId;
                var operationResult = new StatusDto();

                try
                {
                    if (serverId == 0)
                    {
                        if (FileSystemHelper.FileExists(inputDto.FilePath))
                        {
                            FileSystemHelper.SaveFileContent(inputDto.FilePath, inputDto.Content);
                        }

                    }

                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex);
                    operationResult.ErrorMessage = "An error occured while editing this file, make sure that the file isn't opened in another application. (For Linux servers: Don't use firefox or Chrome)";
                    operationResult.Status = OperationResults.Error;
                    operationResult.StatusCode = HttpStatusCode.OK;

                    return operationResult;
                }

                operationResult.Status = OperationResults.Success;
                operationResult.ErrorMessage = "";
                operationResult.StatusCode = HttpStatusCode.OK;

                return operationResult;
            }
        }

        public StatusDto SaveBinaryFileContent(FileContentInputDto inputDto)
        {
            using (var logger = new Logger())
            {
                var serverId = inputDto.ServerId;
                var operationResult = new StatusDto();

                try
                {
                    if (serverId == 0)
                    {
                        FileSystemHelper.SaveBinaryFileContent(inputDto.FilePath, inputDto.Content);
                    }

                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex, "File - " + inputDto.FilePath + " - " + SecurityHelper.GetUsernameFromConfigs(SystemName) + " User: " + SecurityHelper.GetUsernameFromConfigs(SystemName) + " ServerId {$serverId}");
                    operationResult.ErrorMessage = "An error occured while editing this file";
                    operationResult.Status = OperationResults.Error;
                    operationResult.StatusCode = HttpStatusCode.OK;

                    return operationResult;
                }

                operationResult.Status = OperationResults.Success;
                operationResult.ErrorMessage = "";
                operationResult.StatusCode = HttpStatusCode.OK;

                return operationResult;
            }
        }

        public StatusDto ZipFolder(int serverId, FolderZipDto inputDto)
        {
            using (var logger = new Logger())
            {
                var operationResult = new StatusDto();
                var ip = "";

                try
                {
                    FilePath filePath = new FilePath(inputDto.FilesPath);

                    logger.LogInfo($"serverId {serverId} : inputDto {JsonConvert.SerializeObject(inputDto)}");

                    if (serverId == 0)
                    {
                        if (FileSystemHelper.FileExists(inputDto.FilesPath) || FileSystemHelper.FolderExists(inputDto.FilesPath))
                        {
                            logger.LogInfo("START");
                            String exepath = inputDto.ZipPath;
                            FilePath.ZipFile(@"" + filePath.FilesDir + "\\" + filePath.whenbox + "", exepath);
                            logger.LogInfo("END");

                            operationResult = new StatusDto
                            {
                                StatusCode = HttpStatusCode.OK,
                                Status = OperationResults.Success
                            };
                            return operationResult;
                        }
                        operationResult = new StatusDto
                        {
                            ErrorMessage = String.Empty,
                            StatusCode = HttpStatusCode.NotFound,
                            Status = OperationResults.Error
                        };
                        return operationResult;
                    }
                    else
                    {
                        logger.LogInfo("Checking folderpath locale");
                        if (FileSystemHelper.FileExists(inputDto.FilesPath))
                        {
                            logger.LogInfo("START");
                            String exepath = inputDto.ZipPath;
                            FilePath.ZipFile(@"" + filePath.FilesDir + "\\" + filePath.whenbox + "", exepath);
                            logger.LogInfo("END");
                            
                            operationResult = new StatusDto
                            {
                                StatusCode = HttpStatusCode.OK,
                                Status = OperationResults.Success
                            };
                            return operationResult;
                        }
                        else
                        {
                            logger.LogInfo("Checking folderpath unc");
                            if (FileSystemHelper.FolderExists(@"IP" + ip + inputDto.FilesPath))
                            {
                                ZipFile.CreateFromDirectory(@"IP" + ip + inputDto.FilesPath, inputDto.ZipPath);

                                operationResult = new StatusDto
                                {
                                    StatusCode = HttpStatusCode.OK,
                                    Status = OperationResults.Success
                                };
                                return operationResult;
                            }
                        }

                        operationResult = new StatusDto
                        {
                            Status = OperationResults.Error,
                            StatusCode = HttpStatusCode.NotFound,
                            ErrorMessage = String.Empty
                        };
                    }
                }
                catch (IOException ex)
                {
                    LogException.LogDebug(ex, "File - " + inputDto.FilesPath + " - " + SecurityHelper.GetUsernameFromConfigs(SystemName) + " User: " + SecurityHelper.GetUsernameFromConfigs(SystemName) + " ServerId {$serverId}");
                    operationResult.ErrorMessage = "The following server:" + inputDto.ZipPath + " couldn't be found.";
                    operationResult.Status = OperationResults.Error;
                    operationResult.StatusCode = HttpStatusCode.OK;
                    return operationResult;
                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex);
                    operationResult.ErrorMessage = "An error occured while communicating with the server while zipping this folder '" + inputDto.FilesPath + "'";
                    operationResult.Status = OperationResults.Error;
                    operationResult.StatusCode = HttpStatusCode.OK;
                    return operationResult;
                }

                operationResult.Status = OperationResults.Success;
                operationResult.ErrorMessage = "";
                operationResult.StatusCode = HttpStatusCode.OK;

                return operationResult;
            }
        }

        public StatusDto CopyFile(int serverId, string filePath, string newPath, bool overWrite, bool deleteAfterCopy)
        {
            using (var logger = new Logger())
            {
                var response = new StatusDto();
                logger.LogInfo($"Serverid: {serverId} - File path: {filePath}");

                try
                {
                    if (serverId == 0)
                    {
                        FileSystemHelper.MoveFolderTo(@"" + filePath + "", @"" + newPath + "");
                    }
                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex, $@"CopyFile - filePath:{filePath}");
                    response.ErrorMessage = "Couldn't copy file";
                    response.Status = OperationResults.Error;
                    response.StatusCode = HttpStatusCode.OK;
                    return response;
                }

                response.Status = OperationResults.Success;
                response.ErrorMessage = "";
                response.StatusCode = HttpStatusCode.OK;

                return response;
            }
        }

        public StatusDto DownloadFile(FileTransferDto inputDto)
        {
            using (var logger = new Logger())
            {
                var serverId = inputDto.ServerId;
                var operationResult = new StatusDto();

                Uri uri;

                try
                {
                    uri = new Uri(inputDto.SourcePath);
                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex);
                    operationResult.ErrorMessage = $"Source path isn't a URL {inputDto.SourcePath}";
                    operationResult.Status = OperationResults.Error;
                    operationResult.StatusCode = HttpStatusCode.OK;

                    return operationResult;
                }

                logger.LogInfo(uri.ToString());
                HttpResponseMessage response;
                try
                {
                    response = Task.Run(() => GetAsyncResult(new HttpClient(), inputDto.SourcePath)).Result;
                    logger.LogInfo(response.StatusCode.ToString());
                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex);
                    operationResult.ErrorMessage = "Request took too much time, please try again and retry within couple of seconds";
                    operationResult.Status = OperationResults.Error;
                    operationResult.StatusCode = HttpStatusCode.OK;

                    return operationResult;
                }

                if (!response.IsSuccessStatusCode)
                {
                    operationResult.ErrorMessage = $"File is not available at this URL {inputDto.SourcePath}";
                    operationResult.Status = OperationResults.Error;
                    operationResult.StatusCode = HttpStatusCode.OK;

                    return operationResult;
                }

                if (serverId == 0)
                {
                    try
                    {
                        if (FileSystemHelper.FolderExists(inputDto.DestinationPath))
                        {
                            operationResult.ErrorMessage = "Cannot write file, there is already a folder with the same name at the destination";
                            operationResult.Status = OperationResults.Error;
                            operationResult.StatusCode = HttpStatusCode.OK;

                            return operationResult;
                        }
                        if (FileSystemHelper.FileExists(inputDto.DestinationPath))
                        {
                            operationResult.ErrorMessage = "File already exists at destination with the same name";
                            operationResult.Status = OperationResults.Error;
                            operationResult.StatusCode = HttpStatusCode.OK;

                            return operationResult;
                        }

                        FileSystemHelper.DownloadFile(inputDto.SourcePath, inputDto.DestinationPath);
                        if (FileSystemHelper.FileExists(inputDto.DestinationPath))
                        {
                            operationResult.ErrorMessage = "";
                            operationResult.Status = OperationResults.Success;
                            operationResult.StatusCode = HttpStatusCode.OK;

                            return operationResult;
                        }

                        operationResult.ErrorMessage = "File couldn't be saved at destination";
                        operationResult.Status = OperationResults.Error;
                        operationResult.StatusCode = HttpStatusCode.OK;

                        return operationResult;
                    }
                    catch (DirectoryNotFoundException ex)
                    {
                        LogException.LogDebug(ex);
                        operationResult.ErrorMessage = "Source/destination folder doesn't exist";
                        operationResult.Status = OperationResults.Error;
                        operationResult.StatusCode = HttpStatusCode.OK;

                        return operationResult;
                    }
                    catch (UnauthorizedAccessException ex)
                    {
                        LogException.LogDebug(ex);
                        operationResult.ErrorMessage = "You don't have the required permission to access this folder";
                        operationResult.Status = OperationResults.Error;
                        operationResult.StatusCode = HttpStatusCode.OK;

                        return operationResult;
                    }
                    catch (Exception ex)
                    {
                        LogException.LogDebug(ex);
                        operationResult.ErrorMessage = "An error occured while downloading this file: " + inputDto.SourcePath;
                        operationResult.Status = OperationResults.Error;
                        operationResult.StatusCode = HttpStatusCode.OK;

                        return operationResult;
                    }
                }
                else
                {
                    return null;
                }
            }
        }

        public XmlFileDataDto ReadXmlFile(string fiePath)
        {
            using (var logger = new Logger())
            {
                var operationResult = new XmlFileDataDto();

                try
                {
                    XmlDocument xml = new XmlDocument();
                    xml.XmlResolver = null;
                    xml.Load(fiePath);

                    operationResult.Status = OperationResults.Success;
                    operationResult.ErrorMessage = "";
                    operationResult.StatusCode = HttpStatusCode.OK;
                    operationResult.XmlFileData = xml.InnerXml;
                    return operationResult;
                }
                catch (FileNotFoundException ex)
                {
                    LogException.LogDebug(ex, "File - " + fiePath + " was not found. " + SecurityHelper.GetUsernameFromConfigs(SystemName));
                    operationResult.ErrorMessage = "File was not found";
                    operationResult.Status = OperationResults.Error;
                    operationResult.StatusCode = HttpStatusCode.OK;
                    return operationResult;
                }
                catch (XmlException ex)
                {
                    LogException.LogDebug(ex, "File - " + fiePath + " has incorrect Xml format. " + SecurityHelper.GetUsernameFromConfigs(SystemName));
                    operationResult.ErrorMessage = "Xml couldn't be parsed";
                    operationResult.Status = OperationResults.Error;
                    operationResult.StatusCode = HttpStatusCode.OK;
                    return operationResult;
                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex);
                    logger.LogError($@"Exception: {ex}");
                    operationResult.ErrorMessage = "An error occured while creating the link";
                    operationResult.Status = OperationResults.Error;
                    operationResult.StatusCode = HttpStatusCode.OK;
                    return operationResult;
                }
            }
        }

        public RbxDirectoryInfoDto GetDirectoryInfo(int serverId, string directoryPath)
        {
            using (var logger = new Logger())
            {
                var operationResult = new RbxDirectoryInfoDto
                {
                    Status = OperationResults.Error,
                    StatusCode = HttpStatusCode.OK,
                    ErrorMessage = string.Empty
                };

                try
                {
                    if (serverId == 0)
                    {
                        var directoryInfo = new DirectoryInfo(directoryPath);
                        operationResult.DirectoryModificationTime = directoryInfo.LastWriteTime;
                    }
                    else
                    {
                        throw new Exception("This functionality can only be applied locally for now");
                    }
                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex);
                    operationResult.ErrorMessage = $@"Error:{ex.Message}";
                    operationResult.Status = OperationResults.Error;
                    operationResult.StatusCode = HttpStatusCode.InternalServerError;
                    return operationResult;
                }

                operationResult.Status = OperationResults.Success;
                operationResult.ErrorMessage = string.Empty;
                operationResult.StatusCode = HttpStatusCode.OK;

                return operationResult;
            }
        }

        public StatusDto WriteTextToFile(int serverId, string filePath, string textToWrite)
        {
            using (var logger = new Logger())
            {
                var operationResult = new StatusDto
                {
                    Status = OperationResults.Error,
                    StatusCode = HttpStatusCode.OK,
                    ErrorMessage = string.Empty
                };
                try
                {
                    if (serverId == 0)
                    {
                        FileSystemHelper.WriteTextToFile(filePath, textToWrite);
                    }
                    else
                    {
                        throw new Exception("This functionality can only be applied locally for now");
                    }
                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex);
                    operationResult.ErrorMessage = $@"Error:{ex.Message}";
                    operationResult.Status = OperationResults.Error;
                    operationResult.StatusCode = HttpStatusCode.InternalServerError;
                    return operationResult;
                }

                operationResult.Status = OperationResults.Success;
                operationResult.ErrorMessage = string.Empty;
                operationResult.StatusCode = HttpStatusCode.OK;

                return operationResult;
            }
        }

        public StatusDto ZipAndUpload(int serverId, RbxFtpCredentialsDto ftpCredentials)
        {
            using (var logger = new Logger())
            {
                var operationResult = new StatusDto
                {
                    Status = OperationResults.Error,
                    StatusCode = HttpStatusCode.OK,
                    ErrorMessage = string.Empty
                };

                try
                {
                    if (serverId == 0)
                    {

                    }
                    else
                    {
                        operationResult = new StatusDto
                        {
                            Status = OperationResults.Success,
                            StatusCode = HttpStatusCode.OK
                        };
                    }
                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex);
                    operationResult.ErrorMessage = $@"Error:{ex.Message}";
                    operationResult.Status = OperationResults.Error;
                    operationResult.StatusCode = HttpStatusCode.InternalServerError;
                    return operationResult;
                }

                operationResult.Status = OperationResults.Success;
                operationResult.ErrorMessage = string.Empty;
                operationResult.StatusCode = HttpStatusCode.OK;

                return operationResult;
            }
        }

        public StatusDto WaitForMySqlFileCreation(int serverId, string fullPath, string newPath, bool uncPath, bool overWrite, bool deleteAfterCopy)
        {
            using (var logger = new Logger())
            {
                var operationResult = new StatusDto
                {
                    Status = OperationResults.Error,
                    StatusCode = HttpStatusCode.OK,
                    ErrorMessage = string.Empty
                };

                try
                {
                    if (serverId == 0)
                    {
                    }
                    else
                    {
                        logger.LogInfo("Waiting for mysql file");
                    }

                    return operationResult;
                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex);
                    operationResult = new StatusDto
                    {
                        Status = OperationResults.Error,
                        ErrorMessage = $@"An error occured while trying to wait for a file {fullPath}",
                        StatusCode = HttpStatusCode.InternalServerError
                    };

                    return operationResult;
                }
            }
        }

        public StatusDto RecurseCopyFolder(int serverId, string sourcePath, string targetPath)
        {
            using (var logger = new Logger())
            {
                var operationResult = new StatusDto
                {
                    Status = OperationResults.Error,
                    StatusCode = HttpStatusCode.OK,
                    ErrorMessage = String.Empty
                };

                try
                {
                    if (serverId == 0)
                    {
                        FileSystemHelper.CopyFilesRecursively(sourcePath, targetPath);
                        operationResult = new StatusDto
                        {
                            StatusCode = HttpStatusCode.OK,
                            Status = OperationResults.Success
                        };
                    }
                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex);
                    operationResult.ErrorMessage = "An error occured while copying a folder";
                    operationResult.Status = OperationResults.Error;
                    operationResult.StatusCode = HttpStatusCode.OK;
                    return operationResult;
                }

                operationResult.Status = OperationResults.Success;
                operationResult.ErrorMessage = "";
                operationResult.StatusCode = HttpStatusCode.OK;

                return operationResult;
            }
        }

        public StatusDto CopyWebspace(int serverId, RbxWebspaceDto inputDto)
        {
            using (var logger = new Logger())
            {
                var operationResult = new StatusDto
                {
                    Status = OperationResults.Error,
                    StatusCode = HttpStatusCode.OK,
                    ErrorMessage = String.Empty
                };

                try
                {
                    if (serverId == 0)
                    {
                        FileSystemHelper.CopyFilesRecursively(inputDto.ExtractedWebSpacePath, inputDto.WebSpacePath);
                        operationResult.Status = OperationResults.Success;
                        operationResult.StatusCode = HttpStatusCode.OK;
                        return operationResult;
                    }

                    operationResult.ErrorMessage = $@"Not working for remote endpoints";
                    operationResult.Status = OperationResults.Error;
                    operationResult.StatusCode = HttpStatusCode.NotFound;
                    return operationResult;
                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex);
                    operationResult.ErrorMessage = "An error occured while copying a folder";
                    operationResult.Status = OperationResults.Error;
                    operationResult.StatusCode = HttpStatusCode.InternalServerError;
                    return operationResult;
                }
            }
        }

        public string FindNextAvailableDriveLetter(int serverId)
        {
            using (var logger = new Logger())
            {
                string driveLetter = null;

                try
                {
                    if (serverId == 0)
                    {
                        driveLetter = FileSystemHelper.ComObjectGetNextAvailableLetter();
                        return driveLetter;
                    }
                    throw new Exception("This functionality can only be applied locally for now");
                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex);
                    throw;
                }
            }
        }

        public string GetTempPath(int serverId)
        {
            using (var logger = new Logger())
            {
                string tempPath = null;
                try
                {
                    if (serverId == 0)
                    {
                        tempPath = Path.GetTempPath();
                        return tempPath;
                    }
                    throw new Exception("This functionality can only be applied locally for now");
                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex);
                    throw;
                }
            }
        }

        public RbxBackupFoldersDto CreateBackupFolders(int serverId, string roleName, string backupType, string backupPath)
        {
            using (var logger = new Logger())
            {
                string localPath = null;
                string remotePath = null;
                try
                {
                    if (serverId == 0)
                    {
                        localPath = FileSystemHelper.RbxHyperVBackupRoot.TrimEnd('\\') + $@"\{roleName}\{backupType}";
                        remotePath = $@"{localPath}\{backupPath.TrimEnd('\\')}";

                        FileSystemHelper.CreateFolder(remotePath);
                        for (var i = 0; i <= 10; i++)
                        {
                            var increm = i.ToString("00");

                            if (i== 0)
                                FileSystemHelper.CreateFolder($@"{remotePath}\{increm}");
                       // Create local folders if they don't exist
                            FileSystemHelper.CreateFolder($@"{localPath}\ssl\{increm}");
                            FileSystemHelper.CreateFolder($@"{localPath}\springboot\{increm}");
                            FileSystemHelper.CreateFolder($@"{localPath}\jsp\{increm}");
                            FileSystemHelper.CreateFolder($@"{localPath}\web\{increm}");
                            FileSystemHelper.CreateFolder($@"{localPath}\mysql\{increm}");
                            FileSystemHelper.CreateFolder($@"{localPath}\mysql\transaction\{increm}");
                            FileSystemHelper.CreateFolder($@"{localPath}\vhost\{increm}");
                        }

                        return new RbxBackupFoldersDto
                        {
                            ErrorMessage = "",
                            Status = OperationResults.Success
                        };
                    }

                    throw new Exception("This functionality can only be applied locally for now");
                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex);
                    return new RbxBackupFoldersDto
                    {
                        ErrorMessage = "An error occured while creating backup folders",
                        Status = OperationResults.Error
                    };
                }
            }
        }

        public StatusDto CopyDnsFile(int serverId, string sourcePath, string targetpath, string zoneName, bool overWrite)
        {
            using (var logger = new Logger())
            {
                try
                {
                    if (serverId == 0)
                    {
                        FileSystemHelper.CopyFile(sourcePath, targetpath);
                        logger.LogInfo("File copied");

                        var dnsResult = DnsServerManager.RestartDnsZone(zoneName);
                        if (!dnsResult.Item1)
                        {
                            logger.LogWarn($@"DNS Server Powershell Error : {dnsResult.Item3}");
                            return new StatusDto
                            {
                                Status = OperationResults.Error
                            };
                        }

                        logger.LogInfo("File copied & DNS restarted");

                        return new StatusDto
                        {
                            StatusCode = HttpStatusCode.OK,
                            Status = OperationResults.Success
                        };
                    }

                    throw new Exception("This functionality can only be applied locally for now");
                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex);
                    return new StatusDto
                    {
                        Status = OperationResults.Error
                    };
                }
            }
        }

        public RbxRestoreServerDto CheckRbxBackupExistence(RbxBackupExistenceDto input)
        {
            using (var logger = new Logger())
            {
                // Backup types
                var backupTypes = new List<string> { "full", "differential", "transaction" };
                var validBackupTypeResult = backupTypes.Any(type =>
                    string.Compare(input.CurrentBackupType, type, StringComparison.OrdinalIgnoreCase) == 0);

                if (!validBackupTypeResult)
                {
                    LogException.LogDebug(new ValidationException($@"Backup type '{input.CurrentBackupType}' not valid"));
                    return new RbxRestoreServerDto
                    {
                        ErrorMessage = $@"Backup type '{input.CurrentBackupType}' not valid",
                        Status = OperationResults.Error
                    };
                }

                // Mysql backup
                var fileData0 = new FileSystemHelper().GetFileData($@"{input.MysqlBackupFolderPath}\{input.CurrentBackupFolder.TrimEnd('\\')}");
                if (string.Compare(input.CurrentBackupType, "transaction", StringComparison.OrdinalIgnoreCase) != 0)
                {
                    if (fileData0.Length < input.MinMySqlSize)
                    {
                        LogException.LogDebug(new ValidationException(
                            $@"Backup mysql file '{input.MysqlBackupFolderPath}\{input.CurrentBackupFolder.TrimEnd('\\')}' with (File size: {fileData0.Length}) should be >= {input.MinMySqlSize}"));
                        return new RbxRestoreServerDto
                        {
                            ErrorMessage = $@"Backup mysql file with size '{fileData0.Length}'",
                            Status = OperationResults.Error
                        };
                    }
                }

                // Webspace backup
                var fileData1 = new FileSystemHelper().GetFolderInfo($@"{input.WebSpaceBackupFolderPath}{input.CurrentBackupFolder.TrimEnd('\\')}");
                if (fileData1.Item1 < input.MinWebspaceSize)
                {
                    LogException.LogDebug(new ValidationException(
                        $@"Backup folder '{input.WebSpaceBackupFolderPath}{input.CurrentBackupFolder.TrimEnd('\\')}' with (Size: {fileData1.Item1}) should be >= {input.MinWebspaceSize}"));
                    return new RbxRestoreServerDto
                    {
                        ErrorMessage = $@"Backup mysql file with size '{fileData1.Item1}'",
                        Status = OperationResults.Error
                    };
                }

                logger.LogInfo("Check passed for RBX backup existence");

                return new RbxRestoreServerDto
                {
                    ErrorMessage = "",
                    Status = OperationResults.Success
                };
            }
        }

        public StatusDto CheckUncConnectivity(UncConnectivityDto input)
        {
            using (var logger = new Logger())
            {
                logger.LogInfo("CheckUncConnectivity");
                var netUseParams = $@"{QuoteArgument(input.DriveLetter)} {QuoteArgument(input.UncPath)} {QuoteArgument(input.UncPassword)} /user:{QuoteArgument(input.UncLogin)}";

                try
                {
                    // Run a double operation due to random failure on first tentative
                    var isDriveConnectedResult = Task.Run(()=> isDriveConnected(netUseParams, 5000)).Result;
                    logger.LogInfo("isDriveConnected1");
                    if (!isDriveConnectedResult)
                    {
                        return new StatusDto
                        {
                            Status = OperationResults.Error,
                            ErrorMessage = $@"Drive connection error : {Environment.NewLine}{Environment.NewLine}{String.Join(@" ", netUseParams)}"
                        };
                    }

                    logger.LogInfo("isDriveConnectedDone");
                    isDriveConnectedResult = Task.Run(()=> isDriveConnected(netUseParams, 5000)).Result;

                    logger.LogInfo("isDriveConnected2");
                    return new StatusDto
                    {
                        Status = isDriveConnectedResult ? OperationResults.Success : OperationResults.Error,
                        ErrorMessage = isDriveConnectedResult ? string.Empty : $@"Drive connection error : {Environment.NewLine}{Environment.NewLine}{String.Join("", netUseParams)}"
                    };
                }
                catch (Exception ex)
                {
                    LogException.LogDebug(new Exception($@"Drive connection error params : {Environment.NewLine}{Environment.NewLine}{input.DriveLetter} {input.UncPath} /user:{input.UncLogin}", ex));
                    return new StatusDto
                    {
                        Status = OperationResults.Error,
                        ErrorMessage = $@"Drive connection error params: {Environment.NewLine}{Environment.NewLine}{String.Join(@" ", netUseParams)}"
                    };
                }
            }
        }

        private static string QuoteArgument(string value)
        {
            if (string.IsNullOrEmpty(value)) return value ?? string.Empty;

            var builder = new StringBuilder("\"");
            var backslashes = 0;
            foreach (var c in value)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                if (c == '"')
                {
                    builder.Append('\\', backslashes * 2 + 1);
                    builder.Append('"');
                }
                else
                {
                    builder.Append('\\', backslashes);
                    builder.Append(c);
                }
                backslashes = 0;
            }
            builder.Append('\\', backslashes * 2);
            builder.Append('"');
            return builder.ToString();
        }

        public StatusDto CheckFtpConnectivity(FtpConnectivityDto input)
        {
            using (var logger = new Logger())
            {
                try
                {
                    throw new Exception("This functionality isn't available for now");
                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex);
                    return new StatusDto
                    {
                        Status = OperationResults.Error,
                        ErrorMessage = $@"Couldn't connect to ftp server : {Environment.NewLine}{Environment.NewLine}{ex.Message}"
                    };
                }
            }
        }

        public StatusDto PurgeBackups(int serverId, string backupType, string backupPath, int purgeDays, string ftpServer = "", string ftpLogin = "", string ftpPassword = "", string uncUserName = "", string uncUserPassword = "")
        {
            using (var logger = new Logger())
            {
                try
                {
                    if (serverId == 0)
                    {
                        logger.LogInfo("Starting purge process");
                        FileSystemHelper.PurgeSqlBackups(backupPath, purgeDays);
                        logger.LogInfo("PurgeSqlBackups");

                        // Get configured backup types from project settings
                        var configuredBackupTypes = ProjectSettingOperations.GetSetting<List<string>>("RobexBackup.Backups.RetentionPolicies.BackupTypes");
                        logger.LogInfo($@"configuredBackupTypes count:{configuredBackupTypes.Count}");

                        var targetPathInfo = new DirectoryInfo(backupPath);
                        var parentInfo = targetPathInfo.Parent;

                        // Get all roles
                        foreach (var roleInfo in parentInfo.GetDirectories())
                        {
                            foreach (var typeInfo in roleInfo.GetDirectories())
                            {
                                DirectoryInfo parentDir = null;
                                // Get all backup dates for specified backup type
                                if (configuredBackupTypes.Contains(typeInfo.Name.ToLower()))
                                {
                                    // Process INC folders
                                    foreach (var dirInfo in typeInfo.GetDirectories().Select(f => f).Where(z => z.CreationTime < DateTime.Now.AddDays(purgeDays)).OrderByDescending(f => f.CreationTime))
                                    {
                                        FileSystemHelper.DeleteFolder(dirInfo.FullName);
                                        logger.LogInfo($@"dirInfo.Delete:{dirInfo.FullName}");
                                    }

                                    // Process PreRelease folders & dates folders
                                    var totalBackupCount = 0;
                                    foreach (var dateDirInfo in typeInfo.GetDirectories().OrderBy(i => i.CreationTime))
                                    {
                                        if (string.Compare(dateDirInfo.Name, @"preRelease", StringComparison.OrdinalIgnoreCase) == 0)
                                        {
                                            continue;
                                        }

                                        parentDir = dateDirInfo;

                                        // For date folder
                                        var rotateBackupInfoModel = FileSystemHelper.GetRotateFolderInfoFromName(dateDirInfo.FullName);
                                        var isDateOldEnough = rotateBackupInfoModel.FolderCreationDate < DateTime.Now.AddDays(purgeDays);
                                        var isDateBackupCountTooBig = totalBackupCount >= 11;
                                        if (isDateOldEnough || isDateBackupCountTooBig)
                                        {
                                            FileSystemHelper.DeleteFolder(dateDirInfo.FullName);
                                            logger.LogInfo($@"dirInfo.Delete:{dateDirInfo.FullName}");
                                            continue;
                                        }
                                        totalBackupCount++;
                                    }
                                }

                                // Recreate the UNC folder
                                if (uncUserName != null && ftpServer != null && string.Compare(typeInfo.FullName.Replace(backupPath, uncUserName), uncUserName, StringComparison.OrdinalIgnoreCase) != 0 && parentDir != null)
                                {
                                    var ncPath = $@"\\{uncUserName}@{uncUserPassword}{typeInfo.FullName.Replace(backupPath, "")}";
                                    if (Directory.Exists(ncPath))
                                    {
                                        Directory.Delete(ncPath, true);
                                        Directory.CreateDirectory(ncPath);
                                    }
                                    logger.LogInfo($"{typeInfo.FullName.Replace(backupPath, "")} recreated");
                                    var ncParentPath = $@"\\{uncUserName}@{uncUserPassword}{parentDir.FullName.Replace(backupPath, "")}";
                                    if (!Directory.Exists(ncParentPath)) Directory.CreateDirectory(ncParentPath);
                                    logger.LogInfo($"{parentDir.FullName.Replace(backupPath, "")} created");
                                }
                            }
                        }
                        logger.LogInfo($@"end");

                        return new StatusDto
                        {
                            StatusCode = HttpStatusCode.OK,
                            Status = OperationResults.Success
                        };
                    }

                    throw new Exception("This functionality can only be applied locally for now");
                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex);
                    return new StatusDto
                    {
                        Status = OperationResults.Error
                    };
                }
            }
        }

        public string GetOldWebspacePath(int serverId, string webserverBackupFilePath)
        {
            using (var logger = new Logger())
            {
                try
                {
                    if (serverId == 0)
                    {
                        logger.LogInfo("GetOldWebspacePath");
                        var xmlFileData = ReadXmlFile(webserverBackupFilePath);
                        if (xmlFileData.Status == OperationResults.Error)
                        {
                            logger.LogError("Error get Xml file");
                            return "";
                        }

                        logger.LogInfo("Getting webspace path");
                        var serializer = new XmlSerializer(typeof(USASShared));
                        using (TextReader reader = new StringReader(xmlFileData.XmlFileData))
                        {
                            if (serializer.Deserialize(reader) is USASShared uSASShared)
                            {
                                var path = uSASShared.Webspace.WebFolder.Replace(@"\", @"/").Replace("{0}", "");
                                logger.LogInfo($@"Loaded webspace path: {path}");
                                return path;
                            }
                        }

                    }

                    throw new Exception("This functionality can only be applied locally for now");
                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex);
                    throw;
                }
            }
        }

        public RbxXmlDto GetRbxXmlData(int serverId, string backupPath, string backupType)
        {
            using (var logger = new Logger())
            {
                var mysqlDump = backupPath.TrimEnd('\\') + $@"\{RobocopyHelper.GetRbxSqlDumpName(backupType, true)}";
                var xmlFileData = ReadXmlFile(mysqlDump);
                var xmlFileDataBlank = ReadXmlFile(mysqlDump + ".blank");

                if (xmlFileData.Status == OperationResults.Error || xmlFileDataBlank.Status == OperationResults.Error)
                {
                    return new RbxXmlDto
                    {
                        ErrorMessage = "Couldn't read the xml file",
                        Status = OperationResults.Error
                    };
                }

                var xdoc = XDocument.Parse(xmlFileData.XmlFileData);
                var webspaceDump = xdoc.Descendants()?.Where(d => d.Name.LocalName == "WebspaceDump").Descendants();

                return new RbxXmlDto
                {
                    ErrorMessage = String.Empty,
                    Status = OperationResults.Success,
                    MissingArchives = null,
                    HostVersion = xdoc.Descendants()?.FirstOrDefault(d => d.Name.LocalName == "RbxVersion")?.Value,
                    PartialWebspaceSize = xdoc.Descendants()?.FirstOrDefault(d => d.Name.LocalName == "PartialWebspaceSize")?.Value,
                    PartialWebspacePath = xdoc.Descendants()?.FirstOrDefault(d => d.Name.LocalName == "PartialWebspacePath")?.Value,
                    PartialSqlSize = xdoc.Descendants()?.FirstOrDefault(d => d.Name.LocalName == "PartialSqlSize")?.Value,
                    PartialSqlPath = xdoc.Descendants()?.FirstOrDefault(d => d.Name.LocalName == "PartialSqlPath")?.Value,
                    WebspaceDump = new WebspaceDump()
                    {
                        Jsp = webspaceDump.FirstOrDefault(d => d.Name.LocalName == "Jsp")?.Value,
                        Springboot = webspaceDump.FirstOrDefault(d => d.Name.LocalName == "Springboot")?.Value,
                        Ssl = webspaceDump.FirstOrDefault(d => d.Name.LocalName == "Ssl")?.Value,
                        Vhost = webspaceDump.FirstOrDefault(d => d.Name.LocalName == "Vhost")?.Value,
                        Web = webspaceDump.FirstOrDefault(d => d.Name.LocalName == "Web")?.Value,
                    },
                    WebspaceBlank = new WebspaceBlank()
                    {
                        Jsp = webspaceDump.FirstOrDefault(d => d.Name.LocalName == "Jsp")?.Value,
                        Springboot = webspaceDump.FirstOrDefault(d => d.Name.LocalName == "Springboot")?.Value,
                        Ssl = webspaceDump.FirstOrDefault(d => d.Name.LocalName == "Ssl")?.Value,
                        Vhost = webspaceDump.FirstOrDefault(d => d.Name.LocalName == "Vhost")?.Value,
                        Web = webspaceDump.FirstOrDefault(d => d.Name.LocalName == "Web")?.Value,
                    }
                };
            }
        }
        #endregion
    }
}
