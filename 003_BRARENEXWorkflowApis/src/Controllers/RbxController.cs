namespace BRARENEX.Workflow.Apis.Controllers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Web.Http;

    using AutoMapper;

    using BRARENEX.Common.Constants;
    using BRARENEX.Common.Helpers.Extensions;
    using BRARENEX.Common.Logging;
    using BRARENEX.Common.Provisioning.Dtos.Logging;
    using BRARENEX.Common.Provisioning.Dtos.Rbx;
    using BRARENEX.Workflow.Apis.Attributes.Filters;
    using BRARENEX.Workflow.Apis.Exceptions;
    using BRARENEX.Workflow.Apis.Models.Rbx;
    using BRARENEX.Workflow.Apis.Models.Servers;
    using BRARENEX.Workflow.Apis.Models.Shared;
    using BRARENEX.Workflow.Apis.Transactions.Interfaces;

    using Newtonsoft.Json;

    using HttpResponses = Helpers.HttpResponses;

    /// <summary>
    /// Every route in this controller sits under the RbxSettings prefix unless it starts with "~/",
    /// which the server-list, analyse, rebuild and logging routes use to escape it.
    /// </summary>
    [RoutePrefix("RbxSettings")]
    [ValidateRights]
    public class RbxController : BaseController
    {
        private readonly IRbxTransaction _rbxTransaction;
        private readonly IServersTransaction _serversTransaction;
        private readonly IServerInfoTransaction _serverInfoTransaction;
        private readonly IIOTransaction _ioTransaction;
        private readonly IRbxRestoreTransaction _rbxRestoreTransaction;

        public RbxController(
            IRbxTransaction rbxTransaction,
            IServersTransaction serversTransaction,
            IServerInfoTransaction serverInfoTransaction,
            IIOTransaction ioTransaction,
            IRbxRestoreTransaction rbxRestoreTransaction)
        {
            this._rbxTransaction = rbxTransaction;
            this._serversTransaction = serversTransaction;
            this._serverInfoTransaction = serverInfoTransaction;
            this._ioTransaction = ioTransaction;
            this._rbxRestoreTransaction = rbxRestoreTransaction;
        }

        /// <summary>
        /// The min(1) route constraint keeps zero and negative ids from ever reaching this action;
        /// such requests find no matching route.
        /// </summary>
        [Route("{serverId:int:min(1)}")]
        [HttpGet]
        public HttpResponseMessage GetRbxSettings(int serverId)
        {
            try
            {
                // The lookup is scoped to the calling user, so a server the user cannot see is
                // reported the same way as one that does not exist.
                var server = this._serversTransaction.GetServerDetails(serverId);

                if (server == null)
                {
                    return HttpResponses.NotFound("Node not found.");
                }

                var rbxSettings = this._rbxTransaction.GetRbxSettings(serverId);

                // A server with no stored settings is not an error: the caller gets an empty
                // RbxSetting with status 200 rather than 404.
                if (rbxSettings == null)
                {
                    return this.Request.CreateResponse(HttpStatusCode.OK, new RbxSettingsDto());
                }

                return HttpResponses.Ok(Mapper.Map<RbxSettingsDto>(rbxSettings), true);                
            }
            catch (Exception ex)
            {
                var message = string.Format("Error while getting rbx settings. server id: {0}", serverId);
                FileLogger.Log(Caller.Rbx("getRbxSettings"), LogLevel.Error, message, ex);

                return ex.ToErrorResponse();
            }
        }

        [Route("{serverId:int:min(1)}")]
        [HttpPost]
        [ValidateModel]
        [Audit("Rbx", "UpdateRbxSettings", "input.ServerId")]
        public HttpResponseMessage UpdateRbxSettings(int serverId, RbxSettingsDto input)
        {
            try
            {
                // The id from the route overrides any ServerId in the body, so the audit
                // attribute's "input.ServerId" always records the server in the URL.
                input.ServerId = serverId;

                this._rbxTransaction.UpdateRbxSettings(input);
                // Settings are read back after the update so the response reflects what was
                // actually stored, not the submitted body.
                var updatedSetting = this._rbxTransaction.GetRbxSettings(serverId);

                if (updatedSetting == null)
                {
                    return HttpResponses.NotFound("Node not found.");
                }

                return HttpResponses.Ok(Mapper.Map<RbxSettingsDto>(updatedSetting));
            }
            catch (RbxEntryWithSameServerIdAlreadyExistsException ex)
            {
                // A duplicate entry for the same server maps to 409, and a disallowed operation to
                // 403; every other failure falls through to the generic handler below.
                return ex.ToErrorResponse(HttpStatusCode.Conflict);
            }
            catch (RbxOperationNotAllowedException ex)
            {
                return ex.ToErrorResponse(HttpStatusCode.Forbidden);
            }
            catch (Exception ex)
            {
                var message = string.Format("Error while update rbx settings. server id: {0}", serverId);
                FileLogger.Log(Caller.Rbx("UpdateRbxSettings"), LogLevel.Error, message, ex);

                return ex.ToErrorResponse();
            }
        }

        [Audit("Rbx", "DeleteRbxSettings", "serverId")]
        [Route("{serverId:int:min(1)}")]
        [HttpDelete]
        public HttpResponseMessage DeleteRbxSettings(int serverId)
        {
            try
            {
                var server = this._serversTransaction.GetServerDetails(serverId);

                if (server == null)
                {
                    return HttpResponses.NotFound("Node not found.");
                }

                this._rbxTransaction.DeleteRbxSettings(serverId, this.ApiUserModel.Id);

                return HttpResponses.Ok(new StatusDto
                {
                    Message = "Rbx settings have been removed successfully"
                });
            }
            catch (RbxOperationNotAllowedException ex)
            {
                return ex.ToErrorResponse(HttpStatusCode.Forbidden);
            }
            catch (Exception ex)
            {
                var message = string.Format("Error while delete rbx settings. server id: {0}", serverId);
                FileLogger.Log(Caller.Rbx("DeleteRbxSettings"), LogLevel.Error, message, ex);

                // Unlike the other actions, unexpected failures here go through
                // HttpResponses.ServerError rather than ToErrorResponse.
                return HttpResponses.ServerError(ex);
            }
        }

        [Route("~/rbx/servers", Name = "GetRbxServers")]
        [HttpGet]
        public HttpResponseMessage GetRbxServers()
        {
            try
            {
                // The servers a backup can be set for.
                var mappedServerSetting = this._serversTransaction.RbxServersList();

                return HttpResponses.Ok(mappedServerSetting);
            }
            catch (Exception ex)
            {
                var message = "Error while get rbx servers";
                FileLogger.Log(Caller.Rbx("GetRbxServers"), LogLevel.Error, message, ex);

                return ex.ToErrorResponse();
            }
        }

        [Route("~/rbx/servers/{serverId:int:min(1)}/analyze", Name = "AnalyzeRbxServer")]
        [HttpGet]
        public HttpResponseMessage AnalyzeRbxServer(int serverId, [FromUri]RbxBackupPathsDto input)
        {
            try
            {
                var server = this._serversTransaction.GetServerDetails(serverId);

                if (server == null)
                {
                    return HttpResponses.NotFound("Node not found.");
                }

                // The server's server-info agent reads what the backup path holds.
                input.ServerId = serverId;
                var result = this._serverInfoTransaction.AnalyzeRbxServer(input);

                return HttpResponses.Ok(result);
            }
            catch (Exception ex)
            {
                var message = string.Format("Error while analyze rbx server. Server Id: {0}", serverId);
                FileLogger.Log(Caller.Rbx("AnalyzeRbxServer"), LogLevel.Error, message, ex);

                return ex.ToErrorResponse();
            }
        }

        [Route("~/rbx/servers/{serverId:int:min(1)}/analyze-backup", Name = "AnalyzeRbxBackup")]
        [HttpGet]
        public HttpResponseMessage AnalyzeRbxBackup(int serverId, [FromUri]RbxBackupPathsDto input)
        {
            try
            {
                // Both lookups must succeed: the stored setting and the server itself; any miss
                // returns 404.
                var setting = this._rbxTransaction.GetRbxSettings(serverId);
                if (setting == null)
                {
                    return HttpResponses.NotFound("Node not found.");
                }

                var server = this._serversTransaction.GetServerDetails(serverId);
                if (server == null)
                {
                    return HttpResponses.NotFound("Node not found.");
                }

                // The backup chosen (a folder of the server's backup store) is checked for each role's data.
                var result = this._ioTransaction.CheckRbxBackupExistence(new RbxBackupExistenceDto
                {
                    ServerId = serverId,
                    BackupPath = setting.BackupPath,
                    Roles = setting.EnabledRoles,
                    CurrentBackupType = setting.WebspaceBackupType,
                    CurrentBackupFolder = input.BackupPath,
                    MysqlBackupFolderPath = setting.BackupPath,
                    WebSpaceBackupFolderPath = setting.BackupPath
                });
                result.ServerId = serverId;

                return HttpResponses.Ok(result);
            }
            catch (Exception ex)
            {
                var message = string.Format("Error while analyze rbx backup. Server Id: {0}", serverId);
                FileLogger.Log(Caller.Rbx("AnalyzeRbxBackup"), LogLevel.Error, message, ex);

                return ex.ToErrorResponse();
            }
        }

        [Route("~/rbx/servers/{serverId:int:min(1)}/restore", Name = "RebuildServer")]
        [Audit("Rbx", "RebuildServer", "input.ServerId")]
        [HttpPut]
        public HttpResponseMessage RebuildServer(int serverId, RbxRestoreServerDto input)
        {
            try
            {
                // As in UpdateRbxSettings, the route id overrides the body so the audit and the
                // rebuild target the URL's server.
                input.ServerId = serverId;

                var server = this._serversTransaction.GetServerDetails(input.ServerId);

                if (server == null)
                {
                    return HttpResponses.NotFound("Node not found.");
                }

                // The rebuild is only started here; success means the process began, not that it
                // finished.
                this._rbxRestoreTransaction.RestoreServer(input);

                return HttpResponses.Ok(new StatusDto
                {
                    Message = "The process is started successfully"
                });
            }
            catch (RbxOperationNotAllowedException ex)
            {
                return ex.ToErrorResponse(HttpStatusCode.Forbidden);
            }
            catch (RbxCanRestoreOnTheSameServerException ex)
            {
                return ex.ToErrorResponse(HttpStatusCode.Forbidden);
            }
            catch (RbxRebuildJobAlreadyInProgressException ex)
            {
                return ex.ToErrorResponse(HttpStatusCode.Conflict);
            }
            catch (Exception ex)
            {
                var message = string.Format("Error while rebuilding server. Server Id: {0}", serverId);
                FileLogger.Log(Caller.Rbx("RebuildServer"), LogLevel.Error, message, ex);

                return ex.ToErrorResponse();
            }
        }

        [Route("~/rbx/servers/{serverId:int:min(1)}/Logging", Name = "GetRbxLoggingDetails")]
        [HttpGet]
        public HttpResponseMessage GetRbxLoggingDetails(int serverId, [FromUri] RbxLoggingSearchDto input)
        {
            try
            {
                var rbxServerSetting = this._rbxTransaction.GetRbxSettings(serverId);

                if (rbxServerSetting == null)
                {
                    return HttpResponses.NotFound("Node is not managed by RBX.");
                }

                // The last logged operation of this type, its objects one an entry.
                var searchResult = this._rbxTransaction.GetRbxLoggingDetails(serverId, input.OperationType);

                if (searchResult.LoggingList == null || searchResult.LoggingList.Count == 0)
                {
                    return HttpResponses.NotFound(string.Format("Log details for server ID: {0} is not found", serverId));
                }

                return HttpResponses.Ok(searchResult);
            }
            catch (Exception ex)
            {
                var message = string.Format("Error while getting Rbx logging details");
                FileLogger.Log(Caller.Rbx("GetRbxLoggingDetails"), LogLevel.Error, message, ex);

                return ex.ToErrorResponse();
            }
        }
    }
}
