/*
 * Serves a folder browser for remote servers. Index renders the browse page from a bound model.
 * GetDetail is a POST endpoint that asks the IO service client for one folder's listing and
 * flattens it into an array of JSON entries for the client-side tree. It fills that array in a
 * fixed order: live directories first, then either backup folders and files decoded from the
 * listing's Content or the live files, and last the up-link parent folders, all through one
 * running index. The array is wrapped in a single DirectoryObj together with a computed parent
 * folder and the trimmed current path. The session is read-only, so these requests do not take
 * ASP.NET's exclusive session lock.
 */
namespace BRARENEX.Web.Controllers
{
    using System.IO;
    using System.Linq;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.SessionState;

    using BRARENEX.Web.Common.ServiceClients;
    using BRARENEX.Web.Common.Helpers;
    using BRARENEX.Web.Attributes.ActionFilter;
    using BRARENEX.Web.Common.Enums;
    using BRARENEX.Web.Models.Shared;

    using BRARENEX.Services.WCF.DataContracts;

    [SessionState(SessionStateBehavior.ReadOnly)]
    public partial class BrowseController : BaseController
    {
        #region Fields
        /// <summary>
        /// Created with the controller; GetDetail uses it both for the folder listing and for the
        /// per-entry thumbnail requests in backup mode.
        /// </summary>
        private readonly IOServiceClient _ioServiceClient = new IOServiceClient();
        #endregion Fields

        /// <summary>
        /// Renders the Index view with the posted BrowseModel under the Browse layout.
        /// </summary>
        [LayoutInjecter(Layouts.Browse)]
        public ActionResult Index(BrowseModel browse)
        {
            // Passed to the view as the text "False", not a boolean, so view code must compare
            // strings.
            ViewBag.isBackUp = "False";
            return View("Index", browse);
        }

