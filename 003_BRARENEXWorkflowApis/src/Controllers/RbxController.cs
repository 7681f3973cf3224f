/*
 * Manages per-server RBX settings and drives backup analysis, server rebuilds and job-log
 * retrieval over HTTP. Most actions first look up the target server through the servers
 * transaction, scoped to the calling API user, and return 404 when it is missing. The two analyze
 * actions run a job through SyncGetServerInfo with a freshly generated session key. The job's
 * SessionDataKey is then used to read the first zipped chunk of output through the IO transaction.
 * Domain exceptions are mapped to 403 or 409, and anything else is logged under an Rbx caller name
 * before an error response is returned.
 */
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
    using BRARENEX.Common.Exceptions.Rbx;
    using BRARENEX.Common.Exceptions.Servers;
    using BRARENEX.Common.Helpers.Extensions;
    using BRARENEX.Common.Logging;
    using BRARENEX.Common.Provisioning.Dtos.Logging;
    using BRARENEX.Common.Provisioning.Dtos.Rbx;
    using BRARENEX.Common.Provisioning.Enums;
    using BRARENEX.Provisioning.Endpoints.Rbx;
    using BRARENEX.Workflow.Apis.Attributes.Filters;
    using BRARENEX.Workflow.Apis.Models.Rbx;
    using BRARENEX.Workflow.Apis.Models.Servers;
    using BRARENEX.Workflow.Apis.Models.Shared;
    using BRARENEX.Workflow.Apis.Transactions.Interfaces;

    using Newtonsoft.Json;

    using HttpResponses = Helpers.HttpResponses;

    /// <summary>
    /// Routes under "RbxSettings" handle settings CRUD. The analysis, restore and logging actions
    /// use "~/rbx/..." routes, which bypass this prefix.
    /// </summary>
    [RoutePrefix("RbxSettings")]
    [ValidateRights]
    public class RbxController : BaseController
    {
        /// <summary>
        /// Reads and writes RBX settings, runs the analysis commands and serves the job logs.
        /// </summary>
        private readonly IRbxTransaction _rbxTransaction;
        private readonly IServersTransaction _serversTransaction;
        /// <summary>
        /// Runs a delegate against a server's environment and returns that delegate's JobCollectors
        /// result to the analyze actions.
        /// </summary>
        private readonly IServerInfoTransaction _serverInfoTransaction;
        /// <summary>
        /// Reads back the zipped text output that an analysis job stored under its session key.
        /// </summary>
        private readonly IIOTransaction _ioTransaction;
        /// <summary>
        /// Used only by RebuildServer to start a restore.
        /// </summary>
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

        [Route("{serverId:int:min(1)}")]
        [HttpGet]
        public HttpResponseMessage GetRbxSettings(int serverId)
        {
            try
            {
                // The server must be visible to the calling user; this check comes before the
                // settings lookup, so a missing server gives 404 even when settings exist.
                var server = this._serversTransaction.GetServerByIdEx(serverId, this.ApiUserModel.Id);

                if (server == null)
                {
                    return HttpResponses.NotFound("Node not found.");
                }

                var rbxSettings = this._rbxTransaction.GetRbxSettings(serverId);

                if (rbxSettings == null)
                {
                    // A server with no RBX settings yet gets 200 with a default RbxSetting rather
                    // than 404.
                    return this.Request.CreateResponse(HttpStatusCode.OK, new RbxSetting());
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
                // The route id overwrites any ServerId in the body, so the update and the re-read
                // below both target the server named in the URL.
                input.ServerId = serverId;

                this._rbxTransaction.UpdateRbxSettings(input);
                // Settings are read back after the update, so the response reflects what was
                // stored rather than echoing the input.
                var updatedSetting = this._rbxTransaction.GetRbxSettings(serverId);

                if (updatedSetting == null)
                {
                    return HttpResponses.NotFound("Node not found.");
                }

                return HttpResponses.Ok(Mapper.Map<RbxSettingsDto>(updatedSetting));
            }
            catch (RbxEntryWithSameServerIdAlreadyExistsException ex)
            {
                // A duplicate RBX entry for the same server id is reported as 409 Conflict.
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
                // The user-scoped server lookup runs before the delete, so the delete is attempted
                // only for a server the caller can see.
                var server = this._serversTransaction.GetServerByIdEx(serverId, this.ApiUserModel.Id);

                if (server == null)
                {
                    return HttpResponses.NotFound("Node not found.");
                }

                // The caller's id is passed along with the server id to the delete.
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

                // Unlike the other actions, the fallback here builds its response with
                // HttpResponses.ServerError.
                return HttpResponses.ServerError(ex);
            }
        }

        [Route("~/rbx/servers", Name = "GetRbxServers")]
        [HttpGet]
        public HttpResponseMessage GetRbxServers()
        {
            try
            {
                // The settings listed here are restricted to the Exchange server role.
                const ServerRoles serverRoleId = ServerRoles.Exchange;
                var serverSetting = this._rbxTransaction.GetRbxSettingsEx(this.ApiUserModel.Id, serverRoleId, true);
                // The projection limits the response to these fields, keeping everything else
                // on the setting out of the response body.
                var mappedServerSetting = serverSetting.Select(item => new
                {

                    item.Id,
                    item.ManagedServerId,
                    item.ManagedServerHostName,
                    item.ManagedServerIpAddress,
                    item.ManagedServerOperatingSystem,
                    item.ManagedServerFreeSpaceToString,
                    item.LastBackupDate,
                    item.LastJobId

                });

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
                // The server is only checked for existence here; the job itself is run through
                // SyncGetServerInfo with the same id.
                var server = this._serversTransaction.GetServerByIdEx(serverId, this.ApiUserModel.Id);

                if (server == null)
                {
                    return HttpResponses.NotFound("Node not found.");
                }

                var result = this._serverInfoTransaction.SyncGetServerInfo(
                    serverId,
                    ServerRoles.NotDefined,
                    this.ApiUserModel.Id,
                    env =>
                        {
                            JobCollectors response;
                            // A new GUID per request becomes the session data key, so each
                            // analysis writes output under its own key, which is read back below.
                            var fileName = Guid.NewGuid().ToString();

                            var data = new RbxBackupPathSearchDto();
                            data.SessionDataKey = fileName;

                            data.Path = input.Path;
                            data.Type = input.Type;
                            data.Extension = input.Extensions;
                            data.Exclusions = input.Exclusions;
                            data.IncludeFileDetails = input.IncludeFileDetails;

                            data.MaxFileCount = input.MaxFileCount;
                            data.IncludeSubFolders = input.IncludeSubFolders;

                            // Only Exchange 2010 environments use the variant without Exchange
                            // cmdlets; every other version, including 2007, goes through
                            // InvokeCommand.
                            if (env.ExchangeVersion == ExchangeVersions.Exchange2010)
                            {
                                response = this._rbxTransaction.InvokeCommandNoExchangeCmdlets<JobCollectors>(env, data);
                            }
                            else
                            {
                                response = this._rbxTransaction.InvokeCommand<JobCollectors>(env, data);
                            }

                            return response;
                        });

                // The key comes from the returned JobCollectors, not from the local GUID, and the
                // first chunk is read up to CsvConstants.MaxSize.
                var fileDto = this._ioTransaction.GetZippedTextFileContent(result.SessionDataKey, 1, CsvConstants.MaxSize);

                // Data is deserialized into an untyped JSON value, so it is embedded in the
                // response as JSON rather than as an escaped string. HasMoreData is true when the
                // stored Counter is above 1.
                return HttpResponses.Ok(
                    new
                        {
                            fileDto.Id,
                            Data = JsonConvert.DeserializeObject(fileDto.Data),
                            HasMoreData = fileDto.Counter > 1
                        });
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
                // The RBX setting is loaded first because its ManagedServerId names the backup
                // server that the job runs against.
                var setting = this._rbxTransaction.GetRbxSettings(serverId);
                if (setting == null)
                {
                    return HttpResponses.NotFound("Node not found.");
                }

                // Three lookups must all succeed: the setting, the analyzed server and the backup
                // server. Each failure returns the same "Node not found." 404.
                var server = this._serversTransaction.GetServerByIdEx(serverId, this.ApiUserModel.Id);
                if (server == null)
                {
                    return HttpResponses.NotFound("Node not found.");
                }

                var backupServer = this._serversTransaction.GetServerByIdEx(setting.ManagedServerId, this.ApiUserModel.Id);
                if (backupServer == null)
                {
                    return HttpResponses.NotFound("Node not found.");
                }

                // The job runs in the backup server's environment, not the analyzed server's.
                var result = this._serverInfoTransaction.SyncGetServerInfo(
                    setting.ManagedServerId,
                    ServerRoles.NotDefined,
                    this.ApiUserModel.Id,
                    env =>
                    {
                        // The redirect applies only to Exchange 2010 and 2007 environments whose
                        // connection host differs from the backup server's host name. The
                        // comparison ignores case, so "MBX01" and "mbx01" count as the same host.
                        if (env.ExchangeVersion == ExchangeVersions.Exchange2010 ||
                            env.ExchangeVersion == ExchangeVersions.Exchange2007)
                        {
                            var host = env.ConnectionParameters.Host;
                            if (!host.Equals(backupServer.HostName, StringComparison.InvariantCultureIgnoreCase))
                            {
                                var server1 = server;
                                // The backup server gets a copy of each credential of the analyzed
                                // server whose UserType it lacks, tagged with the analyzed
                                // server's id. For example, if the backup server has an Admin
                                // credential and the server has Admin and Service, only Service is
                                // added.
                                backupServer.Credentials.AddRange(
                                    server.Credentials.Where(
                                        x => backupServer.Credentials.Any(y => y.UserType == x.UserType) == false)
                                        .Select(c => new ServerCredentialDto 
                                        {
                                            Id = c.Id,
                                            ServerId = server1.Id,
                                            UserName = c.UserName,
                                            Password = c.Password,
                                            UserType = c.UserType
                                        })
                                     );

                                // The merged credentials are resolved with the backup server's
                                // FQDN before they replace the environment's credentials.
                                var encodedCredentails = backupServer.ConnectionGateway.Credential.GetCredentialWithDomain(
                                    backupServer.Credentials,
                                    backupServer.Fqdn);

                                // The host and credentials of the environment are repointed at the
                                // backup server's connection gateway, and the credential domain is
                                // set to its FQDN.
                                env.ConnectionParameters.Host = backupServer.ConnectionGateway.Host;
                                env.ConnectionParameters.Credentials = encodedCredentails;
                                env.ConnectionParameters.Credentials.Domain = backupServer.Fqdn;
                            }
                        }

                        JobCollectors response;
                        
                        var fileName = Guid.NewGuid().ToString();

                        var data = new RbxBackupPathSearchDto();
                        data.SessionDataKey = fileName;

                        data.Path = input.Path;
                        data.Type = input.Type;
                        data.Extension = input.Extensions;
                        data.Exclusions = input.Exclusions;
                        data.IncludeFileDetails = input.IncludeFileDetails;
                        data.MaxFileCount = input.MaxFileCount;
                        data.IncludeSubFolders = input.IncludeSubFolders;
                        // Unlike AnalyzeRbxServer, the search also carries the analyzed server's
                        // host name and the session name from the RBX setting.
                        data.Server = server.HostName;
                        data.SessionName = setting.SessionName;

                        // This uses the same version split as AnalyzeRbxServer: only 2010 skips
                        // the Exchange cmdlets, even though 2007 may have been redirected above.
                        if (env.ExchangeVersion == ExchangeVersions.Exchange2010)
                        {
                            response = this._rbxTransaction.InvokeCommandNoExchangeCmdlets<JobCollectors>(env, data);
                        }
                        else
                        {
                            response = this._rbxTransaction.InvokeCommand<JobCollectors>(env, data);
                        }

                        return response;
                    });

                var fileDto = this._ioTransaction.GetZippedTextFileContent(result.SessionDataKey, 1, CsvConstants.MaxSize);

                return HttpResponses.Ok(
                    new
                    {
                        fileDto.Id,
                        Data = JsonConvert.DeserializeObject(fileDto.Data),
                        HasMoreData = fileDto.Counter > 1
                    });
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
                // The route id overwrites the body's ServerId before the lookup and the restore.
                input.ServerId = serverId;

                var server = this._serversTransaction.GetServerByIdEx(input.ServerId, this.ApiUserModel.Id);

                if (server == null)
                {
                    return HttpResponses.NotFound("Node not found.");
                }

                // The restore is started and the action returns at once with a "started" message,
                // without waiting for the process to finish.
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
                // Refusals to restore on the same server and other disallowed operations both map
                // to 403.
                return ex.ToErrorResponse(HttpStatusCode.Forbidden);
            }
            catch (RbxRebuildJobAlreadyInProgressException ex)
            {
                // A rebuild already in progress for the server maps to 409 Conflict.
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
                var jobId = input.JobId;
                var isRecovery = input.IsRecovery;
                
                // An empty GUID is rejected with 400 before any lookup runs.
                if (jobId == Guid.Empty)
                {
                    return HttpResponses.BadRequest("Invalid job ID.");
                }

                // Logs are read from the managed server named in the RBX setting, so a server
                // without settings gets 404 here.
                var rbxServerSetting = this._rbxTransaction.GetRbxSettings(serverId);

                if (rbxServerSetting == null)
                {
                    return HttpResponses.NotFound("Node is not managed by RBX.");
                }

                var managedServerId = rbxServerSetting.ManagedServerId;

                var managedServer = this._serversTransaction.GetServerByIdEx(managedServerId, this.ApiUserModel.Id);

                if (managedServer == null)
                {
                    return HttpResponses.NotFound("Managed server not found.");
                }

                // Any page size the client sent is replaced with 2000 before the logs are fetched.
                input.PageSize = 2000;
                var logs = this._rbxTransaction.GetRbxJobLogs(input, managedServer, this.ApiUserModel.Id).ToList();

                if (logs.Count == 0)
                {
                    return HttpResponses.NotFound(string.Format("Log details for job ID: {0} is not found", jobId));
                }

                bool success;
                // The summaries call receives the fetched logs list itself, a new empty list and
                // the recovery flag, and reports success through an out parameter that is never
                // read afterwards.
                this._rbxTransaction.SyncGetRbxJobSummaries(
                    jobId, 
                    isRecovery, 
                    new List<RbxLogs>(), 
                    logs, 
                    out success);

                // The count is checked again after the summaries call, because that call holds the
                // same list instance; if the list comes back empty, the result is still a 404.
                if (logs.Count == 0)
                {
                    return HttpResponses.NotFound(string.Format("Log details for job ID: {0} is not found", jobId));
                }

                var searchResult = this._rbxTransaction.SearchRbxJobLogs(logs, input);

                // make the summary only a message instead of the entire log details
                searchResult.Summary.LogDetails = new List<RbxLogDetails>
                                                      {
                                                          new RbxLogDetails
                                                              {
                                                                  // The summary keeps only a single detail entry,
                                                                  // built from its own source, level, message and
                                                                  // created date.
                                                                  Source = searchResult.Summary.Source,
                                                                  Level = searchResult.Summary.Level,
                                                                  Message = searchResult.Summary.Message,
                                                                  Date = searchResult.Summary.CreatedDate
                                                              }
                                                      };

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
