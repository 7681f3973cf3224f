/*
 * Exposes Skype server administration over HTTP: connectivity checks, registrar pools, time zones,
 * line URIs, federated domains, user policies and application services. Each action passes its
 * input to one of the injected transaction objects and turns the result into a response. For most
 * list and get actions, a null result becomes a not-found response and anything else becomes an OK
 * response. The assign actions follow a shared pattern before they call their transaction: a route
 * user id of zero falls back to the caller's ApiUserId, that id is stamped on every input item,
 * and database ids are looked up by matching names or FQDNs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Constants;
using BRARENEX.Workflow.Apis.Helper;
using BRARENEX.Workflow.Apis.Models;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Models.Skype;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// The class-level filter attribute applies to every action below, and every route is prefixed
    /// with skype-server.
    /// </summary>
    [ValidateRights]
    [RoutePrefix("skype-server")]
    public class SkypeServerController : BaseController
    {
        /// <summary>
        /// Backs connectivity checks, registrar pools, time zones, user policies and application
        /// services.
        /// </summary>
        private readonly Transactions.Interfaces.ISkypeServerTransaction _skypeServerTransaction;
        private readonly Transactions.Interfaces.IServersTransaction _serversTransaction;
        /// <summary>
        /// Backs the line URI actions.
        /// </summary>
        private readonly ILineUriTransaction _lineUriTransaction;
        private readonly Transactions.Interfaces.IUserPermissionsTransaction _userPermTransaction;
        /// <summary>
        /// Backs the federated domain actions.
        /// </summary>
        private readonly ISkypeFederatedDomainTransaction _federatedDomainTransaction;

        public SkypeServerController(Transactions.Interfaces.ISkypeServerTransaction skypeServerTransaction,
            Transactions.Interfaces.IServersTransaction serversTransaction,
            ILineUriTransaction lineUriTransaction,
            Transactions.Interfaces.IUserPermissionsTransaction userPermTransaction,
            ISkypeFederatedDomainTransaction federatedDomainTransaction) : base()
        {
            _skypeServerTransaction = skypeServerTransaction;
            _serversTransaction = serversTransaction;
            _lineUriTransaction = lineUriTransaction;
            _userPermTransaction = userPermTransaction;
            _federatedDomainTransaction = federatedDomainTransaction;
        }

        #region Server Connectivity


        /// <summary>
        /// Settings come in the request body, so the check can run against a server that is not
        /// stored yet; a null result gives 404.
        /// </summary>
        [HttpPost]
        [Route("connect", Name = "CheckSkypeServerConnectivity")]
        public HttpResponseMessage CheckSkypeServerConnectivity(SkypeSettingsDto skypeSettings)
        {
            var dataObj = _skypeServerTransaction.CheckServerConnectivity(skypeSettings);
            return dataObj == null ? 
                Request.NotFoundResponse() : 
                Request.OkResponse(dataObj);
        }

        /// <summary>
        /// Lists pools from ad-hoc settings in the body, unlike the GET overload below, which works
        /// from a stored server role id.
        /// </summary>
        [HttpPost]
        [Route("registrar-pools")]
        public HttpResponseMessage GetRegistrarPools(SkypeSettingsDto skypeSettings)
        {
            var dataObj = _skypeServerTransaction.ListRegistrarPools(skypeSettings);
            return dataObj == null ? 
                Request.NotFoundResponse() : 
                Request.OkResponse(dataObj);
        }

        /// <summary>
        /// The min(1) constraint keeps zero or negative role ids from matching this route.
        /// </summary>
        [Route("{serverRoleId:min(1)}/registrar-pools", Name = "GetServerRegistrarPools")]
        [HttpGet]
        public HttpResponseMessage GetServerRegistrarPools(int serverRoleId)
        {
            var dataObj = _skypeServerTransaction.ListRegistrarPools(serverRoleId);
            return (dataObj == null ? 
                Request.NotFoundResponse() : 
                Request.OkResponse(dataObj));
        }

        /// <summary>
        /// The userId constraint is min(0), so an explicit zero reaches the action and is treated
        /// as the caller.
        /// </summary>
        [HttpGet]
        [Route("{serverRoleId:int:min(1)}/registrar-pools/{userId:int:min(0)}")]
        public HttpResponseMessage GetUserAssignedServerPools([FromUri] UserServerPoolSearchDto searchDto, int serverRoleId, int userId = 0)
        {            
            //if user id not in the route, assume logged on user id
            if(userId == 0)
                userId = ApiUserId;

            var pools = _skypeServerTransaction.ListUserAssignedServerPools(serverRoleId, userId);
            return pools == null 
                ? Request.NotFoundResponse() 
                : Request.OkResponse(pools);
        }

        /// <summary>
        /// Fills in the pool id on each requested pool before assigning. The id comes from the
        /// role's pool list, unless the user already has that pool under a different federated
        /// domain.
        /// </summary>
        [Audit("SkypeServer", "AssignServerPools2User", "userId", "")]
        [Route("registrar-pools/{userId:int:min(1)}/assign")]
        [HttpPost]
        [ValidateModel]
        public HttpResponseMessage AssignServerPools2User(int userId, AssignSkypeServerPoolListDto input)
        {
            if (userId == 0)
                userId = ApiUserId;

            var userAssignedPools = _skypeServerTransaction.ListUserAssignedServerPools(input.SkypeServerRoleId, userId);
            foreach (var inputItem in input.Pools)
            {
                // Every item is forced to the route user, whatever the client sent.
                inputItem.UserId = userId;
                //attempt to find id of matching pool in db list
                int role = input.SkypeServerRoleId;
                // The role's pool list is fetched again on each pass, and FQDNs are matched with
                // exact, case-sensitive equality. A pool absent from the list gets id 0.
                var match = _skypeServerTransaction.ListRegistrarPools(role).FirstOrDefault(m => m.PoolFQDN == inputItem.PoolFqdn);
                inputItem.SkypeServerPoolId = match?.Id ?? 0;

                // With no existing assignments for the user, the id taken from the role's pool
                // list stands.
                if (userAssignedPools == null)
                    continue;

              
                //attempt to find matching pool in user list
                var alreadyAssigned = userAssignedPools.FirstOrDefault(m => m.PoolFqdn == inputItem.PoolFqdn);
                // A pool the user does not yet hold keeps the id from the role's pool list.
                if (alreadyAssigned == null)
                    continue;

                //do not attempt to re-assign to same pool for same domain
                if (inputItem.SkypeFederatedDomainId == alreadyAssigned.SkypeFederatedDomainId)
                    continue;

                //set pool id if server and pool match, assign domain and user ids.
                inputItem.SkypeServerPoolId = alreadyAssigned.SkypeServerPoolId;
            }
            var transactionOutput =
                _skypeServerTransaction.AssignRegistrarServerPools(input);

            // Both outcomes answer 200: on errors the body is the transaction output, otherwise it
            // is the input with its ids filled in.
            return transactionOutput.HasErrors ? Request.OkResponse(transactionOutput) : Request.OkResponse(input);
        }

        /// <summary>
        /// Returns the time zones for a stored server role, or 404 when the transaction gives null.
        /// </summary>
        [HttpGet]
        [Route("{serverRoleId:min(1)}/time-zones", Name = "GetServerTimeZones")]
        public HttpResponseMessage GetServerTimeZones(int serverRoleId)
        {
            var data = _skypeServerTransaction.ListServerTimeZones(serverRoleId);
            return data != null
                ? Request.OkResponse(data)
                : Request.NotFoundResponse();
        }

        #endregion

        #region Line Uris

        /// <summary>
        /// Adds a line URI for the caller, then picks the new entry out of the returned list to
        /// build the response.
        /// </summary>
        [HttpPost]
        [Route("line-uris")]
        [Audit("SkypeServer", "AddLineUri", "", "")]
        [ValidateModel]
        public HttpResponseMessage AddLineUri(LineUriDto input)
        {
            // The caller's id is set before the transaction runs, so the request body cannot
            // choose it.
            input.ApiUserId = ApiUserId;
            var uris = _lineUriTransaction.AddLineUriAssignment(input);
            // Matches on both URI and description, ignoring case under the current culture.
            // string.Equals is used for the description, so two null descriptions count as a
            // match.
            var tmpFind = uris?.FirstOrDefault(
                uri =>
                    uri.Uri.Equals(input.Uri, StringComparison.CurrentCultureIgnoreCase) &&
                    string.Equals(uri.Description, input.Description, StringComparison.CurrentCultureIgnoreCase));

            // A null list, or no entry matching both fields, gives 404.
            if (tmpFind == null)
                return Request.NotFoundResponse();

            // Copies the stored id and status flags back onto the input, so the response is the
            // request enriched with server-side values.
            input.Id = tmpFind.Id;
            // A new domain DTO is built from three fields of the stored entry, rather than reusing
            // that entry's object.
            input.SkypeFederatedDomainWithSerRoleIdJoined = new SkypeFederatedDomainDto()
            {
                Id = tmpFind.SkypeFederatedDomainWithSerRoleIdJoined.Id,
                ServerRoleId = tmpFind.SkypeFederatedDomainWithSerRoleIdJoined.ServerRoleId,
                DomainAddress = tmpFind.SkypeFederatedDomainWithSerRoleIdJoined.DomainAddress
            };

            input.SipUserEntry = tmpFind.SipUserEntry;
            input.PstnUser = tmpFind.PstnUser;
            input.RegisteredUser = tmpFind.RegisteredUser;
            input.RegisteredClient = tmpFind.RegisteredClient;
            input.SkypeTenant = tmpFind.SkypeTenant;
            input.Sync = tmpFind.Sync;
            input.SyncToSkypeServer = tmpFind.SyncToSkypeServer;
            return Request.OkResponse(input);
        }

        /// <summary>
        /// Lists line URIs, either all of them or filtered by user and URI.
        /// </summary>
        [HttpGet]
        [Route("line-uris")]
        public HttpResponseMessage ListUserLineUris([FromUri]LineUriSearchDto searchDetails)
        {
            // A request with no query string binds no search object, so an empty one is used
            // instead.
            if (searchDetails == null)
                searchDetails = new LineUriSearchDto();

            // Only when both UserId is 0 and Uri is empty does the unfiltered list run. For
            // example, UserId 0 with Uri "sip:a" takes the filtered overload.
            var uris = (searchDetails.UserId == 0 && string.IsNullOrEmpty(searchDetails.Uri)) ?
                _lineUriTransaction.ListUserLineUris() :
                _lineUriTransaction.ListUserLineUris(searchDetails.UserId, searchDetails.Uri);

            return uris == null ? 
                Request.NotFoundResponse() : 
                Request.OkResponse(uris);
        }

        [Route("line-uris/{lineUriId:int:min(1)}", Name = "GetLineUriDetails")]
        [HttpGet]
        public HttpResponseMessage GetLineUriDetails(int lineUriId)
        {
            var dataObj = _lineUriTransaction.GetLineUriDetails(lineUriId);
            return dataObj == null ? 
                Request.NotFoundResponse() : 
                Request.OkResponse(dataObj);
        }

        /// <summary>
        /// The caller's id is passed to the transaction along with the line URI id; a null result
        /// gives 404.
        /// </summary>
        [HttpDelete]
        [Route("line-uris/{lineUriId:int:min(1)}")]
        public HttpResponseMessage DeleteLineUri(int lineUriId)
        {
            var dataObj = _lineUriTransaction.DeleteLineUri(lineUriId, ApiUserId);
            return dataObj == null ? Request.NotFoundResponse() : Request.OkResponse(dataObj);
        }


        /// <summary>
        /// Assigns the listed URIs to the route user and returns both the request and the
        /// transaction's result.
        /// </summary>
        [Audit("SkypeServer", "AssignLineUri2User", "userId", "")]
        [Route("line-uris/{userId:int:min(1)}/assign")]
        [HttpPost]
        [ValidateModel]
        public HttpResponseMessage AssignLineUri2User(int userId, AssignLineUriListDto input)
        {
            //if user id not in the route, assume logged on user id.
            if (userId == 0)
                userId = ApiUserId;

            // Each URI item is stamped with the resolved user id before the transaction sees it.
            foreach (var inputItem in input.Uris)
                inputItem.UserId = userId;

            var transactionOutput =
                _lineUriTransaction.AssignUserLineUri(input);

            if (transactionOutput.HasErrors)
                return Request.OkResponse(transactionOutput);

            // On success the body pairs the submitted URIs with the transaction's returned object
            // under InputUris and AssignedUris.
            return Request.OkResponse(new { InputUris = input.Uris, AssignedUris = transactionOutput.ReturnedObject });
        }

        #endregion

        #region Federated Domains

        /// <summary>
        /// Adds a federated domain and echoes the first stored entry back on the input.
        /// </summary>
        [HttpPost]
        [Audit("SkypeServer", "AddFederatedDomain", "", "")]
        [ValidateModel]
        [Route("{serverRoleId:min(1)}/federated-domains")]
        public HttpResponseMessage AddFederatedDomain(int serverRoleId, SkypeFederatedDomainDto input)
        {
            input.ApiUserId = ApiUserId;
            var federatedDomains = _federatedDomainTransaction.AddFederatedDomain(input);
            // Only the first element of the returned list is used; a null or empty list takes the
            // refusal branch.
            var tmpDomain = federatedDomains?.FirstOrDefault();
            // a refused domain answers the refusal's reason
            if (tmpDomain == null)
                return Request.CreateResponse(System.Net.HttpStatusCode.NotFound, new Models.Shared.StatusDto { StatusId = input.StatusId, Message = input.Message });
            
            // Copies the stored values onto the input so the response reflects what was saved.
            input.Id = tmpDomain.Id;
            input.DomainAddress = tmpDomain.DomainAddress;
            input.ActiveUri = tmpDomain.ActiveUri;
            input.IsLocal = tmpDomain.IsLocal;
            input.EnableSharedSessions = tmpDomain.EnableSharedSessions;
            return Request.OkResponse(input);
        }

        /// <summary>
        /// The DTO is bound from the query string and stamped with the caller's id; the transaction
        /// result is returned with 200 even when it is null.
        /// </summary>
        [Audit("SkypeServer", "DeleteFederatedDomain", "", "")]
        [ValidateModel]
        [HttpDelete]
        [Route("{serverRoleId:min(1)}/federated-domains/{domainName}")]
        public HttpResponseMessage DeleteFederatedDomain(int serverRoleId, string domainName, [FromUri]DeleteSkypeFederatedDomainDto input)
        {
            input.ApiUserId = ApiUserId;
            var federatedDomains = _federatedDomainTransaction.DeleteFederatedDomain(input);
            return Request.OkResponse(federatedDomains);
        }

        /// <summary>
        /// Lists a role's federated domains and reshapes each one for the response.
        /// </summary>
        [Route("{serverRoleId:min(1)}/federated-domains")]
        [ValidateModel]
        [Audit("SkypeServer", "GetFederatedDomains", "", "")]
        [HttpGet]
        public HttpResponseMessage GetFederatedDomains(int serverRoleId)
        {
            var federatedDomains = _federatedDomainTransaction.ListFederatedDomains(serverRoleId);
             
            var tmpDomains = new List<dynamic>();

            // Each domain becomes an anonymous object, and DomainAddress is renamed to DomainName
            // in the output.
            foreach (var d in federatedDomains)
            {
                var tmpDomain = new
                {
                    Id = d.Id,
                    DomainName = d.DomainAddress,
                    IsLocal = d.IsLocal,
                    IsCloudDomain = d.IsCloudDomain,
                    EnableSharedSessions = d.EnableSharedSessions,
                    ServerRoleId = d.ServerRoleId
                };
                tmpDomains.Add(tmpDomain);
            }

            return Request.OkResponse(tmpDomains);
        }

        #endregion

        #region User SKype Policies

        /// <summary>
        /// Returns only the policy collection of the first result, and 404 if there is none. Unlike
        /// the other user routes, a userId of zero is passed to the transaction as is.
        /// </summary>
        [HttpGet]
        [Route("{serverRoleId:int:min(1)}/user-policies/{userId:int:min(0)}")]
        public HttpResponseMessage GetSkypeUserPolicies(int serverRoleId, int userId)
        {
            var applications = _skypeServerTransaction.ListUserSkypePolicies(serverRoleId, userId);
            var dataObj = applications?.FirstOrDefault();
            return dataObj == null ?
                Request.NotFoundResponse() :
                Request.OkResponse(dataObj.SkypeUserPolicies);
        }

        /// <summary>
        /// Builds the full policy list for the route user and resolves each policy's id before the
        /// transaction call.
        /// </summary>
        [Route("user-policies/{userId:int:min(1)}/assign")]
        [HttpPost]
        [ValidateModel]
        [Audit("SkypeServer", "AssignSkypeUserPolicies2User", "userId", "")]
        public HttpResponseMessage AssignSkypeUserPolicies2User(int userId, AssignSkypeUserPolicyListDto input)
        {
            //if user id not in the route, assume logged on user id.
            if (userId == 0)
                userId = ApiUserId;

            //the standard users is selected when a new user is created.
            //base skype policies on that users policies
            //if the standard user is not selected, then the administrator
            //must assign the policies or use the standard policy defaults.
            if (input.UserId != 0)
            {
                // Reads the policies of the user named in the body. If any exist, the names
                // missing from the request are appended to it.
                var tmpDt = _skypeServerTransaction.ListUserSkypePolicies(input.SkypeServerRoleId, input.UserId);
                var tmpFind = tmpDt?.FirstOrDefault();
                if (tmpFind?.SkypeUserPolicies != null && tmpFind.SkypeUserPolicies.Count() > 0)
                {
                    AssignPolicyIds2Model(tmpFind, input);
                }
            }

            //get the current user policies so we know what the
            //user already has assigned
            var userPolicies = _skypeServerTransaction.ListUserSkypePolicies(input.SkypeServerRoleId, userId)?.FirstOrDefault();
            // This loop also covers any policies appended from that user, so they get the route
            // user id and resolved ids too.
            foreach (var inputItem in input.SkypeUserPolicies)
            {
                //will be overwritten by parameter.
                inputItem.UserId = userId;

                //update output array with real user id
                if (input.UserId == 0)
                    input.UserId = userId;

                var policy = inputItem;

                int role = input.SkypeServerRoleId;

                //find user policies by server role id
                var allPolicies = _skypeServerTransaction.ListUserSkypePolicies(role)?.FirstOrDefault();

                if (allPolicies != null)
                {
                    var currentPolicy = allPolicies.SkypeUserPolicies.FirstOrDefault(m => m.Name == policy.Name);
                    if (currentPolicy != null)
                        inputItem.Id = currentPolicy.Id; //required for update only
                }

                //find out if user already has the policy we are trying to assign.
                //if yes, then assign the policy id to prevent duplicates.
                if (userPolicies != null)
                {
                    // Runs after the role-wide lookup, so the user's own policy id wins when a
                    // name appears in both. Example: role-wide id 5, user id 9 for the same name,
                    // the item ends with Id 9.
                    var currentPolicy =
                        userPolicies.SkypeUserPolicies.FirstOrDefault(m => m.Name == policy.Name);

                    if (currentPolicy != null)
                        inputItem.Id = currentPolicy.Id; //required for update only
                }
            }

            // The transaction output is returned with 200 whatever it contains.
            var transactionOutput = _skypeServerTransaction.AssignUserSkypePolicies(input);
            return Request.OkResponse(transactionOutput);
        }

        /// <summary>
        /// Appends to the request each policy of the model whose name is not already requested,
        /// matching names exactly. Appended entries carry only name, type and role, with no id; ids
        /// are resolved later in the caller's loop. The method always returns true. Example: model
        /// has A and B and the request has A, so only B is added.
        /// </summary>
        private bool AssignPolicyIds2Model(SkypeUserPoliciesListDto model, AssignSkypeUserPolicyListDto policies)
        {
            foreach (var policy in model.SkypeUserPolicies)
            {
                var tmpF = policies.SkypeUserPolicies.FirstOrDefault(m => m.Name == policy.Name);
                if (tmpF != null)
                    continue;

                policies.SkypeUserPolicies.Add(new AssignSkypeUserPolicyDto()
                {
                    Name = policy.Name,
                    PolicyTypeId = policy.PolicyTypeId,
                    SkypeServerRoleId = policies.SkypeServerRoleId
                });
            }

            return true;
        }

        #endregion

        #region Applications

        #region Application Services

        /// <summary>
        /// Lists application services from settings in the body; a null result gives 404.
        /// </summary>
        [HttpPost]
        [Route("application-services")]
        public HttpResponseMessage GetApplicationServices(SkypeSettingsDto skypeSettings)
        {
            var dataObj = _skypeServerTransaction.ListApplicationServices(skypeSettings);
            return dataObj == null ?
                Request.NotFoundResponse() :
                Request.OkResponse(dataObj);
        }

        /// <summary>
        /// Lists application services for a stored server role; a null result gives 404.
        /// </summary>
        [Route("{serverRoleId:min(1)}/application-services", Name = "GetServerApplicationServices")]
        [HttpGet]
        public HttpResponseMessage GetServerApplicationServices(int serverRoleId)
        {
            var dataObj = _skypeServerTransaction.ListApplicationServices(serverRoleId);
            return (dataObj == null ?
                Request.NotFoundResponse() :
                Request.OkResponse(dataObj));
        }

        /// <summary>
        /// A route userId of zero is replaced with the caller's id before listing that user's
        /// services.
        /// </summary>
        [HttpGet]
        [Route("{serverRoleId:int:min(1)}/application-services/{userId:int:min(0)}")]
        public HttpResponseMessage GetUserAssignedApplicationServices([FromUri] UserServerApplicationServiceSearchDto searchDto, int serverRoleId, int userId = 0)
        {
            //if user id not in the route, assume logged on user id
            if (userId == 0)
                userId = ApiUserId;

            var services = _skypeServerTransaction.ListUserAssignedApplicationServices(serverRoleId, userId);
            return services == null
                ? Request.NotFoundResponse()
                : Request.OkResponse(services);
        }

        /// <summary>
        /// Resolves each requested service's id by name and assigns the services to the route user.
        /// </summary>
        [HttpPost]
        [ValidateModel]
        [Audit("SkypeServer", "AssignApplicationServices2User", "userId", "")]
        [Route("application-services/{userId:int:min(1)}/assign")]
        public HttpResponseMessage AssignApplicationServices2User(int userId, AssignSkypeApplicationServiceListDto input)
        {
            if (userId == 0)
                userId = ApiUserId;

            var userAssignedServices = _skypeServerTransaction.ListUserAssignedApplicationServices(input.SkypeServerRoleId, userId);

            foreach (var inputItem in input.Services)
            {
                inputItem.UserId = userId;
                // The role's service list is fetched on every pass and matched on exact name; a
                // service not found gets id 0.
                var service = _skypeServerTransaction.ListApplicationServices(input.SkypeServerRoleId)
                    .FirstOrDefault(m => m.Name == inputItem.Name);
                inputItem.ApplicationServiceId = service?.Id ?? 0;
            }

            var transactionOutput = _skypeServerTransaction.AssignApplicationServices(input);
            // Same reply convention as the pool assignment: errors return the transaction output,
            // success returns the input with ids filled in, both with 200.
            return transactionOutput.HasErrors
                ? Request.OkResponse(transactionOutput)
                : Request.OkResponse(input);
        }

        #endregion

        #endregion
    }
}