        /// <summary>
        /// Builds the JSON for one folder of a server. serverType must be numeric text because it
        /// is parsed with int.Parse for every link, and a non-numeric value throws FormatException.
        /// </summary>
        [HttpPost]
        public JsonResult GetDetail(string BasePath, string Folder, string ip, string serverType, int serverId = 0, bool isVirtualization = false, int repositoryId = 0)
        {
            // Plain concatenation with no separator inserted, so BasePath "C:\data\" and Folder
            // "logs" give "C:\data\logs"; the caller supplies any separator.
            var path = string.Concat(BasePath, Folder);

            // Entries are labelled "Backup" only when virtualization is on and a positive
            // repository is given; isVirtualization true with repositoryId 0 stays "Disk".
            var source = "Disk";
            if (isVirtualization && repositoryId > 0)
            {
                source = "Backup";
            }

            var entity = _ioServiceClient.GetDirContents(ip, serverType, path, serverId, isVirtualization, repositoryId);
            // A null listing ends the request with an error object that carries no success flag or
            // model.
            if (entity == null) return Json(new { error = "can not decode path" }, JsonRequestBehavior.AllowGet);

            // Slot count is live directories plus live files plus up-link parents of type Folder,
            // e.g. 3 directories, 2 files and 1 such parent give 6 slots.
            var count = entity.Directories.Count() + entity.Files.Count() + (entity.Parents?.Count(p => p.UpLink && p.FileType == FileType.Folder) ?? 0);
            var directories = new JsonDirectoryPath[count];

            string idPath;
            int virtualizationInt;
            object modified;
            string folderIcon;
            string styleClass;
            int parentCount;
            string link;
            string fileIcon;
            string lastParentPath;
            ParentDirs parent;
            ParentDirs[] parents;
            string currentParentPath;
            FileType parentType;
            string showClass;
            string fileStyleClass;
            string openText;
            string upLinkPath;
            // Compares the text of serverType with the numeric value of ServerType.Unix; the
            // result picks the separator and enables dot-file hiding below.
            bool isUnix = serverType == (((int)ServerType.Unix)).ToString();
            string separater = isUnix ? "/" : @"\";

            // Shared write position into directories for every section that follows, so the order
            // of sections is the order of entries in the response.
            int index = 0;
            if ((entity.Directories != null) && (entity.Directories.Length > 0))
            {
                foreach (DirectoryContent directory in entity.Directories)
                {
                    var directoryPath = new JsonDirectoryPath();
                    directoryPath.Source = source;
                    // Path.Combine joins with the web host's separator, while the appended
                    // separator is the target server's, so every folder id ends in a separator.
                    idPath = Path.Combine(Folder, directory.Name) + separater;
                    directoryPath.Id = idPath;
                    directoryPath.Type = FileType.Folder.ToString();
                    virtualizationInt = isVirtualization ? 1 : 0;
                    // Live folder links always pass repository 0, and the virtualization flag as 1
                    // or 0.
                    directoryPath.Link = F2URL_GetDetail(BasePath, idPath, ip, int.Parse(serverType), serverId, virtualizationInt, 0);

                    directoryPath.Name = directory.Name;
                    directoryPath.Extension = string.Empty;
                    // Each permission flag becomes "1" when Permissions contains the named entry
                    // and "0" otherwise.
                    directoryPath.Container = directory.Permissions.Contains("Container") ? "1" : "0";
                    directoryPath.Container_write = directory.Permissions.Contains("Container_write") ? "1" : "0";
                    directoryPath.Contained = directory.Permissions.Contains("Contained") ? "1" : "0";
                    directoryPath.Contained_Write = directory.Permissions.Contains("Contained_write") ? "1" : "0";
                    directoryPath.Leaf = directory.Permissions.Contains("Leaf") ? "1" : "0";
                    directoryPath.Leaf_Write = directory.Permissions.Contains("Leaf_write") ? "1" : "0";
                    // modified is an object so it can hold either the timestamp or an empty
                    // string; ToString then yields the formatted date or "".
                    if (directory.ModifiedTime.HasValue)
                    {
                        modified = directory.ModifiedTime;
                    }
                    else
                    {
                        modified = "";
                    }
                    directoryPath.Modified = modified.ToString();
                    folderIcon = FileTypeManager.GenerateSelectableIcon(directory.Name, FileType.Folder);
                    directoryPath.Icon = folderIcon;
                    // A folder is hidden when the server marks it hidden or, on Unix, when its
                    // name starts with a dot such as ".cache".
                    styleClass = directory.Hidden ? "hide" : "";
                    if (isUnix && directory.Name.StartsWith("."))
                    {
                        styleClass = "hide";
                    }
                    directoryPath.StyleClass = styleClass;
                    directories[index++] = directoryPath;
                }
            }

            // In virtualization mode the listing's Content is parsed as JSON into a
            // Backup_FileSystemEntity, and its folders and files are listed instead of the live
            // files.
            if (isVirtualization)
            {
                Backup_FileSystemEntity backupEntity = BRARENEX.Common.Helpers.JsonHelper.JsonDeserialize<Backup_FileSystemEntity>(entity.Content);
                if (backupEntity.DirectoriesFileSystemEntity.Length > 0)
                {
                    for (int i = 0; i < backupEntity.DirectoriesFileSystemEntity.Length; i++)
                    {
                        string icon = string.Empty;
                        // Joins ip, the numeric server type and the entry path; this string is
                        // used only for the icon lookups below.
                        string pathOfConnection = Path.Combine(ip, int.Parse(serverType).ToString(), backupEntity.DirectoriesFileSystemEntity[i].Path);

                        // A returned thumbnail is turned into text with Encoding.Default and used
                        // directly as the icon; without one, the icon comes from the external
                        // server icon path for the associated application, or from a generated
                        // icon when that path is blank.
                        byte[] thumb = _ioServiceClient.GetThumb(ip, serverType, serverId, backupEntity.DirectoriesFileSystemEntity[i].Path);
                        if (thumb != null)
                        {
                            icon = System.Text.Encoding.Default.GetString(thumb);
                        }
                        else
                        {
                            FileType dirImageByAssociatedApp = FileTypeManager.GetDirImageByAssociatedApp(pathOfConnection);
                            string externalServerIconPath = BRARENEX.Web.Common.Helpers.FileTypeManager.GetExternalServerIconPath(ip, dirImageByAssociatedApp);
                            if (string.IsNullOrWhiteSpace(externalServerIconPath))
                            {
                                icon = FileTypeManager.GenerateSelectableIcon(pathOfConnection, dirImageByAssociatedApp);
                            }
                            else
                            {
                                icon = externalServerIconPath;
                            }
                        }
                        var virtualizationBlockEntity = new JsonDirectoryPath();
                        virtualizationBlockEntity.Id = backupEntity.DirectoriesFileSystemEntity[i].Path;
                        virtualizationBlockEntity.Type = FileType.Folder.ToString();
                        // Every backup folder links to the last entry of ParentDirectories with
                        // virtualization flag 1 and the repository id; ParentDirectories must not
                        // be empty or the index -1 throws.
                        virtualizationBlockEntity.Link = F2URL_GetDetail(BasePath, backupEntity.ParentDirectories[backupEntity.ParentDirectories.Length - 1].Path, ip, int.Parse(serverType), serverId, 1, repositoryId);
                        virtualizationBlockEntity.Name = backupEntity.DirectoriesFileSystemEntity[i].Name;
                        virtualizationBlockEntity.Extension = backupEntity.DirectoriesFileSystemEntity[i].Extension;
                        virtualizationBlockEntity.IsHidden = backupEntity.DirectoriesFileSystemEntity[i].IsHidden;
                        // Backup entries fill Created as well as Modified and set IsHidden, which
                        // the live entries above leave unset.
                        virtualizationBlockEntity.Modified = backupEntity.DirectoriesFileSystemEntity[i].LastModificationTime.ToString();
                        virtualizationBlockEntity.Created = backupEntity.DirectoriesFileSystemEntity[i].CreationTime.ToString();
                        virtualizationBlockEntity.Icon = icon;
                        virtualizationBlockEntity.StyleClass = backupEntity.DirectoriesFileSystemEntity[i].IsHidden ? "hide" : "";
                        directories[index++] = virtualizationBlockEntity;
                    }
                }

                if (backupEntity.FilesFileSystemEntity.Length > 0)
                {
                    for (int i = 0; i < backupEntity.FilesFileSystemEntity.Length; i++)
                    {
                        string icon = string.Empty;
                        string pathOfConnection = Path.Combine(ip, int.Parse(serverType).ToString(), backupEntity.FilesFileSystemEntity[i].Path);
                        byte[] fileThumb = _ioServiceClient.GetThumb(ip, serverType, serverId, backupEntity.FilesFileSystemEntity[i].Path);
                        if (fileThumb != null)
                        {
                            icon = System.Text.Encoding.Default.GetString(fileThumb);
                        }
                        else
                        {
                            FileType fileImageByAssociatedApp = FileTypeManager.GetFileImageByAssociatedApp(pathOfConnection);
                            string fileExternalIconPath = BRARENEX.Web.Common.Helpers.FileTypeManager.GetExternalServerIconPath(ip, fileImageByAssociatedApp);
                            if (string.IsNullOrWhiteSpace(fileExternalIconPath))
                            {
                                icon = FileTypeManager.GenerateSelectableIcon(pathOfConnection, fileImageByAssociatedApp);
                            }
                            else
                            {
                                icon = fileExternalIconPath;
                            }
                        }
                        var virtualizationBlockEntity = new JsonDirectoryPath();
                        // For a backup file the Id holds a download URL built with the final flag
                        // set to true; Link stays empty because files are not navigated into.
                        virtualizationBlockEntity.Id = F2URL_Download(BasePath, backupEntity.FilesFileSystemEntity[i].Path, ip, int.Parse(serverType), serverId, true);
                        virtualizationBlockEntity.Type = FileType.File.ToString();
                        virtualizationBlockEntity.Link = "";
                        virtualizationBlockEntity.Name = backupEntity.FilesFileSystemEntity[i].Name;
                        virtualizationBlockEntity.Extension = backupEntity.FilesFileSystemEntity[i].Extension;
                        virtualizationBlockEntity.IsHidden = backupEntity.FilesFileSystemEntity[i].IsHidden;
                        virtualizationBlockEntity.Modified = backupEntity.FilesFileSystemEntity[i].LastModificationTime.ToString();
                        virtualizationBlockEntity.Created = backupEntity.FilesFileSystemEntity[i].CreationTime.ToString();
                        virtualizationBlockEntity.Icon = icon;
                        virtualizationBlockEntity.StyleClass = backupEntity.FilesFileSystemEntity[i].IsHidden ? "hide" : "";
                        directories[index++] = virtualizationBlockEntity;
                    }
                }
            }
            else if ((entity.Files != null) && (entity.Files.Length > 0))
            {
                foreach (FileContent file in entity.Files)
                {
                    var virtualizationBlockEntity = new JsonDirectoryPath();
                    idPath = Path.Combine(Folder, file.Name);
                    virtualizationBlockEntity.Id = idPath;
                    virtualizationBlockEntity.Type = FileType.File.ToString();
                    virtualizationBlockEntity.Link = "";
                    virtualizationBlockEntity.Source = source;

                    // The Name field receives the result of F2URL_Download for the combined folder
                    // and file name.
                    virtualizationBlockEntity.Name = F2URL_Download(BasePath, idPath, ip, int.Parse(serverType));

                    virtualizationBlockEntity.Extension = "";
                    // Live files get empty permission flags rather than "0".
                    virtualizationBlockEntity.Container = "";
                    virtualizationBlockEntity.Container_write = "";
                    virtualizationBlockEntity.Contained = "";
                    virtualizationBlockEntity.Contained_Write = "";
                    virtualizationBlockEntity.Leaf = "";
                    virtualizationBlockEntity.Leaf_Write = "";
                    if (file.ModifiedTime.HasValue)
                    {
                        modified = file.ModifiedTime;
                    }
                    else
                    {
                        modified = "";
                    }
                    virtualizationBlockEntity.Modified = modified.ToString();
                    fileIcon = FileTypeManager.GenerateSelectableIcon(file.Name, file.Type);
                    virtualizationBlockEntity.Icon = fileIcon;
                    fileStyleClass = file.Hidden ? "hide" : "";
                    // Same hiding rule as folders: server-hidden, or a dot-prefixed name on Unix.
                    if (isUnix && file.Name.StartsWith("."))
                    {
                        fileStyleClass = "hide";
                    }
                    virtualizationBlockEntity.StyleClass = fileStyleClass;
                    directories[index++] = virtualizationBlockEntity;
                }
            }
            // A null Parents array counts as zero, so the up-link section is skipped.
            if (entity.Parents != null)
            {
                parentCount = entity.Parents.Length;
            }
            else
            {
                parentCount = 0;
            }
            if (parentCount > 0)
            {
                link = "";
                for (int j = 0; j < entity.Parents.Length; j++)
                {
                    // Only parents marked UpLink and of type Folder become entries, which matches
                    // the parent term in the slot count.
                    if (entity.Parents[j].UpLink)
                    {
                        if (isVirtualization == true)
                        {
                            parent = entity.Parents[j];
                            if (parent.FileType == FileType.Folder)
                            {
                                parents = (entity.Parents == null) ? null : entity.Parents;
                                // Path of the final parent, passed to the client script as the
                                // second argument of the link.
                                currentParentPath = ((parents != null) && (parents.Length > 0)) ? parents[parents.Length - 1].Path : "";
                                int parentTotal = entity.Parents.Length;
                                lastParentPath = entity.Parents[parentTotal - 1].Path;
                                parentType = parent.FileType;
                                // A null parent path becomes "#Back"; otherwise double slashes
                                // collapse, so "/var//log" becomes "/var/log".
                                if (entity.Parents[j].Path != null)
                                {
                                    upLinkPath = entity.Parents[j].Path.Replace("//", "/");
                                }
                                else
                                {
                                    upLinkPath = "#Back";
                                }
                                string newValue = upLinkPath.Replace("//", "/");
                                // Both arguments are JavaScript-string-encoded and the unencoded
                                // path is appended after the semicolon, e.g.
                                // "javascript:GetContentsOfAnyFolder('/var/log',
                                // '/var/log/x');/var/log".
                                link = "javascript:GetContentsOfAnyFolder('" + HttpUtility.JavaScriptStringEncode(newValue) + "', '" + HttpUtility.JavaScriptStringEncode(currentParentPath) + "');" + newValue;
                                var virtualizationBlockEntity = new JsonDirectoryPath();
                                virtualizationBlockEntity.Source = source;
                                // Every up-link entry gets the final parent's path as Id, with
                                // backslashes changed to forward slashes.
                                virtualizationBlockEntity.Id = lastParentPath.Replace(@"\", "/");
                                virtualizationBlockEntity.Type = parentType.ToString();
                                virtualizationBlockEntity.Link = link;
                                showClass = "element__show ";
                                parentType = parent.FileType;
                                // Gives a style class such as "element__show Folder".
                                virtualizationBlockEntity.StyleClass = showClass + parentType.ToString();
                                openText = "Open " + parent.DriveLabel;
                                // With DriveLetter "C" and DriveLabel "Data" the title reads "C -
                                // Open Data".
                                virtualizationBlockEntity.Title = parent.DriveLetter + " - " + openText;
                                virtualizationBlockEntity.Icon = parent.Icon;
                                // In backup mode the up-link is not flagged as a parent and gets
                                // no Text, unlike the live branch below.
                                virtualizationBlockEntity.IsParent = false;
                                virtualizationBlockEntity.Container = parent.Container ? "1" : "0";
                                virtualizationBlockEntity.Container_write = parent.Container_write ? "1" : "0";
                                virtualizationBlockEntity.Contained = parent.Contained ? "1" : "0";
                                virtualizationBlockEntity.Contained_Write = parent.Contained_Write ? "1" : "0";
                                virtualizationBlockEntity.Leaf = parent.Leaf ? "1" : "0";
                                virtualizationBlockEntity.Leaf_Write = parent.Leaf_Write ? "1" : "0";
                                if (parent.ModifiedTime.HasValue)
                                {
                                    modified = parent.ModifiedTime;
                                }
                                else
                                {
                                    modified = "";
                                }
                                virtualizationBlockEntity.Modified = modified.ToString();
                                directories[index++] = virtualizationBlockEntity;
                            }
                        }
                        else if (entity.Parents[j].FileType == FileType.Folder)
                        {
                            ParentDirs[] folderParents = (entity.Parents == null) ? null : entity.Parents;
                            string lastPath = ((folderParents != null) && (folderParents.Length > 0)) ? folderParents[folderParents.Length - 1].Path : "";
                            int parentTotal = entity.Parents.Length;
                            lastParentPath = entity.Parents[parentTotal - 1].Path;
                            if (entity.Parents[j].Path != null)
                            {
                                upLinkPath = entity.Parents[j].Path.Replace("//", "/");
                            }
                            else
                            {
                                upLinkPath = "#Back";
                            }
                            string newValue = upLinkPath.Replace("//", "/");
                            link = "javascript:GetContentsOfAnyFolder('" + HttpUtility.JavaScriptStringEncode(newValue) + "', '" + HttpUtility.JavaScriptStringEncode(lastPath) + "');" + newValue;
                            var virtualizationBlockEntity = new JsonDirectoryPath();
                            virtualizationBlockEntity.Source = source;
                            virtualizationBlockEntity.Id = lastParentPath.Replace(@"\", "/");
                            virtualizationBlockEntity.Type = entity.Parents[j].FileType.ToString();
                            virtualizationBlockEntity.Link = link;
                            showClass = "element__show ";
                            parentType = entity.Parents[j].FileType;
                            virtualizationBlockEntity.StyleClass = showClass + parentType.ToString();
                            openText = "Open " + entity.Parents[j].DriveLabel;
                            virtualizationBlockEntity.Title = entity.Parents[j].DriveLetter + " - " + openText;
                            virtualizationBlockEntity.Icon = entity.Parents[j].Icon;
                            virtualizationBlockEntity.Text = openText;
                            virtualizationBlockEntity.IsParent = true;
                            virtualizationBlockEntity.Container = entity.Parents[j].Container ? "1" : "0";
                            virtualizationBlockEntity.Container_write = entity.Parents[j].Container_write ? "1" : "0";
                            virtualizationBlockEntity.Contained = entity.Parents[j].Contained ? "1" : "0";
                            virtualizationBlockEntity.Contained_Write = entity.Parents[j].Contained_Write ? "1" : "0";
                            virtualizationBlockEntity.Leaf = entity.Parents[j].Leaf ? "1" : "0";
                            virtualizationBlockEntity.Leaf_Write = entity.Parents[j].Leaf_Write ? "1" : "0";
                            if (entity.Parents[j].ModifiedTime.HasValue)
                            {
                                modified = entity.Parents[j].ModifiedTime;
                            }
                            else
                            {
                                modified = "";
                            }
                            virtualizationBlockEntity.Modified = modified.ToString();
                            directories[index++] = virtualizationBlockEntity;
                        }
                    }
                }
            }
            // The response model always holds exactly one DirectoryObj wrapping the whole entry
            // array.
            DirectoryObj[] dirs = new DirectoryObj[1];

            // Folder "a/b/c" gives "a/b"; "logs" has no separator and gives "/"; "/logs" has its
            // only separator at position 0 and keeps the listing's Content.
            string parentFolder = entity.Content;
            var lastSlashIndex = Folder.LastIndexOfAny(new char[] { '/', '\\' });
            if (lastSlashIndex > 0)
            {
                parentFolder = Folder.Substring(0, lastSlashIndex);
            }
            else if (lastSlashIndex < 0)
            {
                parentFolder = @"/";
            }

            dirs[0] = new DirectoryObj(parentFolder, directories);
            // currentPath drops leading slashes and then leading backslashes, so "/home/x" becomes
            // "home/x".
            var result = new
            {
                fancyCols = false,
                isBackup = isVirtualization,
                options = new
                {
                    conditional = true,
                    expanded = true
                },
                parentPath = parentFolder,
                currentPath = Folder.TrimStart('/').TrimStart(@"\".ToCharArray()),
                success = true,
                model = dirs
            };

            // Serialized with GET allowed even though the action only accepts POST.
            return Json(result, JsonRequestBehavior.AllowGet);
        }
    }
}
