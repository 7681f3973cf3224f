/*
 * Browses files, folders and drives, and checks UNC and FTP connectivity, for the calling user.
 * GetAllFilesAndFolders takes one of two routes. If the free-search text yields a server role id,
 * it finds that role's virtualization server and server record, builds a path under the role's
 * virtual machine root, checks access with the server's credentials and then lists the contents.
 * Otherwise it returns the local system drives. Both connectivity actions follow one pattern: map
 * the DTO to a model, add the user id and encryption key, fall back to the server's IP when no
 * hostname is given, and pass on the transaction's status and content.
 */
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Environment;
using BRARENEX.Workflow.Apis.Helpers;
using BRARENEX.Workflow.Apis.Models.IO;
using BRARENEX.Workflow.Apis.Models.IO.Browse;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Common;

namespace BRARENEX.Workflow.Apis.Controllers
{
    [RoutePrefix("io")]
    [ValidateRights]
    public partial class IOController : BaseController
    {
        private readonly IIOTransaction _ioTransaction;
        private readonly IVirtualizationServerTransaction _virtualizationServerTransaction;
        private readonly IServersTransaction _serversTransaction;

        public IOController(IIOTransaction ioTransaction, IVirtualizationServerTransaction virtualizationServerTransaction, IServersTransaction serversTransaction)
        {
            _ioTransaction = ioTransaction;
            _virtualizationServerTransaction = virtualizationServerTransaction;
            _serversTransaction = serversTransaction;
        }

        [Route("")]
        [HttpGet]
        public HttpResponseMessage GetAllFilesAndFolders([FromUri] FileFolderSearchDto fileFolder)
        {
           
                int serverRoleId;

                using (var osPakHelper = new OsPathHelper())
                {
                    string tempPath;
                    // The server-role branch runs only when GetServerRoleId returns true. In every
                    // other case the else branch decides the result.
                    if (SearchDtoHelper.GetServerRoleId(fileFolder.FreeSearch, out serverRoleId))
                    {
                        var serverRole = _ioTransaction.GetServerRole(serverRoleId, ApiUserId);
                        // Only the first virtualization server whose RoleId matches the role is
                        // used.
                        var virtualizationServer = _virtualizationServerTransaction.GetWhere("RoleId", serverRole.RoleId,
                            ApiUserId)
                            .FirstOrDefault();

                        var server = _serversTransaction.GetServerDetails(virtualizationServer.ServerId);

                        // the password as the server keeps it, as the agents' endpoints use it
                        var password = server.UserPassword;

                        // For a remote server the base is the server IP combined with the role's
                        // virtual machine root path. For a local server the base is empty, and the
                        // requested path is combined onto it.
                        var uncPath = server.IsRemote
                            ?  Misc.UncCombine(server.ServerIp,
                                serverRole.VirtualizationRoleSettings.VirtualMachineRootPath)
                            : "";


                        tempPath = Misc.UncCombine(uncPath, fileFolder.Path);

                        // Access is checked with the server's stored user name and password before
                        // anything is listed. A path that fails this check returns 403 with no
                        // body.
                        if (!osPakHelper.CheckImagePathExistsAndAccessble(tempPath, server.UserName, password))
                        {
                            return ReturnStatus(HttpStatusCode.Forbidden);
                        }

                        // Overwriting Path makes SystemIO list the resolved location rather than
                        // the path the client sent.
                        fileFolder.Path = tempPath;
                    }
                    else
                    {
                        // Without a server role there is no root to resolve a path against. A
                        // non-empty path is therefore refused with 500, and only an empty path
                        // falls through to the drive list.
                        if (!string.IsNullOrWhiteSpace(fileFolder.Path))
                        {
                            return ReturnStatus(HttpStatusCode.InternalServerError);
                        }
                        // Each drive name becomes a directory entry with an empty Path, so the
                        // client can start browsing from it.
                        var drives = SystemIO.GetSystemDrives()
                            .Select(x => new File
                            {
                                Name = x,
                                IsDir = true,
                                Path = ""
                            });

                        return ReturnStatus(HttpStatusCode.OK, drives);
                    }

                    // Only the server-role branch reaches this line, and by then Path has been
                    // rewritten to the checked location.
                    var files = SystemIO.GetAllFilesAndFolders(fileFolder).ToList();
                    return ReturnStatus(HttpStatusCode.OK, files);
                }
           

        }

        [Route("drives")]
        [HttpGet]
        public HttpResponseMessage GetAllSystemDrives([FromUri]FileFolderSearchDto fileFolder)
        {
           
                // Builds the same directory entries as the drive fallback in
                // GetAllFilesAndFolders.
                var drives = SystemIO.GetSystemDrives()
                    .Select(x => new File
                    {
                        Name = x,
                        IsDir = true,
                        Path = ""
                    });

                return ReturnStatus(HttpStatusCode.OK, drives);
          

        }

        [Route("unc/{serverId:int:min(1)}/Connect", Name = "CheckUncConnectivity")]
        [HttpPut]
        // call this API when change root folder for logical and virtual server role
        // to check weather if the given root exists or not
        public HttpResponseMessage CheckUncConnectivity(int serverId, UncConnectivityDto input)
        {

            ApiHelpers.ValidateModel(input, ModelState);
            var model = Transform.ToModel<UncConnectivityDto, UncConnectivity>(input);
            model.ApiUserId = ApiUserId;
            // The API's key is sent along with the model for the transaction to use.
            model.EncryptKey = ApiEnvironment.Key;
            // An empty or whitespace hostname falls back to the IP of the server named in the
            // route. For example, serverId 5 with Hostname "  " uses server 5's ServerIp.
            model.Hostname = string.IsNullOrWhiteSpace(input.Hostname)
                ? _serversTransaction.GetServerDetails(serverId).ServerIp
                : input.Hostname;
            var response = _ioTransaction.UncConnectivity(model);
            // The transaction's own status code and content are passed back unchanged, including
            // failure statuses.
            return ReturnStatus(response.StatusCode, response.Content);

        }

        [Route("ftp/{serverId:int:min(1)}/Connect", Name = "CheckFtpConnectivity")]
        [HttpPut]
        // call this API when change root folder for logical and virtual server role
        // to check weather if the given root exists or not
        public HttpResponseMessage CheckFtpConnectivity(int serverId, FtpConnectivityDto input)
        {

            ApiHelpers.ValidateModel(input, ModelState);
            var model = Transform.ToModel<FtpConnectivityDto, FtpConnectivity>(input);
            model.ApiUserId = ApiUserId;
            model.EncryptKey = ApiEnvironment.Key;
            model.Hostname = string.IsNullOrWhiteSpace(input.Hostname)
                ? _serversTransaction.GetServerDetails(serverId).ServerIp
                : input.Hostname;
            // The FTP check also defaults the path: an empty or whitespace Path becomes the root
            // "/".
            model.Path = string.IsNullOrWhiteSpace(input.Path)
                ? "/"
                : input.Path;
            var response = _ioTransaction.FtpConnectivity(model);
            return ReturnStatus(response.StatusCode, response.Content);

        }
    }
}
