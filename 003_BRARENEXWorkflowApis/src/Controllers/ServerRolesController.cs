/*
 * Web API endpoints under the servers route that list, read, add or update and delete the roles on
 * a server, test a database role's connection, and return one settings block (web, Office 365,
 * SharePoint, Exchange, Skype or Active Directory) for a role id. Apart from the input checks in
 * add or update, each action first asks the servers transaction to validate the server or role,
 * and the role checks take the caller's company ids. Any non-OK result ends the call with that
 * status. Only then does the action read or change data through the servers transaction, or
 * through the databases transaction for the connection test. Every exception is logged and
 * answered with a 500 that carries no body. The controller keeps no state between calls beyond the
 * injected transactions, and CurrentApiUser is rebuilt on every read.
 */
using BRARENEX.Common.Constants;
using BRARENEX.Common.Logging;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.Databases;
using BRARENEX.Workflow.Apis.Models.ServerResourcesReport;
using BRARENEX.Workflow.Apis.Models.Servers;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// Every route in this class starts with servers, and ValidateRights is applied to each action.
    /// </summary>
    [RoutePrefix("servers")]
    [ValidateRights]
    public class ServerRolesController : BaseController
    {
        //This controller contains all the methods that relates to manage a server role.
        private readonly IServersTransaction _serverRolesTransaction;
        /// <summary>
        /// Used here only by the connectivity test, which hands it the query-string model once the
        /// role checks have passed.
        /// </summary>
        private readonly IDatabasesTransaction _databasesTransaction;
        private readonly IVirtualizationServerTransaction _virtualizationServerTransaction;
        private readonly IServerResourcesReportTransaction _serverResourcesReportTransaction;
        private readonly IOrganizationTransaction _organizationTransaction;

        /// <summary>
        /// Initializes the controller with the transactions it uses.
        /// </summary>
        /// <param name="serverRolesTransaction"></param>
        /// <param name="databasesTransaction"></param>
        /// <param name="virtualizationServerTransaction"></param>
        /// <param name="serverResourcesReportTransaction"></param>
        /// <param name="organizationTransaction"></param>
        public ServerRolesController(IServersTransaction serverRolesTransaction, IDatabasesTransaction databasesTransaction, 
            IVirtualizationServerTransaction virtualizationServerTransaction
            , IServerResourcesReportTransaction serverResourcesReportTransaction,
            IOrganizationTransaction organizationTransaction
            )
        {
            _serverRolesTransaction = serverRolesTransaction;
            _databasesTransaction = databasesTransaction;
            _virtualizationServerTransaction = virtualizationServerTransaction;
            _serverResourcesReportTransaction = serverResourcesReportTransaction;
            _organizationTransaction = organizationTransaction;
        }

        /// <summary>
        /// The caller: its id, and the company it acts for as the customers it may reach.
        /// </summary>
        private ApiUserDto CurrentApiUser => new ApiUserDto
        {
            UserId = ApiUserId,
            AccessibleCustomers = new List<AccessibleCustomerDto> { new AccessibleCustomerDto { CompanyId = ApiUserOwnerId } }
        };

        /// <summary>
        /// A role's name: at most 100 characters, with no markup.
        /// </summary>
        private static bool CheckName(string name)
        {
            // Throws on null, which is why callers test IsNullOrEmpty first. Example: a name of
            // 100 characters passes, 101 characters fails, and "Web <b>" fails on the angle
            // bracket whatever its length.
            return name.Length <= 100 && name.IndexOfAny(new[] { '<', '>' }) < 0;
        }

        /// <summary>
        /// A role's description: at most 500 characters, with no markup.
        /// </summary>
        private static bool CheckDescription(string description)
        {
            // Same rule as CheckName with a 500-character limit. For example, a 480-character
            // description containing '>' is still rejected.
            return description.Length <= 500 && description.IndexOfAny(new[] { '<', '>' }) < 0;
        }

        /// <summary>
        /// This Api need to return all server roles information by Server Id.
        /// </summary>
        /// <param name="serverId"></param>
        /// <returns></returns>
        /// <remarks>
        ///     
        /// rolePurposeId = login User Role id
        /// ======================
        /// 1=Internal
        /// 2=Customer
        /// 3=Partner
        /// 4=Vendor
        /// ====================
        ///   roleId: 1,
        ///   name: 'Management',
        ///   name2: null,
        ///   description: 'Management Role',
        ///   rolePurposeId: 1 ,
        ///   rolePurpose2Id: null,
        ///   sshPort: null,
        ///   rdpPort: null,
        ///   mySqlPort: null,
        ///   sqlServerPort: null,
        ///   sqlServerProtocol: null,
        ///   webServerPort: null,
        ///   webServerProtocol: null,
        ///   folderPath: null,
        ///   installStatusId: 4100,
        ///   statusId: 4642,
        ///   createBy: 1063,
        ///   createDate: 53195.8794792824,
        ///   roleCreateDate: '09/02/2017',
        ///   modifyBy: null,
        ///   modifyDate: null,
        ///   roleModifyDate: null
        /// </remarks>
        [Route("{serverId:int:min(1)}/roles", Name = "GetServerRoles")]
        [HttpGet]
        public HttpResponseMessage GetServerRoles(int serverId)
        {
            var callStatus = new HCHttpResult<ActionResultDto>();
            IList<ServerRoleDto> serverRoles = null;
            ServerDto serverRolesDto = null;
            HttpStatusCode statusCode;
            try
            {
                // A failed server check is passed back as it stands, both status and content, so
                // nothing is read for a server that fails validation.
                callStatus = _serverRolesTransaction.IsValidServer(serverId);
                if (callStatus.StatusCode != HttpStatusCode.OK)
                    return Request.CreateResponse(callStatus.StatusCode, callStatus.Content);

                // Two queries build the response. This one, called with 0 and true, supplies
                // ServerRoles. The call with default arguments below is filtered to entries whose
                // ServerRoleId is 0, and those become UnManagedCustomerRoles.
                serverRoles = _serverRolesTransaction.GetAllServerRoles(serverId, 0, true).ServerRoles;
                serverRolesDto = new ServerDto
                {
                    UnManagedCustomerRoles = _serverRolesTransaction.GetAllServerRoles(serverId).ServerRoles.Where(role => role.ServerRoleId == 0).ToList(),
                    ServerRoles = serverRoles
                };

                // callStatus is still the OK result of the server check at this point, so every
                // successful read answers 200 with the ServerDto as its body.
                return Request.CreateResponse(callStatus.StatusCode, serverRolesDto);
            }
            catch (Exception ex)
            {
                // The server id is logged with the exception, and the 500 response carries no
                // body, so the details are found only in the log.
                HcLogger.Error(string.Concat("Unable to retrieve server roles information for server :", serverId), ex);
                return Request.CreateResponse(HttpStatusCode.InternalServerError);
            }

        }

        /// <summary>
        /// This Api need to Delete Server Role. 
        /// </summary>
        /// <param name="serverId"></param>
        /// <param name="roleId"></param>
        /// <returns></returns>
        [Audit("ServerRoles", "DeleteServerRole", "serverRoleId", "")]
        [HttpDelete]
        [Route("{serverId:int:min(1)}/roles/{roleId:int:min(1)}")]
        public HttpResponseMessage DeleteServerRole(int serverId, int roleId)
        {
            try
            {
                // The role check takes the single company id from CurrentApiUser. Any non-OK
                // result, along with its content, ends the call before anything is deleted.
                var httpCallStatus = _serverRolesTransaction.IsValidRole(serverId, roleId,
                    CurrentApiUser.AccessibleCustomers.Select(item => item.CompanyId).ToList());
                if (httpCallStatus.StatusCode != HttpStatusCode.OK)
                    return Request.CreateResponse(httpCallStatus.StatusCode, httpCallStatus.Content);

                // The caller's user id is passed with both ids. On success the status is forced to
                // 200; otherwise the transaction's own HttpStatus is used. The result object is
                // the body in both cases.
                var entityStatus = _serverRolesTransaction.DeleteServerRole(serverId, roleId, CurrentApiUser.UserId);
                return Request.CreateResponse(entityStatus.IsSuccess ? HttpStatusCode.OK : entityStatus.HttpStatus, entityStatus);
            }
            catch (Exception ex)
            {
                // Both ids are logged before the bodiless 500 response is returned.
                HcLogger.Error(string.Concat("Unable to delete a server role for ServerId :", serverId,
                    " and Server RoleId :", roleId), ex);
                return Request.CreateResponse(HttpStatusCode.InternalServerError);
            }
        }

        /// <summary>
        /// This Api need to return a role information by server id and role id.
        /// </summary>
        /// <param name="serverId"></param>
        /// <param name="roleId"></param>
        /// <returns></returns>
        [Route("{serverId:int:min(1)}/roles/{roleId:int:min(1)}", Name = "GetServerRoleDetails")]
        [HttpGet]
        public HttpResponseMessage GetServerRoleDetails(int serverId, int roleId)
        {
            var callStatus = new HCHttpResult<ActionResultDto>();
            ServerRoleDto serverRole = null;
            try
            {
                // When the check fails, the response keeps that status but carries no content,
                // because serverRole is still null. Delete, by contrast, returns the check's
                // content.
                callStatus = _serverRolesTransaction.IsValidRole(serverId, roleId,
                    CurrentApiUser.AccessibleCustomers.Select(item => item.CompanyId).ToList());
                if (callStatus.StatusCode == HttpStatusCode.OK)
                {
                    serverRole = _serverRolesTransaction.GetServerRoleDetails(serverId, roleId);
                    // A role that passes the check but has no details is answered with 404 and a
                    // null body.
                    if (serverRole == null)
                        callStatus.StatusCode = HttpStatusCode.NotFound;
                }
                return Request.CreateResponse(callStatus.StatusCode, serverRole);

            }
            catch (Exception ex)
            {
                HcLogger.Error(string.Concat("Unable to get the information for serverId:", serverId, " and roleId:", roleId), ex);
                return Request.CreateResponse(HttpStatusCode.InternalServerError);
            }
        }


        /// <summary>
        /// Add Or Update Server Role.
        /// </summary>
        /// <param name="serverId"></param>
        /// <param name="roleId"></param>
        /// <param name="input"></param>
        [Audit("ServerRoles", "AddUpdateServerRole", "", "roleName")]
        [HttpPost]
        [Route("{serverId:int:min(1)}/roles/{roleId:int:min(1)}")]
        [ValidateModel]
        public HttpResponseMessage AddUpdateServerRole(int serverId, int roleId, ServerRoleDto input)
        {
            try
            {
                // A missing body, a missing ServerRole, or a name that is empty, longer than 100
                // characters or contains angle brackets skips everything below and reaches the 400
                // at the end.
                if (input != null && input.ServerRole != null &&
                    !string.IsNullOrEmpty(input.ServerRole.Name) && CheckName(input.ServerRole.Name))
                {
                    // The description is required as well. An empty description, one over 500
                    // characters, or one with angle brackets also ends in 400.
                    if (!string.IsNullOrEmpty(input.ServerRole.Description) &&
                        CheckDescription(input.ServerRole.Description))
                    {
                    // The body must match the route. ServerId must equal serverId, and a nonzero
                    // ServerRoleId must equal roleId. Example with route 5/roles/4: a body
                    // ServerId of 7 gives 403, a body ServerRoleId of 3 gives 403, and a body
                    // ServerRoleId of 0 passes this test.
                    if (input != null && input.ServerRole != null && (input.ServerRole.ServerId != serverId ||
                        (input.ServerRole.ServerRoleId != 0 && roleId != 0 &&
                        input.ServerRole.ServerRoleId != roleId)))
                        return Request.CreateResponse(HttpStatusCode.Forbidden);
                    // The previous test forces the body ServerId to equal the route value, so this
                    // validates the route's server, in read mode. A failure returns the check's
                    // status and content.
                    var statusInfo = _serverRolesTransaction.IsValidServer(input.ServerRole.ServerId, TransactionMode.Read);

                    if (statusInfo.StatusCode != HttpStatusCode.OK)
                        return Request.CreateResponse(statusInfo.StatusCode, statusInfo.Content);

                    // The route constraint min(1) makes roleId at least 1 for every request routed
                    // here, so the role check runs on those calls. Unlike the server check, a
                    // failure here returns only the status, without content.
                    if (roleId > 0)
                    {
                        statusInfo = _serverRolesTransaction.IsValidRole(serverId, roleId,
                            CurrentApiUser.AccessibleCustomers.Select(item => item.CompanyId).ToList());
                        if (statusInfo.StatusCode != HttpStatusCode.OK)
                            return Request.CreateResponse(statusInfo.StatusCode);
                    }

                    // Only a positive RDP port is checked. The check takes the route's server id
                    // and the body's ServerRoleId, which may be 0, rather than the route's roleId.
                    if (input.ServerRole.RdpPort.HasValue && input.ServerRole.RdpPort > 0)
                    {
                        statusInfo = _serverRolesTransaction.IsValidRdpPort(serverId,
                            input.ServerRole.ServerRoleId, input.ServerRole.RdpPort.Value);
                        if (statusInfo.StatusCode != HttpStatusCode.OK)
                            return Request.CreateResponse(statusInfo.StatusCode,
                                statusInfo.Content);
                    }

                    // The route's server id and the caller's id are written onto the input before
                    // saving, so the transaction receives them from the URL and the caller rather
                    // than from the body alone.
                    input.ServerId = serverId;
                    input.ApiUserId = CurrentApiUser.UserId;
                    // The role name looked up for the caller and roleId is passed along with the
                    // input. The response uses the saved result's own HttpStatus and returns the
                    // result itself as the body.
                    var savedRole = _serverRolesTransaction.AddUpdateServerRole(input, roleId,
                                _serverRolesTransaction.GetRoleNameByRoleId(CurrentApiUser.UserId, roleId));
                    return Request.CreateResponse(savedRole.HttpStatus, savedRole);

                }
            }
        

                // Reached when the body is missing or the name or description fails its test; the
                // 400 carries no body.
                return Request.CreateResponse(HttpStatusCode.BadRequest);
            }
            catch (Exception ex)
            {
                // Both ids are logged with the exception.
                HcLogger.Error(string.Concat("Unable to Add/Update the server role for ServerId:", serverId,
                    " and RoleId :", roleId), ex);
                return Request.CreateResponse(HttpStatusCode.InternalServerError);
            }
        }


        /// <summary>
        /// And API to check if connectivity could be established for the given database server.
        /// </summary>
        /// <param name="serverId"></param>
        /// <param name="databaseManager"></param>
        /// <returns></returns>
        [Route("{serverId:int:min(1)}/roles/Database/Connect")]
        [HttpGet]
        public HttpResponseMessage CheckConnectivity(int serverId, [FromUri] DatabaseBaseDto databaseManager)
        {
            var callStatus = new HCHttpResult<ActionResultDto>();
            try
            {
                // RoleId comes from the query-string model, not the route. If the caller's company
                // check fails, only the status is returned.
                callStatus = _serverRolesTransaction.IsValidRole(serverId, databaseManager.RoleId,
                    CurrentApiUser.AccessibleCustomers.Select(item => item.CompanyId).ToList());
                if (callStatus.StatusCode != HttpStatusCode.OK)
                    return Request.CreateResponse(callStatus.StatusCode);

                // A second check on the same role returns its status and content when it is not
                // OK. The connection attempt runs only after both checks pass.
                callStatus = _serverRolesTransaction.IsValidDatabaseServerRole(serverId, databaseManager.RoleId);
                if (callStatus.StatusCode != HttpStatusCode.OK)
                    return Request.CreateResponse(callStatus.StatusCode, callStatus.Content);

                // The whole query-string model, including its RoleId and any connection details it
                // carries, is handed to the databases transaction.
                var connectivity = _databasesTransaction.CheckConnectivity(databaseManager);
                // A null result counts as a failure, so either a null or an unsuccessful result
                // gives 503 ServiceUnavailable. The description in the body is then chosen from
                // that status.
                callStatus.StatusCode = connectivity != null && connectivity.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.ServiceUnavailable;
                callStatus.Content = new ActionResultDto
                {
                    Description = callStatus.StatusCode == HttpStatusCode.OK ? "Successful connection." : "Unable to establish connection."
                };

                return Request.CreateResponse(callStatus.StatusCode, callStatus.Content);
            }
            catch (Exception ex)
            {
                // The server id and the model's RoleId are logged with the exception.
                HcLogger.Error(string.Concat("Unable to establish connectity for the database server ServerId :",
                    serverId, " and RoleId :", databaseManager.RoleId), ex);
                return Request.CreateResponse(HttpStatusCode.InternalServerError);
            }
        }

        /// <summary>
        ///  This Api need to return Server Limited Role Properties for Web Role.
        /// </summary>
        /// <param name="serverRoleId"></param>
        /// <returns></returns>
        [Route("{serverRoleId:int:min(1)}/weblimitedrole", Name = "GetWebServerLimitedRoleProperties")]
        [HttpGet]
        public HttpResponseMessage GetWebServerLimitedRoleProperties(int serverRoleId)
        {
            var callStatus = new HCHttpResult<ActionResultDto>();
            WebServerRole role = null;
            try
            {
                // On this route the segment after servers is a role id, so the role check receives
                // 0 as its server id, and the caller's company ids are its only other input. A
                // non-OK result returns its status without content.
                callStatus = _serverRolesTransaction.IsValidRole(0, serverRoleId,
                     CurrentApiUser.AccessibleCustomers.Select(item => item.CompanyId).ToList());
                if (callStatus.StatusCode == HttpStatusCode.OK)
                {
                    HttpStatusCode statusCode;
                    // The single-argument details overload is used. The null-conditional operator
                    // turns a missing role into a null settings block, and only the web settings
                    // are returned.
                    role = _serverRolesTransaction.GetServerRoleDetails(serverRoleId)?.WebRoleSettings;
                }
                else
                    return Request.CreateResponse(callStatus.StatusCode);

                // Either missing details or details without a web settings block end up as 404
                // with a null body.
                if (role == null)
                    callStatus.StatusCode = HttpStatusCode.NotFound;
                return Request.CreateResponse(callStatus.StatusCode, role);

            }
            catch (Exception ex)
            {

                // The role id is logged with the exception, and the 500 response carries no body.
                HcLogger.Error(string.Concat("Unable to retrieve limited web server properties for ActiveDirectory :", serverRoleId), ex);
                return Request.CreateResponse(HttpStatusCode.InternalServerError);
            }
        }


        /// <summary>
        ///  This Api need to return Server Limited Role Properties for Office365 Role.
        /// </summary>
        /// <param name="serverRoleId"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{serverRoleId:int:min(1)}/office365role", Name = "GetOffice365ServerLimitedRoleProperties")]
        public HttpResponseMessage GetOffice365ServerLimitedRoleProperties(int serverRoleId)
        {
            var callStatus = new HCHttpResult<ActionResultDto>();
            Office365ServerRole role = null;
            try
            {
                // This follows the same flow as the web settings endpoint: 0 as the server id,
                // then the company check, and a status-only reply on failure.
                callStatus = _serverRolesTransaction.IsValidRole(0, serverRoleId,
                    CurrentApiUser.AccessibleCustomers.Select(item => item.CompanyId).ToList());
                if (callStatus.StatusCode == HttpStatusCode.OK)
                {
                    HttpStatusCode statusCode;
                    // Only the Office365ServerSettings block is returned. Null details or a null
                    // block becomes 404 below.
                    role = _serverRolesTransaction.GetServerRoleDetails(serverRoleId)?.Office365ServerSettings;
                }
                else
                    return Request.CreateResponse(callStatus.StatusCode);

                if (role == null)
                    callStatus.StatusCode = HttpStatusCode.NotFound;
                return Request.CreateResponse(callStatus.StatusCode, role);

            }
            catch (Exception ex)
            {

                HcLogger.Error(string.Concat("Unable to retrieve limited web server properties for ActiveDirectory :", serverRoleId), ex);
                return Request.CreateResponse(HttpStatusCode.InternalServerError);
            }
        }

        /// <summary>
        ///  This Api need to return Server Limited Role Properties for SharePoint Role.
        /// </summary>
        /// <param name="serverRoleId"></param>
        /// <returns></returns>
        [Route("{serverRoleId:int:min(1)}/sharepointrole", Name = "GetSharePointServerLimitedRoleProperties")]
        [HttpGet]
        public HttpResponseMessage GetSharePointServerLimitedRoleProperties(int serverRoleId)
        {
            var callStatus = new HCHttpResult<ActionResultDto>();
            SharePointServerRole role = null;
            try
            {
                // This is the same role check as the other settings endpoints, with 0 in place of
                // a server id.
                callStatus = _serverRolesTransaction.IsValidRole(0, serverRoleId,
                    CurrentApiUser.AccessibleCustomers.Select(item => item.CompanyId).ToList());
                if (callStatus.StatusCode == HttpStatusCode.OK)
                {
                    HttpStatusCode statusCode;
                    // Only SharePointRoleSettings is returned. A missing role or block gives 404.
                    role = _serverRolesTransaction.GetServerRoleDetails(serverRoleId)?.SharePointRoleSettings;
                }
                else
                    return Request.CreateResponse(callStatus.StatusCode);

                if (role == null)
                    callStatus.StatusCode = HttpStatusCode.NotFound;
                return Request.CreateResponse(callStatus.StatusCode, role);

            }
            catch (Exception ex)
            {

                HcLogger.Error(string.Concat("Unable to retrieve limited web server properties for ActiveDirectory :", serverRoleId), ex);
                return Request.CreateResponse(HttpStatusCode.InternalServerError);
            }
        }


        /// <summary>
        ///  This Api need to return Server Limited Role Properties for Exchange Role.
        /// </summary>
        /// <param name="serverRoleId"></param>
        /// <returns></returns>
        [Route("{serverRoleId:int:min(1)}/exchangerole", Name = "GetExchangeServerLimitedRoleProperties")]
        [HttpGet]
        public HttpResponseMessage GetExchangeServerLimitedRoleProperties(int serverRoleId)
        {
            var callStatus = new HCHttpResult<ActionResultDto>();
            ExchangeServerRole role = null;
            try
            {
                // This is the same role check as the other settings endpoints, with 0 in place of
                // a server id.
                callStatus = _serverRolesTransaction.IsValidRole(0, serverRoleId,
                    CurrentApiUser.AccessibleCustomers.Select(item => item.CompanyId).ToList());
                if (callStatus.StatusCode == HttpStatusCode.OK)
                {
                    HttpStatusCode statusCode;
                    // Only ExchangeRoleSettings is returned. A missing role or block gives 404.
                    role = _serverRolesTransaction.GetServerRoleDetails(serverRoleId)?.ExchangeRoleSettings;
                }
                else
                    return Request.CreateResponse(callStatus.StatusCode);

                if (role == null)
                    callStatus.StatusCode = HttpStatusCode.NotFound;
                return Request.CreateResponse(callStatus.StatusCode, role);

            }
            catch (Exception ex)
            {

                HcLogger.Error(string.Concat("Unable to retrieve limited web server properties for ActiveDirectory :", serverRoleId), ex);
                return Request.CreateResponse(HttpStatusCode.InternalServerError);
            }
        }


        /// <summary>
        ///  This Api need to return Server Limited Role Properties for Skype Role.
        /// </summary>
        /// <param name="serverRoleId"></param>
        /// <returns></returns>
        [Route("{serverRoleId:int:min(1)}/skyperole", Name = "GetSkypeServerLimitedRoleProperties")]
        [HttpGet]
        public HttpResponseMessage GetSkypeServerLimitedRoleProperties(int serverRoleId)
        {
            var callStatus = new HCHttpResult<ActionResultDto>();
            SkypeServerRole role = null;
            try
            {
                // This runs the same role check as the other settings endpoints. The details
                // object is kept whole so that a missing server address can be filled from it
                // below.
                callStatus = _serverRolesTransaction.IsValidRole(0, serverRoleId,
                    CurrentApiUser.AccessibleCustomers.Select(item => item.CompanyId).ToList());
                if (callStatus.StatusCode == HttpStatusCode.OK)
                {
                    HttpStatusCode statusCode;
                    var details = _serverRolesTransaction.GetServerRoleDetails(serverRoleId);
                    role = details?.SkypeRoleSettings;
                    // Runs only when the settings exist but their ServerIp is null or empty.
                    // details cannot be null here, because role was read from it, and a ServerIp
                    // that is already set is left unchanged.
                    if (role != null && string.IsNullOrEmpty(role.ServerIp))
                        role.ServerIp = details.ServerIp; // the role's server address is kept on the role row, not in its settings
                }
                else
                    return Request.CreateResponse(callStatus.StatusCode);

                // A null settings block, or null details, gives 404 with a null body.
                if (role == null)
                    callStatus.StatusCode = HttpStatusCode.NotFound;
                return Request.CreateResponse(callStatus.StatusCode, role);

            }
            catch (Exception ex)
            {

                HcLogger.Error(string.Concat("Unable to retrieve limited web server properties for ActiveDirectory :", serverRoleId), ex);
                return Request.CreateResponse(HttpStatusCode.InternalServerError);
            }
        }


        /// <summary>
        ///  This Api need to return Server Limited Role Properties for Active Directory Role.
        /// </summary>
        /// <param name="serverRoleId"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{serverRoleId:int:min(1)}/activedirectoryrole", Name = "GetActiveDirectoryLimitedRoleProperties")]
        public HttpResponseMessage GetActiveDirectoryLimitedRoleProperties(int serverRoleId)
        {
            var callStatus = new HCHttpResult<ActionResultDto>();
            ActiveDirectoryRole role = null;
            try
            {
                // This is the same role check as the other settings endpoints, with 0 in place of
                // a server id and a status-only reply on failure.
                callStatus = _serverRolesTransaction.IsValidRole(0, serverRoleId,
                    CurrentApiUser.AccessibleCustomers.Select(item => item.CompanyId).ToList());
                if (callStatus.StatusCode == HttpStatusCode.OK)
                {
                    HttpStatusCode statusCode;
                    // Only ActiveDirectoryRoleSettings is returned. Null details or a null block
                    // becomes 404 below.
                    role = _serverRolesTransaction.GetServerRoleDetails(serverRoleId)?.ActiveDirectoryRoleSettings;
                }
                else
                    return Request.CreateResponse(callStatus.StatusCode);

                if (role == null)
                    callStatus.StatusCode = HttpStatusCode.NotFound;
                return Request.CreateResponse(callStatus.StatusCode, role);

            }
            catch (Exception ex)
            {

                // The role id is logged with the exception, and the 500 response carries no body.
                HcLogger.Error(string.Concat("Unable to retrieve limited web server properties for ActiveDirectory :", serverRoleId), ex);
                return Request.CreateResponse(HttpStatusCode.InternalServerError);
            }
        }
    }
}
