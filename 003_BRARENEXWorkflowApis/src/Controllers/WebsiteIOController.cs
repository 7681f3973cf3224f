using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using Constants = BRARENEX.Common.Constants;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.IO;
using BRARENEX.Workflow.Apis.Models.Website;
using BRARENEX.Workflow.Apis.Models.WebsiteIO;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Resources;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// The filter applies to every action here. Each route is joined to the "websites" prefix, so a
    /// full path looks like websites/5/io.
    /// </summary>
    [ValidateRights]
    [RoutePrefix("websites")]
    public class WebsiteIOController : BaseController
    {
        /// <summary>
        /// These fields are assigned once, in the constructor, and cannot be replaced afterwards.
        /// </summary>
        private readonly IIOTransaction _ioTransaction;
        private readonly IWebsitesTransaction _webSiteTransaction;
        private readonly IUserPermissionsTransaction _userPermTransaction;

        /// <summary>
        /// Autofac supplies each dependency by its type, so the order of the parameters does not
        /// have to match the order of the fields.
        /// </summary>
        public WebsiteIOController(IIOTransaction ioTransaction, IUserPermissionsTransaction userPermTransaction, IWebsitesTransaction webSiteTransaction)
        {
            _userPermTransaction = userPermTransaction;
            _ioTransaction = ioTransaction;
            _webSiteTransaction = webSiteTransaction;
        }


        /// <summary>
        /// Gets all files and folders of a certain website
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="websiteContents"></param>
        /// <returns></returns>
        [HttpGet, Route("{websiteId:int:min(1)}/io")]
        public HttpResponseMessage GetAllFilesAndFolders(int websiteId, [FromUri] WebsiteFilesSearchDto websiteContents)
        {
            // Because of the min(1) route constraint, a websiteId of 0 or less never reaches this
            // action. Such requests find no matching route.
            var website = GetWebsite(websiteId);
            if (website == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.Forbidden, StaticResources.UnAtuthorizedAccessMessage);
            }
            websiteContents = websiteContents ?? new WebsiteFilesSearchDto();
            var folder = SitePath(website, websiteContents.BasePath);
            var result = _ioTransaction.GetSubFoldersStructure(new FileFolderSearchDto { BasePath = folder, SkipFiles = websiteContents.SkipFiles });
            if (result.IsSuccess)
            {
                // the folder tree (folders only, at every depth), or the folder's own folders and files;
                // each path relative to the website's folder (the items come with full paths, a relative
                // webspace's folder being in the working folder)
                result.SubFolderStructure = result.SubFolderStructure
                    .Where(f => websiteContents.SkipFiles ? f.ObjectType != "File" : Path.GetDirectoryName(f.FullPath) == Path.GetFullPath(folder).TrimEnd('/', '\\'))
                    .ToList();
                foreach (var item in result.SubFolderStructure)
                {
                    item.FullPath = ExtractRelativeFilePath(item.FullPath, Path.GetFullPath(website.RootFolderPath));
                }
                result.CurrentPath = ExtractRelativeFilePath(folder, website.RootFolderPath);
            }
            return Answer(result);
        }

        /// <summary>
        /// Creates a directory for a certain website
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="inputDto"></param>
        /// <returns>200 if creation succeeds</returns>
        [HttpPost, Route("{websiteId:int:min(1)}/io/new")]
        public HttpResponseMessage Create(int websiteId, [FromBody] WebsiteIoDto inputDto)
        {
            // This action shares the POST verb with Upload. The extra "new" segment is what routes
            // a request here instead of there.
            var website = GetWebsite(websiteId);
            if (website == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.Forbidden, StaticResources.UnAtuthorizedAccessMessage);
            }
            // an empty or blank name is refused by the model's Required rule, for a file as for a folder
            var refusal = ValidateArguments();
            if (refusal.Length > 0) return Answer(new StatusDto { IsSuccess = false, ErrorDesc = refusal });
            var input = new IOOperationDto { BasePath = SitePath(website, inputDto.BasePath), ObjectName = inputDto.ObjectName };
            return Answer(inputDto.IsFile ? _ioTransaction.CreateFile(input) : _ioTransaction.CreateFolder(0, input.FullPath));
        }

        /// <summary>
        /// Uploads a file to a website
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="inputDto"></param>
        /// <returns></returns>
        [HttpPost, Route("{websiteId:int:min(1)}/io")]
        public HttpResponseMessage Upload(int websiteId, [FromBody] WebsiteFileUploadDto inputDto)
        {
            // The path io is shared with GetAllFilesAndFolders and Delete. Only the HTTP verb
            // decides which of the three actions runs.
            var website = GetWebsite(websiteId);
            if (website == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.Forbidden, StaticResources.UnAtuthorizedAccessMessage);
            }
            return Answer(_ioTransaction.SaveBinaryFileContent(new FileContentInputDto { BasePath = SitePath(website, inputDto.BasePath), FileName = inputDto.FileName, IsBinary = true, BinaryData = inputDto.BinaryData }));
        }


        /// <summary>
        /// Update a file contents
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="inputDto"></param>
        [HttpPut, Route("{websiteId:int:min(1)}/io/content")]
        public HttpResponseMessage Update( int websiteId, [FromBody] WebsiteFileContentDto inputDto)
        {
            // The path io/content is shared with Download. PUT selects this action, and GET
            // selects Download.
            var website = GetWebsite(websiteId);
            if (website == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.Forbidden, StaticResources.UnAtuthorizedAccessMessage);
            }
            return Answer(_ioTransaction.SaveFileContent(new FileContentInputDto { BasePath = SitePath(website, inputDto.BasePath), FileName = inputDto.FileName, TextData = inputDto.TextData }));
        }

        /// <summary>
        /// Shows file contents
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="inputDto"></param>
        /// <returns></returns>
        [Route("{websiteId:int:min(1)}/io/content"), HttpGet]
        public HttpResponseMessage Download(int websiteId ,[FromUri] WebsiteContentInputDto inputDto)
        {
            // The input is bound from the query string, so its fields must be sent as URI
            // parameters, not in a body.
            var website = GetWebsite(websiteId);
            if (website == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.Forbidden, StaticResources.UnAtuthorizedAccessMessage);
            }
            return Answer(_ioTransaction.GetFileContent(new FileContentInputDto { BasePath = SitePath(website, inputDto.BasePath), FileName = inputDto.ObjectName, IsBinary = inputDto.Binary }));
        }


        /// <summary>
        /// Renames a file 
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="inputDto"></param>
        [Route("{websiteId:int:min(1)}/io/rename"), HttpPut]
        public HttpResponseMessage Rename( int websiteId, [FromBody] WebsiteObjectRenameDto inputDto)
        {
            var website = GetWebsite(websiteId);
            if (website == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.Forbidden, StaticResources.UnAtuthorizedAccessMessage);
            }
            var input = new RenameObjectDto { BasePath = SitePath(website, inputDto.BasePath), ObjectName = inputDto.ObjectName, ObjectNewName = inputDto.ObjectNewName };
            return Answer(inputDto.IsFile ? _ioTransaction.RenameFile(input) : _ioTransaction.RenameFolder(input));
        }

        /// <summary>
        /// Creates a zip archive from files
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="inputDto"></param>
        [Route("{websiteId:int:min(1)}/io/zip"), HttpPut]
        public HttpResponseMessage Zip(int websiteId, [FromBody] WebsiteFilesZipDto inputDto)
        {
            // Zip and Unzip both use PUT and differ only by their last path segment.
            var website = GetWebsite(websiteId);
            if (website == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.Forbidden, StaticResources.UnAtuthorizedAccessMessage);
            }
            var folder = SitePath(website, inputDto.BasePath);
            var archive = DoesFileHaveAnExtension(inputDto.ArchieveName) ? inputDto.ArchieveName : inputDto.ArchieveName + ".zip";
            return Answer(_ioTransaction.Zip(new FilesZipDto { FilesPath = inputDto.FilesName.Select(f => Path.Combine(folder, f)).ToList(), ZipPath = Path.Combine(folder, archive) }));
        }

        /// <summary>
        /// Creates a bunch of files from a zip archive
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="inputDto"></param>
        [Route("{websiteId:int:min(1)}/io/unzip"), HttpPut]
        public HttpResponseMessage Unzip(int websiteId, [FromBody] WebsiteIoDto inputDto)
        {
            var website = GetWebsite(websiteId);
            if (website == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.Forbidden, StaticResources.UnAtuthorizedAccessMessage);
            }
            return Answer(_ioTransaction.UnZip(new IOOperationDto { BasePath = SitePath(website, inputDto.BasePath), ObjectName = inputDto.ObjectName }));
        }

        /// <summary>
        /// Deletes a file or directory.
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="inputDto"></param>
        /// <returns></returns>
        [Route("{websiteId:int:min(1)}/io"), HttpDelete]
        public HttpResponseMessage Delete(int websiteId, [FromUri] WebsiteIoDto inputDto)
        {
            // The input comes from the query string because DELETE requests are often sent without
            // a body.
            var website = GetWebsite(websiteId);
            if (website == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.Forbidden, StaticResources.UnAtuthorizedAccessMessage);
            }
            var path = Path.Combine(SitePath(website, inputDto.BasePath), inputDto.ObjectName);
            return Answer(inputDto.IsFile ? _ioTransaction.DeleteFile(0, path) : _ioTransaction.DeleteFolder(0, path));
        }

        /// <summary>
        /// Gets permission set for a file on a website
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="input"></param>
        /// <returns>200 if successfully get permissions</returns>
        [HttpGet, Route("{websiteId:int:min(1)}/io/permissions")]
        public HttpResponseMessage GetAclPermission(int websiteId, [FromUri] PermissionsDto input)
        {
            // GET and PUT share the io/permissions path. The GET action reads its PermissionsDto
            // from the URI, while the PUT action reads it from the body.
            var website = GetWebsite(websiteId);
            if (website == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.Forbidden, StaticResources.UnAtuthorizedAccessMessage);
            }
            var result = _webSiteTransaction.GetAclPermissions(website.ServerId, SitePath(website, input.FolderPath));
            return ActionContext.Request.CreateResponse(result == null ? HttpStatusCode.NotFound : HttpStatusCode.OK, result);
        }

        /// <summary>
        /// Sets a permission set for a file
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="inputDto"></param>
        /// <returns>200 if successfully set permissions</returns>
        [HttpPut, Route("{websiteId:int:min(1)}/io/permissions")]
        public HttpResponseMessage SetAclPermission(int websiteId, [FromBody] PermissionsDto inputDto)
        {
            var website = GetWebsite(websiteId);
            if (website == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.Forbidden, StaticResources.UnAtuthorizedAccessMessage);
            }
            inputDto.WebsiteId = websiteId;
            inputDto.FolderPath = SitePath(website, inputDto.FolderPath);
            return Answer(_webSiteTransaction.SetAclPermissions(website.ServerId, inputDto));
        }


        /// <summary>
        /// Download a file from a website
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="inputDto"></param>
        /// <returns></returns>
        [Route("{websiteId:int:min(1)}/io/download"), HttpGet]
        public HttpResponseMessage DownloadFile(int websiteId, [FromUri] FileTransferDto inputDto)
        {
            // This action is separate from Download: it uses the io/download path and a
            // FileTransferDto, not a WebsiteContentInputDto.
            var website = GetWebsite(websiteId);
            if (website == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.Forbidden, StaticResources.UnAtuthorizedAccessMessage);
            }
            inputDto.ServerId = 0;
            inputDto.DestinationPath = SitePath(website, inputDto.DestinationPath);
            return Answer(_ioTransaction.DownloadFile(inputDto));
        }

        /// <summary>
        /// The website, when the caller has rights over its owner (else null).
        /// </summary>
        private WebsiteDto GetWebsite(int websiteId)
        {
            var website = _webSiteTransaction.GetWebsiteDetails(websiteId);
            return website != null && ApiUserId != 0 && (website.OwnerId == ApiUserId || _userPermTransaction.ValidateRights(ConditionalApiUserId, website.OwnerId)) ? website : null;
        }

        /// <summary>
        /// The folder of the website's folder the relative path names (the website's folder for none).
        /// </summary>
        private static string SitePath(WebsiteDto website, string relativePath)
        {
            return Path.Combine(website.RootFolderPath, (relativePath ?? string.Empty).TrimStart('/', '\\'));
        }

        /// <summary>
        /// The operation's result: 200 when it was done, else 400 (500 when the server failed).
        /// </summary>
        private HttpResponseMessage Answer(StatusDto result)
        {
            var statusCode = result.IsSuccess ? HttpStatusCode.OK
                : result.HttpStatus == HttpStatusCode.InternalServerError ? HttpStatusCode.InternalServerError : HttpStatusCode.BadRequest;
            return ActionContext.Request.CreateResponse(statusCode, result);
        }

        /// <summary>
        /// parses path for relativeUrl
        /// </summary>
        /// <param name="requestPath"></param>
        /// <param name="baseApiPath"></param>
        /// <returns></returns>
        private string ExtractRelativeFilePath(string requestPath, string baseApiPath)
        {
            var path = requestPath ?? string.Empty;
            var basePath = (baseApiPath ?? string.Empty).TrimEnd('/', '\\');
            return path.StartsWith(basePath, StringComparison.OrdinalIgnoreCase) ? path.Substring(basePath.Length).TrimStart('/', '\\') : path;
        }

        /// <summary>
        /// Checks if file  has an extension
        /// </summary>
        /// <param name="filepath"></param>
        /// <returns></returns>
        private bool DoesFileHaveAnExtension(string filepath)
        {
            return !string.IsNullOrEmpty(Path.GetExtension(filepath));
        }
    }
}
