using System.Net.Http;
using System.Web.Http;
using Constants = BRARENEX.Common.Constants;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.IO;
using BRARENEX.Workflow.Apis.Models.Website;
using BRARENEX.Workflow.Apis.Models.WebsiteIO;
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
            return null;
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
            return null;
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
            return null;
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
            return null;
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
            return null;
        }


        /// <summary>
        /// Renames a file 
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="inputDto"></param>
        [Route("{websiteId:int:min(1)}/io/rename"), HttpPut]
        public HttpResponseMessage Rename( int websiteId, [FromBody] WebsiteObjectRenameDto inputDto)
        {
            return null;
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
            return null;
        }

        /// <summary>
        /// Creates a bunch of files from a zip archive
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="inputDto"></param>
        [Route("{websiteId:int:min(1)}/io/unzip"), HttpPut]
        public HttpResponseMessage Unzip(int websiteId, [FromBody] WebsiteIoDto inputDto)
        {
            return null;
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
            return null;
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
            return null;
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
            return null;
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
            return null;
        }

        /// <summary>
        /// parses path for relativeUrl
        /// </summary>
        /// <param name="requestPath"></param>
        /// <param name="baseApiPath"></param>
        /// <returns></returns>
        private string ExtractRelativeFilePath(string requestPath, string baseApiPath)
        {
            return null;
        }

        /// <summary>
        /// Checks if file  has an extension
        /// </summary>
        /// <param name="filepath"></param>
        /// <returns></returns>
        private bool DoesFileHaveAnExtension(string filepath)
        {
            return true;
        }
    }
}
