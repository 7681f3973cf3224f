/*
 * Runs file-system work on the machine hosting this API for workflow callers. It lists folders and
 * drives; creates, renames, copies, deletes, zips and unzips files and folders; reads and writes
 * file contents; downloads by URL and uploads an archive by FTP; tests share connectivity through
 * net use; and lays out, checks and purges backup folder trees. Many public methods branch on a
 * server id and do the real work only when it is 0; other ids take thinner paths, return null or
 * throw. Failures are logged through LogException.LogDebug with the configured account name, and
 * often the caller id and name from the current request, then turned into a result whose IsSuccess
 * is false while HttpStatus often stays OK. Some methods build on others: overloads of
 * CreateFolder, DeleteFolder and CheckExistence forward to one worker, GetOldWebspacePath and
 * GetRbxXmlData parse what ReadXmlFile returns, and UncConnectivity and FtpConnectivity wrap
 * status results into HTTP results.
 */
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
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Workflow.Apis.Constants;
using BRARENEX.Common.Constants;
using BRARENEX.Workflow.Amazon;
using BRARENEX.Workflow.Apis.Models.IO;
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

        /// <summary>
        /// This program, whose account the file operations run as (in the logs of a failed one).
        /// </summary>
        private const string SystemName = "BRARENEX";

        /// <summary>
        /// The caller the token check found (0 and empty outside a request), for the logs.
        /// </summary>
        private static int CurrentUserId => System.Web.HttpContext.Current?.Items[Attributes.Filters.CtxItems.ApiUserId] as int? ?? 0;

        /// <summary>
        /// Read from the same request items as CurrentUserId, under the user-name key; an item that
        /// is present but isn't a string also gives the empty string.
        /// </summary>
        private static string CurrentUserFullName => System.Web.HttpContext.Current?.Items[Attributes.Filters.CtxItems.ApiUserName] as string ?? string.Empty;
        #endregion

        #region Methods
        /// <summary>
        /// Lists the folder tree under BasePath through FileSystemHelper.GetFoldersRecursively and
        /// echoes BasePath back as CurrentPath. ServerId appears only in one log message, so the
        /// tree always comes from the machine running this code. Each failure kind gets its own
        /// ErrorDesc, but all of them keep HttpStatus OK and put the verdict in IsSuccess, so
        /// callers have to read IsSuccess rather than the status.
        /// </summary>
        public FileFoldersDto GetSubFoldersStructure(FileFolderSearchDto fileFolderDto)
        {
            // Each method here opens a Logger in a using block, so it is disposed on every return,
            // including returns from inside catch blocks.
            using (var logger = new Logger())
            {

                var operationResult = new FileFoldersDto();

                try
                {
                    var resultDirs = FileSystemHelper.GetFoldersRecursively(fileFolderDto.BasePath);
                    operationResult.SubFolderStructure = resultDirs;
                    operationResult.CurrentPath = fileFolderDto.BasePath;
                    // Success replies set ErrorDesc to an empty string, as every status-returning
                    // method in this class does on its success path.
                    operationResult.ErrorDesc = "";
                    operationResult.IsSuccess = true;
                    operationResult.HttpStatus = HttpStatusCode.OK;

                }
                catch (UnauthorizedAccessException ex)
                {
                    LogException.LogDebug(ex, "Did not have permission to access the server:" + fileFolderDto.ServerId + " - " + SecurityHelper.GetUsernameFromConfigs(SystemName) + " User: " + SecurityHelper.GetUsernameFromConfigs(SystemName));
                    operationResult.ErrorDesc = "Did not have permission to access the selected folder";
                    operationResult.IsSuccess = false;
                    operationResult.HttpStatus = HttpStatusCode.OK;
                }
                catch (DirectoryNotFoundException ex)
                {
                    LogException.LogDebug(ex, " - " + SecurityHelper.GetUsernameFromConfigs(SystemName) + " User: " + SecurityHelper.GetUsernameFromConfigs(SystemName));
                    // A BasePath that doesn't exist lands here, and the path is echoed in the
                    // message so the caller can see which one failed.
                    operationResult.ErrorDesc = "The current path:" + fileFolderDto.BasePath + " couldn't be found on the server.";
                    operationResult.IsSuccess = false;
                    operationResult.HttpStatus = HttpStatusCode.OK;
                }
                catch (FileNotFoundException ex)
                {
                    LogException.LogDebug(ex, "File - " + fileFolderDto.BasePath + " - " + SecurityHelper.GetUsernameFromConfigs(SystemName) + " User: " + SecurityHelper.GetUsernameFromConfigs(SystemName));
                    operationResult.ErrorDesc = "The following server:" + fileFolderDto.BasePath + " couldn't be found.";
                    operationResult.IsSuccess = false;
                    operationResult.HttpStatus = HttpStatusCode.OK;
                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex, "Path - " + fileFolderDto.BasePath + " - " + SecurityHelper.GetUsernameFromConfigs(SystemName) + " User: " + SecurityHelper.GetUsernameFromConfigs(SystemName));
                    operationResult.ErrorDesc = "An error occured while communicating with the server while deleting this file";
                    operationResult.IsSuccess = false;
                    operationResult.HttpStatus = HttpStatusCode.OK;
                }

                return operationResult;
            }
        }
        
        /// <summary>
        /// Lists drive roots as Folder entries whose Name and FullPath are both the drive name,
        /// such as C:\. Both branches call DriveInfo.GetDrives on the local machine, so the result
        /// is the same whatever ServerId holds. Only a failure of the enumeration itself reaches
        /// the catch.
        /// </summary>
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
                        // Only the Name of each drive is read, and that needs no ready drive, so a
                        // drive with no media still appears in the list.
                        operationResult.SubFolderStructure = DriveInfo.GetDrives().Select(d => new FileFolderDto { ObjectType = "Folder", Name = d.Name, FullPath = d.Name }).ToList();
                    }
                    else
                    {
                        operationResult.SubFolderStructure = DriveInfo.GetDrives().Select(d => new FileFolderDto { ObjectType = "Folder", Name = d.Name, FullPath = d.Name }).ToList();
                    }

                    operationResult.IsSuccess = true;
                    operationResult.ErrorDesc = "";
                    operationResult.HttpStatus = HttpStatusCode.OK;
                }
                catch (Exception ex)
                {
                    // The format string has three placeholders, filled in order with the exception
                    // message, the account text and the server id.
                    LogException.LogDebug(ex, "Exception:{0}  User: {1} ServerId {2}", ex.Message, SecurityHelper.GetUsernameFromConfigs(SystemName) + " User: " + SecurityHelper.GetUsernameFromConfigs(SystemName), server);
                    operationResult.ErrorDesc = "An error occured while communicating with the server";
                    operationResult.IsSuccess = false;
                    operationResult.HttpStatus = HttpStatusCode.OK;
                }

                return operationResult;
            }
        }

        /// <summary>
        /// Creates the file at FullPath through FileSystemHelper.CreateFile after making sure its
        /// parent folder exists. File-not-found and other I/O errors give IsSuccess false under
        /// HttpStatus OK; any other exception gives InternalServerError.
        /// </summary>
        public StatusDto CreateFile(IOOperationDto inputDto)
        {
            using (var logger = new Logger())
            {
                var serverId = inputDto.ServerId;
                var operationResult = new StatusDto();
                // ip stays empty in every branch below, so the prefixed paths built from it are
                // the input paths unchanged.
                var ip = String.Empty;

                logger.LogInfo("Start processing request");

                try
                {
                    if (serverId == 0)
                    {
                        // Path.GetDirectoryName drops the last segment: for C:\data\new\a.txt it
                        // gives C:\data\new, which is created first when missing.
                        var dir = Path.GetDirectoryName(inputDto.FullPath);
                        if (!Directory.Exists(dir)) FileSystemHelper.CreateFolder(dir);
                        FileSystemHelper.CreateFile(inputDto.FullPath);
                    }
                    else
                    {
                        // If the path doesn't exist, we create it
                        var pathExist = FileSystemHelper.FolderExists($"{ip}{Path.GetDirectoryName(inputDto.FullPath)}");
                        if (!pathExist)
                        {
                            FileSystemHelper.CreateFolder($"{ip}{Path.GetDirectoryName(inputDto.FullPath)}");

                        }
                        // The file is created only after the folder check, because creating a file
                        // inside a folder that doesn't exist fails.
                        FileSystemHelper.CreateFile($"{ip}{inputDto.FullPath}");
                    }

                    operationResult.IsSuccess = true;
                    operationResult.ErrorDesc = "";
                    operationResult.HttpStatus = HttpStatusCode.OK;
                }
                catch (FileNotFoundException ex)
                {
                    // FileNotFoundException derives from IOException, so this catch has to come
                    // before the IOException one to keep its own message.
                    LogException.LogDebug(ex, "File - " + inputDto.FullPath + " - " + SecurityHelper.GetUsernameFromConfigs(SystemName) + " UserId: " + CurrentUserId + " UserFullname: " + CurrentUserFullName + " ServerId {$serverId}");
                    operationResult.ErrorDesc = "The following server:" + inputDto.FullPath + " couldn't be found.";
                    operationResult.IsSuccess = false;
                    operationResult.HttpStatus = HttpStatusCode.OK;
                }
                catch (IOException ex)
                {
                    LogException.LogDebug(ex, "File - " + inputDto.FullPath + " - " + SecurityHelper.GetUsernameFromConfigs(SystemName) + " UserId: " + CurrentUserId + " UserFullname: " + CurrentUserFullName + " ServerId {$serverId}");
                    operationResult.ErrorDesc = "File couldn't be created";
                    operationResult.IsSuccess = false;
                    operationResult.HttpStatus = HttpStatusCode.OK;
                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex, ex.Message + " " + SecurityHelper.GetUsernameFromConfigs(SystemName) + " UserId: " + CurrentUserId + " UserFullname: " + CurrentUserFullName + " ServerId {$serverId}" + "\r\n" + ex.InnerException);
                    operationResult.ErrorDesc = "An error occured while communicating with the server while creating this file";
                    operationResult.IsSuccess = false;
                    // Unexpected errors are the only case in this method reported as
                    // InternalServerError; the two earlier catches keep OK.
                    operationResult.HttpStatus = HttpStatusCode.InternalServerError;
                    return operationResult;
                }

                return operationResult;
            }
        }

        /// <summary>
        /// Forwards to the (serverId, folderPath) overload with the request's FullPath and returns
        /// its result unchanged.
        /// </summary>
        public StatusDto CreateFolder(IOOperationDto inputDto)
        {
            using (var logger = new Logger())
            {

                StatusDto operationResult;
                var serverId = inputDto.ServerId;

                operationResult = CreateFolder(serverId, inputDto.FullPath);

                return operationResult;

            }
        }

        /// <summary>
        /// Creates folderPath when missing and reports success when it already exists, so repeated
        /// calls with the same path succeed. An IOException gives "Folder cannot be created" and
        /// any other failure names the path; both keep HttpStatus OK. The success fields are set
        /// only after the try, and each catch returns before reaching them.
        /// </summary>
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
                        var dir = folderPath;
                        if (!Directory.Exists(dir)) FileSystemHelper.CreateFolder(dir);

                    }
                    else
                    {
                        // ToUpper makes the drive test case-insensitive: c:\web\site and
                        // C:\web\site both count as local, a share path such as \\host\share does
                        // not. Contains is used, so the drive text counts wherever it appears in
                        // the path.
                        var isLocalFolderPath = folderPath.ToUpper().Contains(@"D:\") || folderPath.ToUpper().Contains(@"C:\");
                        // If the path doesn't exist, we create it
                        var pathExist = FileSystemHelper.FolderExists(isLocalFolderPath ? $"{ip}{folderPath}" : $"{folderPath}");
                        // With ip empty, both arms of the conditional give folderPath itself, so
                        // the logged path is the one tested and created.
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
                    operationResult.ErrorDesc = "Folder cannot be created";
                    operationResult.IsSuccess = false;
                    operationResult.HttpStatus = HttpStatusCode.OK;
                    return operationResult;
                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex, ex.Message + " " + SecurityHelper.GetUsernameFromConfigs(SystemName) + " UserId: " + CurrentUserId + " UserFullname: " + CurrentUserFullName + " ServerId {$serverId}");
                    operationResult.ErrorDesc = "An error occured while creating this folder('" + folderPath + "')";
                    operationResult.IsSuccess = false;
                    operationResult.HttpStatus = HttpStatusCode.OK;
                    return operationResult;
                }

                operationResult.IsSuccess = true;
                operationResult.ErrorDesc = "";
                operationResult.HttpStatus = HttpStatusCode.OK;

                logger.LogInfo(@"End processing request - {serverId} - {folderPath}");

                return operationResult;
            }
        }

        /// <summary>
        /// Renames a file. For server 0 the old and new names are joined to BasePath; other server
        /// ids work from FullPath and NewPath instead, after existence checks. Any exception gives
        /// IsSuccess false with HttpStatus OK.
        /// </summary>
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
                        var dir = inputDto.BasePath;
                        // Example: BasePath C:\a, ObjectName x.txt and ObjectNewName y.txt give a
                        // rename from C:\a\x.txt to C:\a\y.txt; no existence check is made first
                        // on this branch.
                        FileSystemHelper.RenameFile(Path.Combine(dir, inputDto.ObjectName), Path.Combine(dir, inputDto.ObjectNewName));
                    }
                    else
                    {
                        // Check if the file to rename exists
                        var pathExists = FileSystemHelper.FileExists($"{ip}{inputDto.FullPath}");
                        // A missing source ends the call with IsSuccess false before any rename is
                        // tried.
                        if (!pathExists)
                        {
                            operationResult.ErrorDesc = $"Couldn't find original file named '{"Yolo"}'";
                            operationResult.IsSuccess = false;
                            operationResult.HttpStatus = HttpStatusCode.OK;
                            return operationResult;
                        }

                        var destPathExists = FileSystemHelper.FileExists($"{ip}{inputDto.NewPath}");
                        if (!destPathExists)
                        {
                            operationResult.ErrorDesc = $"New file path couldn't be found '{"Yolo"}'";
                            operationResult.IsSuccess = false;
                            operationResult.HttpStatus = HttpStatusCode.OK;
                            return operationResult;
                        }

                        // Rename Path
                        FileSystemHelper.RenameFile($"{ip}{inputDto.FullPath}", $"{ip}{inputDto.NewPath}");
                    }

                    operationResult.IsSuccess = true;
                    operationResult.ErrorDesc = "";
                    operationResult.HttpStatus = HttpStatusCode.OK;
                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex, ex.Message + " " + SecurityHelper.GetUsernameFromConfigs(SystemName) + " UserId: " + CurrentUserId + " UserFullname: " + CurrentUserFullName + " ServerId {$serverId}");
                    operationResult.ErrorDesc = "An error occured while renaming the folder";
                    operationResult.IsSuccess = false;
                    operationResult.HttpStatus = HttpStatusCode.OK;
                }

                return operationResult;
            }
        }

        /// <summary>
        /// Moves the folder at FullPath to NewPath through FileSystemHelper.RenameDirectory. For
        /// server 0 the parents of both paths are created when missing, so the move has somewhere
        /// to land; other ids instead require that the source exists and that nothing is at the
        /// destination. Unexpected failures return InternalServerError.
        /// </summary>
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
                        // For FullPath C:\a\old the parent checked is C:\a, and for NewPath
                        // D:\b\new, D:\b is created before the move when missing.
                        var directoryInfo = new DirectoryInfo(Path.GetDirectoryName(inputDto.FullPath));
                        if (!directoryInfo.Exists) FileSystemHelper.CreateFolder(directoryInfo.FullName);
                        var destDirectoryInfo = new DirectoryInfo(Path.GetDirectoryName(inputDto.NewPath));
                        if (!destDirectoryInfo.Exists) FileSystemHelper.CreateFolder(destDirectoryInfo.FullName);

                        FileSystemHelper.RenameDirectory(inputDto.FullPath, inputDto.NewPath);
                    }
                    else
                    {
                        // Check if the folder to rename exists
                        var pathExists = FileSystemHelper.FolderExists($"{ip}{inputDto.FullPath}");
                        if (!pathExists)
                        {
                            operationResult.ErrorDesc = $"Couldn't find original folder named '{""}'";
                            operationResult.IsSuccess = false;
                            operationResult.HttpStatus = HttpStatusCode.OK;
                            return operationResult;
                        }

                        var destPathExists = FileSystemHelper.FolderExists($"{ip}{inputDto.NewPath}");
                        // An existing destination stops the call, so a folder already at NewPath
                        // is never merged into or replaced.
                        if (destPathExists)
                        {
                            operationResult.ErrorDesc = $"Folder already exists '{""}'";
                            operationResult.IsSuccess = false;
                            operationResult.HttpStatus = HttpStatusCode.OK;
                            return operationResult;
                        }

                        // Rename Path
                        FileSystemHelper.RenameDirectory($"{ip}{inputDto.FullPath}", $"{ip}{inputDto.NewPath}");
                    }

                    operationResult.IsSuccess = true;
                    operationResult.ErrorDesc = "";
                    operationResult.HttpStatus = HttpStatusCode.OK;
                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex, ex.Message + " " + SecurityHelper.GetUsernameFromConfigs(SystemName) +
                    " UserId: " + CurrentUserId + " UserFullname: " + CurrentUserFullName + " ServerId {$serverId}");
                    operationResult.ErrorDesc = "An error occured while renaming the folder";
                    operationResult.IsSuccess = false;
                    operationResult.HttpStatus = HttpStatusCode.InternalServerError;
                    return operationResult;
                }

                return operationResult;
            }
        }

        /// <summary>
        /// Deletes FullPath through FileSystemHelper with no existence check, no server id test and
        /// no catch, so an exception from the helper propagates to the caller. The StatusDto
        /// returned is the newly constructed one, with only the values its constructor gives.
        /// </summary>
        public StatusDto DeleteFile(IOOperationDto inputDto)
        {
            using (var logger = new Logger())
            {
                var operationResult = new StatusDto();

                FileSystemHelper.DeleteFile(inputDto.FullPath);

                return operationResult;
            }
        }
        
        /// <summary>
        /// Local-only delete: 200 with IsSuccess true when the file existed and was removed, 404
        /// with an empty ErrorDesc when it wasn't there, 500 with the path when deletion threw. Any
        /// non-zero serverId returns null, so callers must test for null before reading the result.
        /// </summary>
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
                                HttpStatus = HttpStatusCode.OK,
                                IsSuccess = true
                            };
                            return operationResult;
                        }
                        operationResult = new StatusDto
                        {
                            IsSuccess = false,
                            HttpStatus = HttpStatusCode.NotFound,
                            ErrorDesc = String.Empty
                        };
                        return operationResult;
                    }
                    catch (Exception ex)
                    {
                        LogException.LogDebug(ex);
                        operationResult = new StatusDto
                        {
                            ErrorDesc = $"An error occured while deleting this file '{filePath}'",
                            HttpStatus = HttpStatusCode.InternalServerError,
                            IsSuccess = false
                        };
                        return operationResult;
                    }
                    finally
                    {
                        // The finally runs after whichever return the try or catch chose, so the
                        // end message is logged for all three local outcomes, though not for the
                        // null return.
                        logger.LogInfo(@"End processing delete file result");
                    }
                }
                return null;
            }
        }
        #region Existence
        /// <summary>
        /// The call forwards an empty server address rather than serverId, so the check runs
        /// against path as given on this machine.
        /// </summary>
        public StatusDto CheckExistence(int serverId, string path)
        {
            using (var logger = new Logger())
            {
                return CheckExistence(String.Empty, path);
            }
        }

        /// <summary>
        /// Reports success when path names either a file or a folder, testing files first. An empty
        /// serverIp checks path directly; any other value is prefixed to it, so \\srv with
        /// \share\a.txt checks \\srv\share\a.txt. A missing object still returns HttpStatus OK,
        /// with IsSuccess false and "File/Folder doesn't exist". Nothing here catches exceptions
        /// from the helper.
        /// </summary>
        public StatusDto CheckExistence(string serverIp, string path)
        {
            using (var logger = new Logger())
            {
                var operationResult = new StatusDto();

                // A null serverIp fails this equality test and goes to the prefixed branch, where
                // interpolating null adds nothing, so there too the path is tested unchanged.
                if (serverIp == String.Empty)
                {
                    if (FileSystemHelper.FileExists(path))
                    {
                        operationResult.ErrorDesc = "";
                        operationResult.HttpStatus = HttpStatusCode.OK;
                        operationResult.IsSuccess = true;

                        return operationResult;
                    }

                    if (FileSystemHelper.FolderExists(path))
                    {
                        operationResult.ErrorDesc = "";
                        operationResult.HttpStatus = HttpStatusCode.OK;
                        operationResult.IsSuccess = true;

                        return operationResult;
                    }

                    operationResult.ErrorDesc = "File/Folder doesn't exist";
                    operationResult.HttpStatus = HttpStatusCode.OK;
                    operationResult.IsSuccess = false;
                    return operationResult;
                }

                if (FileSystemHelper.FileExists($"{serverIp}{path}"))
                {
                    operationResult.ErrorDesc = "";
                    operationResult.HttpStatus = HttpStatusCode.OK;
                    operationResult.IsSuccess = true;

                    return operationResult;
                }

                if (FileSystemHelper.FolderExists($"{serverIp}{path}"))
                {
                    operationResult.ErrorDesc = "";
                    operationResult.HttpStatus = HttpStatusCode.OK;
                    operationResult.IsSuccess = true;

                    return operationResult;
                }


                operationResult.ErrorDesc = "File/Folder doesn't exist";
                operationResult.HttpStatus = HttpStatusCode.OK;
                operationResult.IsSuccess = false;
                return operationResult;
            }
        }
        #endregion

        /// <summary>
        /// For server 0 delegates to DeleteFolder(serverId, path) and returns its result. Other ids
        /// delete FullPath directly when it exists, with no catch, and return the new StatusDto
        /// with its constructor values.
        /// </summary>
        public StatusDto DeleteFolder(IOOperationDto inputDto)
        {
            using (var logger = new Logger())
            {
                var serverId = inputDto.ServerId;
                var operationResult = new StatusDto();
                if (serverId == 0)
                {
                    operationResult = DeleteFolder(serverId, inputDto.FullPath);
                }
                else
                {
                    if (FileSystemHelper.FolderExists(inputDto.FullPath))
                        FileSystemHelper.DeleteFolder(inputDto.FullPath);
                }

                return operationResult;
            }
        }
        
        /// <summary>
        /// Removes path if it exists; a folder already gone still counts as success. Permission and
        /// not-found errors return OK with a message, anything else InternalServerError. For a
        /// non-zero serverId nothing is done and the new StatusDto is returned with its constructor
        /// values.
        /// </summary>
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
                        operationResult.ErrorDesc = "Did not have permission to access the selected file";
                        operationResult.IsSuccess = false;
                        operationResult.HttpStatus = HttpStatusCode.OK;
                        return operationResult;
                    }
                    catch (DirectoryNotFoundException ex)
                    {
                        LogException.LogDebug(ex, "File - " + path + " - " + SecurityHelper.GetUsernameFromConfigs(SystemName) + " UserId: " + CurrentUserId + " UserFullname: " + CurrentUserFullName + @" ServerId {$serverId}");
                        operationResult.ErrorDesc = "The following folder:" + path + " couldn't be found.";
                        operationResult.IsSuccess = false;
                        operationResult.HttpStatus = HttpStatusCode.OK;
                        return operationResult;
                    }
                    catch (Exception ex)
                    {
                        LogException.LogDebug(ex, "File - " + path + " - " + SecurityHelper.GetUsernameFromConfigs(SystemName) + " UserId: " + CurrentUserId + " UserFullname: " + CurrentUserFullName + @" ServerId {$serverId}");
                        // The exception text is searched for the wording used when a file or
                        // folder is locked by another process, giving that case its own message;
                        // the test depends on that exact wording, and every other exception gets
                        // the generic text.
                        operationResult.ErrorDesc = ex.Message.Contains("because it is being used by another process") ? "The process cannot access the folder because it's being used by another process or another program on the server" : "An error occured while communicating with the server while deleting this file";
                        operationResult.IsSuccess = false;
                        operationResult.HttpStatus = HttpStatusCode.InternalServerError;
                        return operationResult;
                    }

                    operationResult.IsSuccess = true;
                    operationResult.ErrorDesc = "";
                    operationResult.HttpStatus = HttpStatusCode.OK;
                    return operationResult;
                }

                return operationResult;
            }
        }

        /// <summary>
        /// Builds a new archive at ZipPath from FilesPath, where each entry of the list is a file
        /// or a folder. An archive already at ZipPath is deleted first, because
        /// ZipArchiveMode.Create opens the file as a new file and throws when one exists. A listed
        /// path that is neither a folder nor a file makes CreateEntryFromFile throw
        /// FileNotFoundException; the using block still disposes the archive, so what was written
        /// up to then stays on disk.
        /// </summary>
        public StatusDto Zip(FilesZipDto inputDto)
        {
            using (var logger = new Logger())
            {
                var operationResult = new StatusDto();

                try
                {
                    // each file (a folder with its content) as an entry of the archive, which replaces one there
                    if (FileSystemHelper.FileExists(inputDto.ZipPath)) FileSystemHelper.DeleteFile(inputDto.ZipPath);
                    using (var archive = ZipFile.Open(inputDto.ZipPath, ZipArchiveMode.Create))
                    {
                        foreach (var path in inputDto.FilesPath)
                        {
                            if (FileSystemHelper.FolderExists(path))
                            {
                                // The trailing separator is trimmed so GetDirectoryName returns
                                // the folder's parent rather than the folder itself, keeping the
                                // folder name in each entry. For C:\data\site\ the root is
                                // C:\data, and C:\data\site\css\a.css becomes the entry
                                // site/css/a.css, with forward slashes as zip entry names use.
                                var root = Path.GetDirectoryName(path.TrimEnd('\\', '/'));
                                // Only files are enumerated, so an empty subfolder leaves no entry
                                // in the archive.
                                foreach (var file in Directory.GetFiles(path, "*", SearchOption.AllDirectories))
                                    archive.CreateEntryFromFile(file, file.Substring(root.Length).TrimStart('\\', '/').Replace('\\', '/'));
                            }
                            else
                            {
                                // A single file goes in under its bare name, at the top level of
                                // the archive.
                                archive.CreateEntryFromFile(path, Path.GetFileName(path));
                            }
                        }
                    }
                }
                catch (FileNotFoundException ex)
                {
                    LogException.LogDebug(ex, "File - " + inputDto.ZipPath + " - " + SecurityHelper.GetUsernameFromConfigs(SystemName) + " User: " + SecurityHelper.GetUsernameFromConfigs(SystemName) + " ServerId {$serverId}");
                    operationResult.ErrorDesc = "The following server:" + inputDto.ZipPath + " couldn't be found.";
                    operationResult.IsSuccess = false;
                    operationResult.HttpStatus = HttpStatusCode.OK;
                    return operationResult;
                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex, "File - " + inputDto.FilesPath + " - " + SecurityHelper.GetUsernameFromConfigs(SystemName) + " User: " + SecurityHelper.GetUsernameFromConfigs(SystemName) + " ServerId {$serverId}");
                    operationResult.ErrorDesc = "An error occured while communicating with the server while zipping this file";
                    operationResult.IsSuccess = false;
                    operationResult.HttpStatus = HttpStatusCode.OK;
                    return operationResult;
                }

                operationResult.IsSuccess = true;
                operationResult.ErrorDesc = "";
                operationResult.HttpStatus = HttpStatusCode.OK;

                return operationResult;
            }
        }

        /// <summary>
        /// Extracts the archive at FullPath into BasePath with ZipFile.ExtractToDirectory, which
        /// creates BasePath when missing. This overload doesn't overwrite: an entry whose target
        /// file already exists raises IOException, which ends in the generic catch. A missing
        /// archive is the only case with its own message; both failures keep HttpStatus OK.
        /// </summary>
        public StatusDto UnZip(IOOperationDto inputDto)
        {
            using (var logger = new Logger())
            {
                var operationResult = new StatusDto();

                try
                {
                    // Entry paths are resolved under BasePath, and the subfolders they name are
                    // created as extraction goes.
                    ZipFile.ExtractToDirectory(inputDto.FullPath, inputDto.BasePath);
                }
                catch (FileNotFoundException ex)
                {
                    LogException.LogDebug(ex, "File - " + inputDto.FullPath + " - " + SecurityHelper.GetUsernameFromConfigs(SystemName) + " UserId: " + CurrentUserId + " UserFullname: " + CurrentUserFullName + @" ServerId {$serverId}");
                    operationResult.ErrorDesc = "The following server:" + inputDto.FullPath + " couldn't be found.";
                    operationResult.IsSuccess = false;
                    operationResult.HttpStatus = HttpStatusCode.OK;
                    return operationResult;
                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex, "File - " + inputDto.FullPath + " - " + SecurityHelper.GetUsernameFromConfigs(SystemName) + " UserId: " + CurrentUserId + " UserFullname: " + CurrentUserFullName + " ServerId {$serverId}");
                    operationResult.ErrorDesc = "An error occured while communicating with the server while unziping this file";
                    operationResult.IsSuccess = false;
                    operationResult.HttpStatus = HttpStatusCode.OK;
                    return operationResult;
                }

                operationResult.IsSuccess = true;
                operationResult.ErrorDesc = "";
                operationResult.HttpStatus = HttpStatusCode.OK;

                return operationResult;
            }
        }

        /// <summary>
        /// For server 0 reads FullPath as text through FileSystemHelper.ReadFileContent and, when
        /// IsBinary is set, also loads its raw bytes, so a binary request reads the file twice. For
        /// any other server id the try does nothing and the result reports success with no data.
        /// Any read failure returns IsSuccess false under HttpStatus OK.
        /// </summary>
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
                        operationResult.TextData = FileSystemHelper.ReadFileContent(inputDto.FullPath);
                        if (inputDto.IsBinary) operationResult.BinaryData = System.IO.File.ReadAllBytes(inputDto.FullPath);
                    }


                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex, inputDto.FullPath + " " + (SecurityHelper.GetUsernameFromConfigs(SystemName)) + " UserId: " + CurrentUserId + " UserFullname: " + CurrentUserFullName + @" ServerId {$serverId}");
                    operationResult.ErrorDesc = "An error occured while reading this file";
                    operationResult.IsSuccess = false;
                    operationResult.HttpStatus = HttpStatusCode.OK;

                    return operationResult;
                }

                operationResult.IsSuccess = true;
                operationResult.ErrorDesc = "";
                operationResult.HttpStatus = HttpStatusCode.OK;

                return operationResult;
            }
        }

        /// <summary>
        /// Writes TextData to the file at FullPath, but only when that file already exists; a
        /// missing file is neither created nor reported, and the call still returns success. The
        /// same success comes back for any non-zero serverId, where nothing is written.
        /// </summary>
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
                        if (FileSystemHelper.FileExists(inputDto.FullPath))
                        {
                            FileSystemHelper.SaveFileContent(inputDto.FullPath, inputDto.TextData);
                        }

                    }

                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex);
                    operationResult.ErrorDesc = "An error occured while editing this file, make sure that the file isn't opened in another application. (For Linux servers: Don't use firefox or Chrome)";
                    operationResult.IsSuccess = false;
                    operationResult.HttpStatus = HttpStatusCode.OK;

                    return operationResult;
                }

                operationResult.IsSuccess = true;
                operationResult.ErrorDesc = "";
                operationResult.HttpStatus = HttpStatusCode.OK;

                return operationResult;
            }
        }

        /// <summary>
        /// Writes BinaryData to FullPath for server 0 with no existence check first, so whether a
        /// new file can be created is decided by FileSystemHelper.SaveBinaryFileContent. Other
        /// server ids return success without writing.
        /// </summary>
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
                        FileSystemHelper.SaveBinaryFileContent(inputDto.FullPath, inputDto.BinaryData);
                    }

                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex, "File - " + inputDto.FullPath + " - " + SecurityHelper.GetUsernameFromConfigs(SystemName) + " User: " + SecurityHelper.GetUsernameFromConfigs(SystemName) + " ServerId {$serverId}");
                    operationResult.ErrorDesc = "An error occured while editing this file";
                    operationResult.IsSuccess = false;
                    operationResult.HttpStatus = HttpStatusCode.OK;

                    return operationResult;
                }

                operationResult.IsSuccess = true;
                operationResult.ErrorDesc = "";
                operationResult.HttpStatus = HttpStatusCode.OK;

                return operationResult;
            }
        }

        /// <summary>
        /// Zips SourcePath into DestinationPath. The FilePath built from SourcePath supplies
        /// FilesDir and whenbox, which are joined to give the path handed to FilePath.ZipFile. For
        /// server 0 the source must exist as a file or folder, or the result is 404 with an empty
        /// ErrorDesc; other ids make the same call when SourcePath is a file and otherwise try
        /// ZipFile.CreateFromDirectory on the path prefixed with IP.
        /// </summary>
        public StatusDto ZipFolder(int serverId, FolderZipDto inputDto)
        {
            using (var logger = new Logger())
            {
                var operationResult = new StatusDto();
                var ip = "";

                try
                {
                    // The FilePath is built before the serverId test, so a failure in its
                    // constructor lands in the generic catch for every server id.
                    FilePath filePath = new FilePath(inputDto.SourcePath);

                    // The whole request is serialized to JSON for the log, so both paths appear
                    // there as sent.
                    logger.LogInfo($"serverId {serverId} : inputDto {JsonConvert.SerializeObject(inputDto)}");

                    if (serverId == 0)
                    {
                        if (FileSystemHelper.FileExists(inputDto.SourcePath) || FileSystemHelper.FolderExists(inputDto.SourcePath))
                        {
                            logger.LogInfo("START");
                            String exepath = inputDto.DestinationPath;
                            FilePath.ZipFile(Path.Combine(filePath.FilesDir, filePath.whenbox), exepath);
                            logger.LogInfo("END");

                            operationResult = new StatusDto
                            {
                                HttpStatus = HttpStatusCode.OK,
                                IsSuccess = true
                            };
                            return operationResult;
                        }
                        operationResult = new StatusDto
                        {
                            ErrorDesc = String.Empty,
                            HttpStatus = HttpStatusCode.NotFound,
                            IsSuccess = false
                        };
                        return operationResult;
                    }
                    else
                    {
                        logger.LogInfo("Checking folderpath locale");
                        if (FileSystemHelper.FileExists(inputDto.SourcePath))
                        {
                            logger.LogInfo("START");
                            String exepath = inputDto.DestinationPath;
                            FilePath.ZipFile(Path.Combine(filePath.FilesDir, filePath.whenbox), exepath);
                            logger.LogInfo("END");
                            
                            operationResult = new StatusDto
                            {
                                HttpStatus = HttpStatusCode.OK,
                                IsSuccess = true
                            };
                            return operationResult;
                        }
                        else
                        {
                            logger.LogInfo("Checking folderpath unc");
                            if (FileSystemHelper.FolderExists(@"IP" + ip + inputDto.SourcePath))
                            {
                                // CreateFromDirectory throws IOException when DestinationPath
                                // already exists, which the IOException catch turns into IsSuccess
                                // false with HttpStatus OK.
                                ZipFile.CreateFromDirectory(@"IP" + ip + inputDto.SourcePath, inputDto.DestinationPath);

                                operationResult = new StatusDto
                                {
                                    HttpStatus = HttpStatusCode.OK,
                                    IsSuccess = true
                                };
                                return operationResult;
                            }
                        }

                        operationResult = new StatusDto
                        {
                            IsSuccess = false,
                            HttpStatus = HttpStatusCode.NotFound,
                            ErrorDesc = String.Empty
                        };
                    }
                }
                catch (IOException ex)
                {
                    LogException.LogDebug(ex, "File - " + inputDto.SourcePath + " - " + SecurityHelper.GetUsernameFromConfigs(SystemName) + " User: " + SecurityHelper.GetUsernameFromConfigs(SystemName) + " ServerId {$serverId}");
                    operationResult.ErrorDesc = "The following server:" + inputDto.DestinationPath + " couldn't be found.";
                    operationResult.IsSuccess = false;
                    operationResult.HttpStatus = HttpStatusCode.OK;
                    return operationResult;
                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex);
                    operationResult.ErrorDesc = "An error occured while communicating with the server while zipping this folder '" + inputDto.SourcePath + "'";
                    operationResult.IsSuccess = false;
                    operationResult.HttpStatus = HttpStatusCode.OK;
                    return operationResult;
                }

                operationResult.IsSuccess = true;
                operationResult.ErrorDesc = "";
                operationResult.HttpStatus = HttpStatusCode.OK;

                return operationResult;
            }
        }

        /// <summary>
        /// For server 0 hands filePath and newPath to FileSystemHelper.MoveFolderTo and returns
        /// success when it doesn't throw. Other server ids do nothing and also return success. Any
        /// exception gives "Couldn't copy file" with HttpStatus OK.
        /// </summary>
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
                        // Concatenating with empty literals leaves each path as it is, except that
                        // a null path reaches the helper as an empty string.
                        FileSystemHelper.MoveFolderTo(@"" + filePath + "", @"" + newPath + "");
                    }
                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex, $@"CopyFile - filePath:{filePath}");
                    response.ErrorDesc = "Couldn't copy file";
                    response.IsSuccess = false;
                    response.HttpStatus = HttpStatusCode.OK;
                    return response;
                }

                response.IsSuccess = true;
                response.ErrorDesc = "";
                response.HttpStatus = HttpStatusCode.OK;

                return response;
            }
        }

        /// <summary>
        /// Fetches SourcePath over HTTP and saves it to DestinationPath, in stages that each return
        /// early with IsSuccess false: the path must parse as an absolute URI, a GET must answer
        /// with a success status, and for server 0 nothing may yet exist at DestinationPath. A
        /// non-zero serverId returns null once the URL has been checked.
        /// </summary>
        public StatusDto DownloadFile(FileTransferDto inputDto)
        {
            using (var logger = new Logger())
            {
                var serverId = inputDto.ServerId;
                var operationResult = new StatusDto();

                Uri uri;

                try
                {
                    // A relative text such as files/a.txt throws here, while a local path such as
                    // C:\a.txt parses as a file URI and passes, only to fail at the GET below.
                    uri = new Uri(inputDto.SourcePath);
                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex);
                    operationResult.ErrorDesc = $"Source path isn't a URL {inputDto.SourcePath}";
                    operationResult.IsSuccess = false;
                    operationResult.HttpStatus = HttpStatusCode.OK;

                    return operationResult;
                }

                logger.LogInfo(uri.ToString());
                HttpResponseMessage response;
                try
                {
                    // The GET runs inside Task.Run so that blocking on Result waits on a
                    // thread-pool task rather than one tied to the request's synchronization
                    // context. Any failure, whether the client's timeout, a host that doesn't
                    // resolve or an unsupported scheme, surfaces here through Result and gets the
                    // same retry message.
                    response = Task.Run(() => GetAsyncResult(new HttpClient(), inputDto.SourcePath)).Result;
                    logger.LogInfo(response.StatusCode.ToString());
                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex);
                    operationResult.ErrorDesc = "Request took too much time, please try again and retry within couple of seconds";
                    operationResult.IsSuccess = false;
                    operationResult.HttpStatus = HttpStatusCode.OK;

                    return operationResult;
                }

                // This first response serves only to check availability; its body isn't read, and
                // FileSystemHelper.DownloadFile fetches the address again below.
                if (!response.IsSuccessStatusCode)
                {
                    operationResult.ErrorDesc = $"File is not available at this URL {inputDto.SourcePath}";
                    operationResult.IsSuccess = false;
                    operationResult.HttpStatus = HttpStatusCode.OK;

                    return operationResult;
                }

                if (serverId == 0)
                {
                    try
                    {
                        // A folder and a file at the destination are told apart so each gets its
                        // own message; neither is overwritten.
                        if (FileSystemHelper.FolderExists(inputDto.DestinationPath))
                        {
                            operationResult.ErrorDesc = "Cannot write file, there is already a folder with the same name at the destination";
                            operationResult.IsSuccess = false;
                            operationResult.HttpStatus = HttpStatusCode.OK;

                            return operationResult;
                        }
                        if (FileSystemHelper.FileExists(inputDto.DestinationPath))
                        {
                            operationResult.ErrorDesc = "File already exists at destination with the same name";
                            operationResult.IsSuccess = false;
                            operationResult.HttpStatus = HttpStatusCode.OK;

                            return operationResult;
                        }

                        FileSystemHelper.DownloadFile(inputDto.SourcePath, inputDto.DestinationPath);
                        // Whether the file now exists at the destination is the success test for
                        // the download helper.
                        if (FileSystemHelper.FileExists(inputDto.DestinationPath))
                        {
                            operationResult.ErrorDesc = "";
                            operationResult.IsSuccess = true;
                            operationResult.HttpStatus = HttpStatusCode.OK;

                            return operationResult;
                        }

                        operationResult.ErrorDesc = "File couldn't be saved at destination";
                        operationResult.IsSuccess = false;
                        operationResult.HttpStatus = HttpStatusCode.OK;

                        return operationResult;
                    }
                    catch (DirectoryNotFoundException ex)
                    {
                        LogException.LogDebug(ex);
                        operationResult.ErrorDesc = "Source/destination folder doesn't exist";
                        operationResult.IsSuccess = false;
                        operationResult.HttpStatus = HttpStatusCode.OK;

                        return operationResult;
                    }
                    catch (UnauthorizedAccessException ex)
                    {
                        LogException.LogDebug(ex);
                        operationResult.ErrorDesc = "You don't have the required permission to access this folder";
                        operationResult.IsSuccess = false;
                        operationResult.HttpStatus = HttpStatusCode.OK;

                        return operationResult;
                    }
                    catch (Exception ex)
                    {
                        LogException.LogDebug(ex);
                        operationResult.ErrorDesc = "An error occured while downloading this file: " + inputDto.SourcePath;
                        operationResult.IsSuccess = false;
                        operationResult.HttpStatus = HttpStatusCode.OK;

                        return operationResult;
                    }
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Loads the XML file at fiePath and returns its whole text, taken from InnerXml, in
        /// XmlData. A missing file and malformed XML get their own messages; anything else, such as
        /// a missing directory, falls to the generic catch. Every path keeps HttpStatus OK, and
        /// since the whole body is inside the try, callers see failures only through IsSuccess.
        /// </summary>
        public XmlFileDataDto ReadXmlFile(string fiePath)
        {
            using (var logger = new Logger())
            {
                var operationResult = new XmlFileDataDto();

                try
                {
                    XmlDocument xml = new XmlDocument();
                    // With no resolver, external DTDs and entities that the file refers to are not
                    // fetched while it loads.
                    xml.XmlResolver = null;
                    xml.Load(fiePath);

                    operationResult.IsSuccess = true;
                    operationResult.ErrorDesc = "";
                    operationResult.HttpStatus = HttpStatusCode.OK;
                    operationResult.XmlData = xml.InnerXml;
                    return operationResult;
                }
                catch (FileNotFoundException ex)
                {
                    LogException.LogDebug(ex, "File - " + fiePath + " was not found. " + SecurityHelper.GetUsernameFromConfigs(SystemName));
                    operationResult.ErrorDesc = "File was not found";
                    operationResult.IsSuccess = false;
                    operationResult.HttpStatus = HttpStatusCode.OK;
                    return operationResult;
                }
                catch (XmlException ex)
                {
                    LogException.LogDebug(ex, "File - " + fiePath + " has incorrect Xml format. " + SecurityHelper.GetUsernameFromConfigs(SystemName));
                    operationResult.ErrorDesc = "Xml couldn't be parsed";
                    operationResult.IsSuccess = false;
                    operationResult.HttpStatus = HttpStatusCode.OK;
                    return operationResult;
                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex);
                    logger.LogError($@"Exception: {ex}");
                    operationResult.ErrorDesc = "An error occured while creating the link";
                    operationResult.IsSuccess = false;
                    operationResult.HttpStatus = HttpStatusCode.OK;
                    return operationResult;
                }
            }
        }

        /// <summary>
        /// Returns the last write time of directoryPath for server 0; any other id throws into the
        /// catch and comes back as 500 with the exception message. DirectoryInfo.LastWriteTime
        /// doesn't throw for a directory that doesn't exist but reports a fixed placeholder time,
        /// so a wrong path still returns success.
        /// </summary>
        public RbxDirectoryInfoDto GetDirectoryInfo(int serverId, string directoryPath)
        {
            using (var logger = new Logger())
            {
                // The result starts as a failure, and only the lines after the try, reached when
                // nothing threw, mark it successful.
                var operationResult = new RbxDirectoryInfoDto
                {
                    IsSuccess = false,
                    HttpStatus = HttpStatusCode.OK,
                    ErrorDesc = string.Empty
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
                    operationResult.ErrorDesc = $@"Error:{ex.Message}";
                    operationResult.IsSuccess = false;
                    operationResult.HttpStatus = HttpStatusCode.InternalServerError;
                    return operationResult;
                }

                operationResult.IsSuccess = true;
                operationResult.ErrorDesc = string.Empty;
                operationResult.HttpStatus = HttpStatusCode.OK;

                return operationResult;
            }
        }

        /// <summary>
        /// Writes textToWrite to filePath through FileSystemHelper for server 0; other ids throw
        /// into the catch and return 500 with "Error:" and the exception message. Whether an
        /// existing file is replaced or extended is decided by the helper.
        /// </summary>
        public StatusDto WriteTextToFile(int serverId, string filePath, string textToWrite)
        {
            using (var logger = new Logger())
            {
                var operationResult = new StatusDto
                {
                    IsSuccess = false,
                    HttpStatus = HttpStatusCode.OK,
                    ErrorDesc = string.Empty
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
                    operationResult.ErrorDesc = $@"Error:{ex.Message}";
                    operationResult.IsSuccess = false;
                    operationResult.HttpStatus = HttpStatusCode.InternalServerError;
                    return operationResult;
                }

                operationResult.IsSuccess = true;
                operationResult.ErrorDesc = string.Empty;
                operationResult.HttpStatus = HttpStatusCode.OK;

                return operationResult;
            }
        }

        /// <summary>
        /// For server 0, zips FolderPath into an archive and uploads that archive by FTP with the
        /// given credentials. The local archive stays on disk after the upload. Other server ids
        /// report success at once without zipping or uploading. Any failure in zipping, connecting
        /// or sending returns 500 with the exception message.
        /// </summary>
        public StatusDto ZipAndUpload(int serverId, RbxFtpCredentialsDto ftpCredentials)
        {
            using (var logger = new Logger())
            {
                var operationResult = new StatusDto
                {
                    IsSuccess = false,
                    HttpStatus = HttpStatusCode.OK,
                    ErrorDesc = string.Empty
                };

                try
                {
                    if (serverId == 0)
                    {
                        // the folder zipped beside it, the archive sent to the FTP server's folder
                        var zipPath = ftpCredentials.FolderPath.TrimEnd('\\', '/') + ".zip";
                        // zipPath, built just above, adds .zip to FolderPath without its trailing
                        // separators: D:\bk\site\ gives D:\bk\site.zip, which FilePath.ZipFile
                        // writes here.
                        FilePath.ZipFile(ftpCredentials.FolderPath, zipPath);
                        // A Port of 0 falls back to 21, the standard FTP port, and the archive's
                        // bare file name, site.zip in the example, is placed right after the host
                        // and port in the URL.
                        var request = (FtpWebRequest)WebRequest.Create($"ftp://{ftpCredentials.Server}:{(ftpCredentials.Port == 0 ? 21 : ftpCredentials.Port)}/{Path.GetFileName(zipPath)}");
                        request.Method = WebRequestMethods.Ftp.UploadFile;
                        request.Credentials = new NetworkCredential(ftpCredentials.UserName, ftpCredentials.Password);
                        // The request stream is filled and closed before GetResponse; the upload
                        // completes, and an FTP error surfaces as a WebException, only once the
                        // response is requested.
                        using (var stream = request.GetRequestStream())
                        using (var file = File.OpenRead(zipPath))
                        {
                            file.CopyTo(stream);
                        }
                        // The response is disposed at once; only the absence of an exception
                        // matters.
                        using (request.GetResponse()) { }
                    }
                    else
                    {
                        // Non-zero ids get a new success result here, and the lines after the try
                        // set the same values again.
                        operationResult = new StatusDto
                        {
                            IsSuccess = true,
                            HttpStatus = HttpStatusCode.OK
                        };
                    }
                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex);
                    operationResult.ErrorDesc = $@"Error:{ex.Message}";
                    operationResult.IsSuccess = false;
                    operationResult.HttpStatus = HttpStatusCode.InternalServerError;
                    return operationResult;
                }

                operationResult.IsSuccess = true;
                operationResult.ErrorDesc = string.Empty;
                operationResult.HttpStatus = HttpStatusCode.OK;

                return operationResult;
            }
        }

        /// <summary>
        /// For server 0 waits for fullPath to appear, then copies it to newPath and, when asked,
        /// deletes the source. A file that never appears gives IsSuccess false with HttpStatus OK
        /// and the path in ErrorDesc. Other server ids only log and return the initial failure
        /// result with an empty ErrorDesc. Exceptions, such as from the copy or delete, give 500.
        /// </summary>
        public StatusDto WaitForMySqlFileCreation(int serverId, string fullPath, string newPath, bool uncPath, bool overWrite, bool deleteAfterCopy)
        {
            using (var logger = new Logger())
            {
                var operationResult = new StatusDto
                {
                    IsSuccess = false,
                    HttpStatus = HttpStatusCode.OK,
                    ErrorDesc = string.Empty
                };

                try
                {
                    if (serverId == 0)
                    {
                        // the dump appears once the server has written it (a minute at most), then it is copied
                        for (var i = 0; i < 60 && !FileSystemHelper.FileExists(fullPath); i++) System.Threading.Thread.Sleep(1000);
                        // The loop ends the same way whether the file arrived or the sixty sleeps
                        // ran out, so existence is tested once more to tell the two apart.
                        if (!FileSystemHelper.FileExists(fullPath))
                        {
                            operationResult.ErrorDesc = $@"The file {fullPath} was not made";
                            return operationResult;
                        }
                        // The copy is skipped when newPath exists and overWrite is false, yet the
                        // call still succeeds and deleteAfterCopy still applies: with overWrite
                        // false, newPath present and deleteAfterCopy true, fullPath is deleted
                        // without being copied.
                        if (overWrite || !FileSystemHelper.FileExists(newPath)) FileSystemHelper.CopyFile(fullPath, newPath);
                        if (deleteAfterCopy) FileSystemHelper.DeleteFile(fullPath);
                        operationResult.IsSuccess = true;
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
                        IsSuccess = false,
                        ErrorDesc = $@"An error occured while trying to wait for a file {fullPath}",
                        HttpStatus = HttpStatusCode.InternalServerError
                    };

                    return operationResult;
                }
            }
        }

        /// <summary>
        /// Copies sourcePath into targetPath recursively through
        /// FileSystemHelper.CopyFilesRecursively for server 0. The success fields after the try are
        /// reached for every server id that doesn't throw, so a non-zero id returns success without
        /// copying. A copy failure gives IsSuccess false with HttpStatus OK.
        /// </summary>
        public StatusDto RecurseCopyFolder(int serverId, string sourcePath, string targetPath)
        {
            using (var logger = new Logger())
            {
                var operationResult = new StatusDto
                {
                    IsSuccess = false,
                    HttpStatus = HttpStatusCode.OK,
                    ErrorDesc = String.Empty
                };

                try
                {
                    if (serverId == 0)
                    {
                        FileSystemHelper.CopyFilesRecursively(sourcePath, targetPath);
                        operationResult = new StatusDto
                        {
                            HttpStatus = HttpStatusCode.OK,
                            IsSuccess = true
                        };
                    }
                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex);
                    operationResult.ErrorDesc = "An error occured while copying a folder";
                    operationResult.IsSuccess = false;
                    operationResult.HttpStatus = HttpStatusCode.OK;
                    return operationResult;
                }

                operationResult.IsSuccess = true;
                operationResult.ErrorDesc = "";
                operationResult.HttpStatus = HttpStatusCode.OK;

                return operationResult;
            }
        }

        /// <summary>
        /// Copies the webspace FolderPath into WebRootPath for server 0 and returns success. Other
        /// ids return 404 with "Not working for remote endpoints", and copy failures return 500.
        /// </summary>
        public StatusDto CopyWebspace(int serverId, RbxWebspaceDto inputDto)
        {
            using (var logger = new Logger())
            {
                var operationResult = new StatusDto
                {
                    IsSuccess = false,
                    HttpStatus = HttpStatusCode.OK,
                    ErrorDesc = String.Empty
                };

                try
                {
                    if (serverId == 0)
                    {
                        // Nothing at WebRootPath is cleared beforehand; what happens to files
                        // already there is up to the helper.
                        FileSystemHelper.CopyFilesRecursively(inputDto.FolderPath, inputDto.WebRootPath);
                        operationResult.IsSuccess = true;
                        operationResult.HttpStatus = HttpStatusCode.OK;
                        return operationResult;
                    }

                    operationResult.ErrorDesc = $@"Not working for remote endpoints";
                    operationResult.IsSuccess = false;
                    operationResult.HttpStatus = HttpStatusCode.NotFound;
                    return operationResult;
                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex);
                    operationResult.ErrorDesc = "An error occured while copying a folder";
                    operationResult.IsSuccess = false;
                    operationResult.HttpStatus = HttpStatusCode.InternalServerError;
                    return operationResult;
                }
            }
        }

        /// <summary>
        /// Asks FileSystemHelper for the next free drive letter on this machine. Unlike most
        /// methods here it throws instead of returning a status: a non-zero id or a helper failure
        /// is logged and rethrown, and throw; keeps the original stack trace.
        /// </summary>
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

        /// <summary>
        /// Returns Path.GetTempPath for server 0, the current user's temp folder ending in a
        /// separator; a non-zero id or a failure is logged and rethrown as in
        /// FindNextAvailableDriveLetter.
        /// </summary>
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

        /// <summary>
        /// Lays out a backup tree under FileSystemHelper.RbxHyperVBackupRoot for one role and
        /// backup type. A failure anywhere, including a non-zero serverId, returns IsSuccess false
        /// with a fixed message, and folders already made stay in place. Neither result sets
        /// HttpStatus.
        /// </summary>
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
                        // Example: root E:\bk\, roleName web01 and backupType full give localPath
                        // E:\bk\web01\full; backupPath set1\ then gives remotePath
                        // E:\bk\web01\full\set1, trailing backslashes trimmed from both parts
                        // before joining.
                        localPath = FileSystemHelper.RbxHyperVBackupRoot.TrimEnd('\\') + $@"\{roleName}\{backupType}";
                        remotePath = $@"{localPath}\{backupPath.TrimEnd('\\')}";

                        FileSystemHelper.CreateFolder(remotePath);
                        // i runs from 0 to 10 inclusive, eleven passes, and the 00 format pads to
                        // two digits, so the subfolders are named 00 to 10. remotePath gets only
                        // 00, on the first pass; each of the seven category paths under localPath
                        // gets all eleven, 77 folders in all.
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
                            ErrorDesc = "",
                            IsSuccess = true
                        };
                    }

                    throw new Exception("This functionality can only be applied locally for now");
                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex);
                    return new RbxBackupFoldersDto
                    {
                        ErrorDesc = "An error occured while creating backup folders",
                        IsSuccess = false
                    };
                }
            }
        }

        /// <summary>
        /// For server 0 copies sourcePath to targetpath, then restarts the DNS zone zoneName
        /// through DnsServerManager. Non-zero ids throw into the catch. Every failure result
        /// carries only IsSuccess false, with no HttpStatus or ErrorDesc, so callers learn nothing
        /// more than that it failed.
        /// </summary>
        public StatusDto CopyDnsFile(int serverId, string sourcePath, string targetpath, string zoneName, bool overWrite)
        {
            using (var logger = new Logger())
            {
                try
                {
                    if (serverId == 0)
                    {
                        // The copy comes before the restart, so a failed restart leaves the copied
                        // file in place.
                        FileSystemHelper.CopyFile(sourcePath, targetpath);
                        logger.LogInfo("File copied");

                        var dnsResult = DnsServerManager.RestartDnsZone(zoneName);
                        // Item1 of the returned tuple is the success flag and Item3 the error
                        // text, which is logged as a warning before the failure result is
                        // returned.
                        if (!dnsResult.Item1)
                        {
                            logger.LogWarn($@"DNS Server Powershell Error : {dnsResult.Item3}");
                            return new StatusDto
                            {
                                IsSuccess = false
                            };
                        }

                        logger.LogInfo("File copied & DNS restarted");

                        return new StatusDto
                        {
                            HttpStatus = HttpStatusCode.OK,
                            IsSuccess = true
                        };
                    }

                    throw new Exception("This functionality can only be applied locally for now");
                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex);
                    return new StatusDto
                    {
                        IsSuccess = false
                    };
                }
            }
        }

        /// <summary>
        /// Decides whether a backup is usable from its type and two size checks, returning at the
        /// first failure with a logged ValidationException and a message. The dump file must reach
        /// MinMySqlSize, except for transaction backups, and the webspace folder must reach
        /// MinWebspaceSize for every type. There is no catch here, so exceptions from the helpers
        /// reach the caller.
        /// </summary>
        public RbxRestoreServerDto CheckRbxBackupExistence(RbxBackupExistenceDto input)
        {
            using (var logger = new Logger())
            {
                // Backup types
                var backupTypes = new List<string> { "full", "differential", "transaction" };
                // string.Compare with OrdinalIgnoreCase returns 0 for equal strings, so Full or
                // TRANSACTION are accepted as well as the lower-case names.
                var validBackupTypeResult = backupTypes.Any(type =>
                    string.Compare(input.CurrentBackupType, type, StringComparison.OrdinalIgnoreCase) == 0);

                if (!validBackupTypeResult)
                {
                    // The ValidationException is only created so that it can be logged; it is
                    // never thrown.
                    LogException.LogDebug(new ValidationException($@"Backup type '{input.CurrentBackupType}' not valid"));
                    return new RbxRestoreServerDto
                    {
                        ErrorDesc = $@"Backup type '{input.CurrentBackupType}' not valid",
                        IsSuccess = false
                    };
                }

                // Mysql backup
                var fileData0 = new FileSystemHelper().GetFileData($@"{input.MysqlBackupFolderPath}\{input.CurrentBackupFolder.TrimEnd('\\')}");
                // The dump file's data is read before this test, so it is looked up even for a
                // transaction backup, where its size is then ignored. Its path joins
                // MysqlBackupFolderPath and CurrentBackupFolder with one backslash, the folder
                // stripped of trailing ones.
                if (string.Compare(input.CurrentBackupType, "transaction", StringComparison.OrdinalIgnoreCase) != 0)
                {
                    // The test uses <, so a file exactly MinMySqlSize long passes.
                    if (fileData0.Length < input.MinMySqlSize)
                    {
                        LogException.LogDebug(new ValidationException(
                            $@"Backup mysql file '{input.MysqlBackupFolderPath}\{input.CurrentBackupFolder.TrimEnd('\\')}' with (File size: {fileData0.Length}) should be >= {input.MinMySqlSize}"));
                        return new RbxRestoreServerDto
                        {
                            ErrorDesc = $@"Backup mysql file with size '{fileData0.Length}'",
                            IsSuccess = false
                        };
                    }
                }

                // Webspace backup
                var fileData1 = new FileSystemHelper().GetFolderInfo($@"{input.WebSpaceBackupFolderPath}{input.CurrentBackupFolder.TrimEnd('\\')}");
                // Here the two parts are joined with no separator, so WebSpaceBackupFolderPath has
                // to end with one: D:\web\ and set1\ give D:\web\set1. Item1 of the folder info is
                // the size compared; with MinWebspaceSize 1000, an Item1 of 800 fails and 1000
                // passes.
                if (fileData1.Item1 < input.MinWebspaceSize)
                {
                    LogException.LogDebug(new ValidationException(
                        $@"Backup folder '{input.WebSpaceBackupFolderPath}{input.CurrentBackupFolder.TrimEnd('\\')}' with (Size: {fileData1.Item1}) should be >= {input.MinWebspaceSize}"));
                    return new RbxRestoreServerDto
                    {
                        ErrorDesc = $@"Backup mysql file with size '{fileData1.Item1}'",
                        IsSuccess = false
                    };
                }

                logger.LogInfo("Check passed for RBX backup existence");

                return new RbxRestoreServerDto
                {
                    ErrorDesc = "",
                    IsSuccess = true
                };
            }
        }

        /// <summary>
        /// Tests a share by mapping it to DriveLetter with net use, allowing each attempt 5000 ms.
        /// A failed first attempt returns at once; after a successful one a second attempt runs and
        /// its result alone decides IsSuccess. Each argument goes through QuoteArgument so spaces
        /// and quotes in paths and credentials survive the command line. No result sets HttpStatus.
        /// </summary>
        public StatusDto CheckUncConnectivity(UncConnectivityDto input)
        {
            using (var logger = new Logger())
            {
                logger.LogInfo("CheckUncConnectivity");
                // Example: drive Z: and path \\srv\backup come out as "Z:" and "\\srv\backup",
                // followed by the quoted password and /user: with the quoted user name.
                var netUseParams = $@"{QuoteArgument(input.DriveLetter)} {QuoteArgument(input.UncPath)} {QuoteArgument(input.UserPassword)} /user:{QuoteArgument(input.UserName)}";

                try
                {
                    // Run a double operation due to random failure on first tentative
                    var isDriveConnectedResult = Task.Run(()=> isDriveConnected(netUseParams, 5000)).Result;
                    logger.LogInfo("isDriveConnected1");
                    // Task.Run is given a function returning Task<bool> and unwraps it, so Result
                    // is the bool itself, obtained by blocking this thread until the attempt ends.
                    if (!isDriveConnectedResult)
                    {
                        return new StatusDto
                        {
                            IsSuccess = false,
                            ErrorDesc = $@"Drive connection error : {System.Environment.NewLine}{System.Environment.NewLine}{String.Join(@" ", netUseParams)}"
                        };
                    }

                    logger.LogInfo("isDriveConnectedDone");
                    // The same command runs again, and this second outcome is what the caller
                    // gets.
                    isDriveConnectedResult = Task.Run(()=> isDriveConnected(netUseParams, 5000)).Result;

                    logger.LogInfo("isDriveConnected2");
                    return new StatusDto
                    {
                        IsSuccess = isDriveConnectedResult,
                        ErrorDesc = isDriveConnectedResult ? string.Empty : $@"Drive connection error : {System.Environment.NewLine}{System.Environment.NewLine}{String.Join("", netUseParams)}"
                    };
                }
                catch (Exception ex)
                {
                    LogException.LogDebug(new Exception($@"Drive connection error params : {System.Environment.NewLine}{System.Environment.NewLine}{input.DriveLetter} {input.UncPath} /user:{input.UserName}", ex));
                    return new StatusDto
                    {
                        IsSuccess = false,
                        ErrorDesc = $@"Drive connection error params: {System.Environment.NewLine}{System.Environment.NewLine}{String.Join(@" ", netUseParams)}"
                    };
                }
            }
        }

        /// <summary>
        /// Connects the share as a drive (net use with the parameters given): whether it was done
        /// within the time given (milliseconds).
        /// </summary>
        private static Task<bool> isDriveConnected(string netUseParams, int timeout)
        {
            return Task.Run(() =>
            {
                try
                {
                    // UseShellExecute false starts net directly, and CreateNoWindow keeps a
                    // console window from opening on the server.
                    using (var process = Process.Start(new ProcessStartInfo("net", "use " + netUseParams) { UseShellExecute = false, CreateNoWindow = true }))
                    {
                        // When the wait runs out the process is killed, so a hung net use doesn't
                        // linger, and the attempt counts as failed; otherwise exit code 0 means
                        // the mapping succeeded.
                        if (!process.WaitForExit(timeout))
                        {
                            process.Kill();
                            return false;
                        }
                        return process.ExitCode == 0;
                    }
                }
                catch (Exception ex)
                {
                    // A failure to start or kill the process becomes false rather than an
                    // exception, so callers see every problem as a failed connection.
                    LogException.LogDebug(ex);
                    return false;
                }
            });
        }

        /// <summary>
        /// What the address answers a GET.
        /// </summary>
        private static Task<HttpResponseMessage> GetAsyncResult(HttpClient client, string url)
        {
            return client.GetAsync(url);
        }

        /// <summary>
        /// Wraps a value in double quotes by the Windows command-line rules, where backslashes are
        /// literal except in a run directly before a quote. Such a run is doubled and one more
        /// backslash escapes the quote; a run at the end is doubled so it doesn't escape the
        /// closing quote. Null and empty values come back as an empty string, so such an argument
        /// disappears from the command line rather than becoming a pair of quotes.
        /// </summary>
        private static string QuoteArgument(string value)
        {
            if (string.IsNullOrEmpty(value)) return value ?? string.Empty;

            var builder = new StringBuilder("\"");
            var backslashes = 0;
            foreach (var c in value)
            {
                // Backslashes are only counted here; how many get written depends on what follows
                // the run.
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                if (c == '"')
                {
                    // For a"b there are no backslashes before the quote, so 0*2+1 = 1 is written
                    // and the result is "a\"b"; one backslash before the quote would give 3.
                    builder.Append('\\', backslashes * 2 + 1);
                    builder.Append('"');
                }
                else
                {
                    builder.Append('\\', backslashes);
                    builder.Append(c);
                }
                // The count resets after any other character, so only runs before a quote or the
                // end are changed: a\b stays a\b inside the quotes.
                backslashes = 0;
            }
            // Trailing run: C:\dir\ ends with one backslash, written twice, so the result is
            // "C:\dir\\" and the parser reads back C:\dir\.
            builder.Append('\\', backslashes * 2);
            builder.Append('"');
            return builder.ToString();
        }

        /// <summary>
        /// Looks the role up by serverRoleId through a new ServersTransaction and returns the
        /// details it gives.
        /// </summary>
        public Models.ServerRoles.ServerRoleDto GetServerRole(int serverRoleId, int apiUserId)
        {
            return new ServersTransaction().GetServerRoleDetails(serverRoleId);
        }

        /// <summary>
        /// The share of the request's host (or the path it names) checked:
        /// 200 when it could be reached, 400 with the reason when not.
        /// </summary>
        public Models.HCHttpResult<StatusDto> UncConnectivity(UncConnectivity model)
        {
            // The hostname is combined into UncPath only when UncPath is null or doesn't already
            // start with \\, so a full share path from the caller is used unchanged.
            if (!string.IsNullOrWhiteSpace(model.Hostname) && (model.UncPath == null || !model.UncPath.StartsWith(@"\\")))
                model.UncPath = Misc.UncCombine(model.Hostname, model.UncPath);
            // CheckUncConnectivity receives the model itself, so the UncPath set above is what it
            // tests.
            return ToHttpResult(CheckUncConnectivity(model));
        }

        public Models.HCHttpResult<StatusDto> FtpConnectivity(FtpConnectivity model)
        {
            // An empty or blank FtpServer falls back to the request's Hostname before the check.
            if (string.IsNullOrWhiteSpace(model.FtpServer)) model.FtpServer = model.Hostname;
            return ToHttpResult(CheckFtpConnectivity(model));
        }

        /// <summary>
        /// Maps IsSuccess to 200 or 400 and returns the status itself as content, so the caller
        /// gets ErrorDesc along with the code.
        /// </summary>
        private static Models.HCHttpResult<StatusDto> ToHttpResult(StatusDto status)
        {
            return new Models.HCHttpResult<StatusDto>
            {
                StatusCode = status.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.BadRequest,
                Content = status
            };
        }

        /// <summary>
        /// Every call fails: the try throws at once, and the catch returns IsSuccess false with the
        /// exception message after two line breaks and no HttpStatus. FtpConnectivity therefore
        /// always answers 400.
        /// </summary>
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
                        IsSuccess = false,
                        ErrorDesc = $@"Couldn't connect to ftp server : {System.Environment.NewLine}{System.Environment.NewLine}{ex.Message}"
                    };
                }
            }
        }

        /// <summary>
        /// For server 0, runs FileSystemHelper.PurgeSqlBackups on backupPath, then walks every role
        /// folder under backupPath's parent and every backup-type folder in each role, deleting
        /// dated folders by age and count for types named in the project setting. Non-zero ids
        /// throw into the catch. Failures return only IsSuccess false, and folders deleted before
        /// the failure stay deleted.
        /// </summary>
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
                        // A setting that comes back null makes Count throw, which ends in the
                        // catch before any folder is walked.
                        logger.LogInfo($@"configuredBackupTypes count:{configuredBackupTypes.Count}");

                        var targetPathInfo = new DirectoryInfo(backupPath);
                        // The walk starts at the parent, so backupPath itself is one of the role
                        // folders visited; a root path has no parent and the walk fails into the
                        // catch.
                        var parentInfo = targetPathInfo.Parent;

                        // Get all roles
                        foreach (var roleInfo in parentInfo.GetDirectories())
                        {
                            foreach (var typeInfo in roleInfo.GetDirectories())
                            {
                                // parentDir is reset for each type folder and ends up as the last
                                // non-preRelease folder seen in the second pass, kept or deleted;
                                // it stays null for types not in the setting. Type folder names
                                // are lower-cased before the lookup, so the setting has to list
                                // them in lower case to match.
                                DirectoryInfo parentDir = null;
                                // Get all backup dates for specified backup type
                                if (configuredBackupTypes.Contains(typeInfo.Name.ToLower()))
                                {
                                    // Process INC folders
                                    foreach (var dirInfo in typeInfo.GetDirectories().Select(f => f).Where(z => z.CreationTime < DateTime.Now.AddDays(purgeDays)).OrderByDescending(f => f.CreationTime))
                                    {
                                        // The first pass deletes every subfolder whose
                                        // CreationTime is earlier than now plus purgeDays days;
                                        // with purgeDays -30 the cutoff is thirty days ago, so a
                                        // folder made forty days ago goes. preRelease is not
                                        // exempt in this pass, and the descending order only sets
                                        // the order of deletion.
                                        FileSystemHelper.DeleteFolder(dirInfo.FullName);
                                        logger.LogInfo($@"dirInfo.Delete:{dirInfo.FullName}");
                                    }

                                    // Process PreRelease folders & dates folders
                                    var totalBackupCount = 0;
                                    // The listing is taken again so the second pass sees only
                                    // folders that survived the first, oldest first by creation
                                    // time.
                                    foreach (var dateDirInfo in typeInfo.GetDirectories().OrderBy(i => i.CreationTime))
                                    {
                                        // preRelease, matched case-insensitively, is skipped, so
                                        // in this pass it is neither counted nor deleted.
                                        if (string.Compare(dateDirInfo.Name, @"preRelease", StringComparison.OrdinalIgnoreCase) == 0)
                                        {
                                            continue;
                                        }

                                        parentDir = dateDirInfo;

                                        // For date folder
                                        var rotateBackupInfoModel = FileSystemHelper.GetRotateFolderInfoFromName(dateDirInfo.FullName);
                                        // Here the date comes from the folder name through
                                        // GetRotateFolderInfoFromName rather than from the
                                        // creation time, against the same now-plus-purgeDays
                                        // cutoff.
                                        var isDateOldEnough = rotateBackupInfoModel.FolderCreationDate < DateTime.Now.AddDays(purgeDays);
                                        // totalBackupCount grows only for kept folders, so in
                                        // oldest-first order the first eleven kept stay and each
                                        // later one is deleted: of thirteen recent folders, the
                                        // first eleven pass with counts 0 to 10 and the last two
                                        // see 11 and go.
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
                            HttpStatus = HttpStatusCode.OK,
                            IsSuccess = true
                        };
                    }

                    throw new Exception("This functionality can only be applied locally for now");
                }
                catch (Exception ex)
                {
                    LogException.LogDebug(ex);
                    return new StatusDto
                    {
                        IsSuccess = false
                    };
                }
            }
        }

        /// <summary>
        /// Reads the XML at webserverBackupFilePath, deserializes it as USASShared and returns the
        /// cleaned Webspace.WebFolder. An unreadable file gives an empty string, while a non-zero
        /// serverId, a document that doesn't come back as USASShared, or any exception is logged
        /// and thrown to the caller.
        /// </summary>
        public string GetOldWebspacePath(int serverId, string webserverBackupFilePath)
        {
            using (var logger = new Logger())
            {
                try
                {
                    if (serverId == 0)
                    {
                        logger.LogInfo("GetOldWebspacePath");
                        // ReadXmlFile catches its own errors, so an unreadable file arrives here
                        // as IsSuccess false and becomes an empty path rather than an exception.
                        var xmlFileData = ReadXmlFile(webserverBackupFilePath);
                        if (!xmlFileData.IsSuccess)
                        {
                            logger.LogError("Error get Xml file");
                            return "";
                        }

                        logger.LogInfo("Getting webspace path");
                        var serializer = new XmlSerializer(typeof(USASShared));
                        // The text comes from ReadXmlFile's XmlData, so the file is parsed twice,
                        // once by XmlDocument and once by the serializer.
                        using (TextReader reader = new StringReader(xmlFileData.XmlData))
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

        /// <summary>
        /// Finds the dump's XML by appending RobocopyHelper.GetRbxSqlDumpName(backupType, true) to
        /// backupPath and requires both that file and the same name with .blank to load through
        /// ReadXmlFile. Values are then looked up in the main file by local name, so namespaces are
        /// ignored and a missing element gives null rather than an error.
        /// </summary>
        public RbxXmlDto GetRbxXmlData(int serverId, string backupPath, string backupType)
        {
            using (var logger = new Logger())
            {
                // Trailing backslashes are trimmed before one is added, so C:\bk\ and C:\bk both
                // lead to C:\bk\ followed by the dump name.
                var mysqlDump = backupPath.TrimEnd('\\') + $@"\{RobocopyHelper.GetRbxSqlDumpName(backupType, true)}";
                var xmlFileData = ReadXmlFile(mysqlDump);
                var xmlFileDataBlank = ReadXmlFile(mysqlDump + ".blank");

                // Either file failing to load fails the whole call, before any parsing.
                if (!xmlFileData.IsSuccess || !xmlFileDataBlank.IsSuccess)
                {
                    return new RbxXmlDto
                    {
                        ErrorDesc = "Couldn't read the xml file",
                        IsSuccess = false
                    };
                }

                // The main file's text is parsed once more into an XDocument for the lookups
                // below.
                var xdoc = XDocument.Parse(xmlFileData.XmlData);
                // The parts are searched among all descendants of every WebspaceDump element; with
                // none present the sequence is empty and each part below is null, and with several
                // the first match in document order wins.
                var webspaceDump = xdoc.Descendants()?.Where(d => d.Name.LocalName == "WebspaceDump").Descendants();

                // Each top-level value is the text of the first element anywhere in the document
                // with that local name, or null when there is none; MissingArchives is always
                // null.
                return new RbxXmlDto
                {
                    ErrorDesc = String.Empty,
                    IsSuccess = true,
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
