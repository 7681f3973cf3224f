/*
 * Serves HTTP endpoints under skype/response-groups to create, list, read, delete and update Skype
 * response groups, passing each request to injected transaction services. Creating a group takes
 * the most steps. It looks for a group with the same name in the first server's organization. It
 * then copies each submitted server, connecting to it only when that name is new, and marks
 * servers already on record by IP. Finally it adds a new group, or sends the marked servers to the
 * existing group. The read, delete and property actions first fetch the group by id and answer 404
 * when it is absent.
 */
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Controllers;
using BRARENEX.Workflow.Apis.Models.Skype;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;

namespace BRARENEX.Workflow.Apis.Controllers
{
    [ValidateRights]
    [RoutePrefix("skype/response-groups")]
    public class SkypeGroupController : BaseController
    {
        private readonly IUserPermissionsTransaction _userPermTransaction;
        private readonly IOrganizationTransaction _orgTransaction;
        private readonly ISkypeGroupTransaction _skypeGroupTransaction;
        private readonly ISkypeServerTransaction _skypeServerTransaction;
        private readonly IServersTransaction _serversTransaction;
        private readonly IServerResourcesReportTransaction _serverResourceTransaction;

        /// <summary>
        /// All six services come from the caller, and the constructor only stores them; it does no
        /// checks and makes no calls.
        /// </summary>
        public SkypeGroupController(IServersTransaction serversTransaction,
                          IServerResourcesReportTransaction serverResourceTransaction,
                          IUserPermissionsTransaction userPermTransaction,
                          IOrganizationTransaction orgTransaction,
                          ISkypeGroupTransaction skypeGroupTransaction,
                          ISkypeServerTransaction skypeServerTransaction) : base()
        {
            _serverResourceTransaction = serverResourceTransaction;
            _serversTransaction = serversTransaction;
            _userPermTransaction = userPermTransaction;
            _orgTransaction = orgTransaction;
            _skypeGroupTransaction = skypeGroupTransaction;
            _skypeServerTransaction = skypeServerTransaction;
        }

        /// <summary>
        /// Creates a group or extends an existing one with the same name, and answers with the
        /// request body.
        /// </summary>
        [HttpPost]
        [Route("")]
        [ValidateModel]
        [Audit("SkypeGroup", "AddSkypeResponseGroup", "", "input.ResponseGroupName")]
        public HttpResponseMessage AddSkypeResponseGroup(SkypeGroupDto input)
        {
            // The first listed server supplies the organization for the name lookup; a null or
            // empty server list ends the request with 404 before anything is contacted.
            var skypeServer = input.SkypeServersList?.FirstOrDefault();
            if (skypeServer == null)
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, (HttpError)null);

            //Get skypeGroup With same name
            var skypeGroup = _skypeGroupTransaction.GetSkypeGroupByName(skypeServer.OrganizationId, input.ResponseGroupName);

            //Add Servers
            var skypeServersList = new List<SkypeServerDto>();
            var serversResourcesDictionary = new Dictionary<string, ServerResourcesDto>();
            foreach (var skypeServerEntity in input.SkypeServersList)
            {
                skypeServer = new SkypeServerDto()
                {
                    Username = skypeServerEntity.Username,
                    Password = skypeServerEntity.Password,
                    Ip = skypeServerEntity.Ip,
                    ServerName = skypeServerEntity.ServerName,
                    OrganizationId = skypeServerEntity.OrganizationId,
                }; 


                // A server is connected to only when no group with this name exists yet; when
                // extending an existing group, no connection is attempted.
                if (skypeGroup == null)
                    _skypeServerTransaction.ConnectToSkypeServer(skypeServer);

                //Get Server Resources
                var serverResources = _serverResourceTransaction.GetServerResourcesReportListWithUsageByIp(skypeServer.Ip, DateTime.UtcNow, DateTime.UtcNow).FirstOrDefault();
                if (serverResources != null)
                {
                    // Dictionary.Add throws ArgumentException on a repeated key, so two servers
                    // reporting the same name, or sharing a name with a placeholder entry, stop
                    // the request with an exception.
                    serversResourcesDictionary.Add(serverResources.ServerName, serverResources);
                }
                else
                {
                    // With no report for this IP, an empty entry is keyed by the submitted server
                    // name instead of a reported one.
                    serversResourcesDictionary.Add(skypeServer.ServerName, new ServerResourcesDto()); //to set the index
                }

                //Get one by Server Ip
                var skypeServerForUpdate = _skypeServerTransaction.GetSkypeServerByIp(skypeServer.OrganizationId, skypeServer.Ip);
                if (skypeServerForUpdate != null)
                {
                    skypeServer.SkypeServerId = int.MaxValue;
                    skypeServerEntity.Id = int.MaxValue;
                }

                skypeServersList.Add(skypeServer);
            }

            // The choice between adding and updating uses the name lookup made before the loop,
            // not anything learned while processing the servers.
            if (skypeGroup == null)
            {
                //Add
                var skypeGroupEntity = new SkypeGroupDto()
                {
                    ResponseGroupName = input.ResponseGroupName,
                    OrganizationId = skypeServer.OrganizationId,
                    Description = input.Description,
                    ServerRoleId = input.ServerRoleId,
                    UserName = input.UserName,
                    Password = input.Password,
                    EwsUrl = input.EwsUrl,
                    EwsLogin = input.EwsLogin,
                    EwsPassword = input.EwsPassword,
                    AgentAlertTime = input.AgentAlertTime,
                    RoutingMethod = input.RoutingMethod,
                    ParticipationPolicy = input.ParticipationPolicy,
                    SkypeServersList = skypeServersList
                };
                var added = _skypeGroupTransaction.AddResponseGroup(skypeGroupEntity);
                // a group the Skype server refused (e.g. a name it holds already) comes back unsaved, with its reason
                if (added.SkypeGroupId == 0)
                    return Request.CreateResponse(HttpStatusCode.BadRequest, new { added.Message });
                // Only a newly created group gets its id written back into input; when the name
                // already existed, SkypeGroupId stays as the client sent it.
                input.SkypeGroupId = added.SkypeGroupId;
            }
            else
            {
                skypeServersList = skypeServersList.Where(ss => ss.SkypeServerId == int.MaxValue).ToList();
                // When no submitted server matched, the existing group is left untouched and the
                // request still returns 200.
                if (skypeServersList.Any())
                {
                    //Update Group Servers
                    var skypeGroupTemp = new SkypeGroupDto()
                    {
                        SkypeGroupId = skypeGroup.SkypeGroupId,
                        OrganizationId = skypeGroup.OrganizationId,
                        SkypeServersList = skypeServersList,
                    };

                    _skypeGroupTransaction.UpdateGroupSkypeServers(skypeGroupTemp);
                }
            }

            return Request.CreateResponse(HttpStatusCode.OK, input);
        }

        [Route("")]
        [HttpGet]
        [ValidateModel]
        public HttpResponseMessage ListSkypeGroups([FromUri]SkypeGroupSearchDto searchDetails)
        {
            // A null result is answered with 404. Any other result, such as an empty collection if
            // the service returns one, goes back with 200.
            var serverObj = _skypeGroupTransaction.ListSkypeGroups(searchDetails);

            if (serverObj == null)
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, (HttpError)null);

            return Request.CreateResponse(HttpStatusCode.OK, serverObj);
        }

        [HttpGet]
        [Route("{skypeResponseGroupId:int:min(1)}", Name = "GetSkypeGroupDetails")]
        public HttpResponseMessage GetSkypeGroupDetails(int skypeResponseGroupId)
        {
            var skypeServerEntity = _skypeGroupTransaction.GetSkypeGroupDetails(skypeResponseGroupId);
            if (skypeServerEntity == null)
            {
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, (HttpError)null);
            }

            return Request.CreateResponse(HttpStatusCode.OK, skypeServerEntity);
        }

        [Route("{skypeResponseGroupId:int:min(1)}")]
        [HttpDelete]
        public HttpResponseMessage DeleteSkypeGroup(int skypeResponseGroupId)
        {
            // The group is fetched only to confirm that it exists. The delete call's outcome is
            // not inspected, and success is reported as a 200 with no body.
            var skypeGroupServer = _skypeGroupTransaction.GetSkypeGroupDetails(skypeResponseGroupId);
            if (skypeGroupServer == null)
            {
                return Request.CreateErrorResponse(System.Net.HttpStatusCode.NotFound, (HttpError)null);
            }

            _skypeGroupTransaction.DeleteSkypeGroup(new SkypeGroupDeleteDto { ResponseGroupId = skypeResponseGroupId });

            return Request.CreateResponse(System.Net.HttpStatusCode.OK); ;
        }

        [HttpPut]
        [Route("{skypeResponseGroupId:int:min(1)}/properties", Name = "UpdateSkypeGroupProperties")]
        public HttpResponseMessage UpdateSkypeGroupProperties(int skypeResponseGroupId, SkypeGroupDto skypeGroupDto)
        {
            // This lookup is only an existence check; the fetched group is not used after the null
            // test.
            var skypeGroupDto1 = _skypeGroupTransaction.GetSkypeGroupDetails(skypeResponseGroupId);
            if (skypeGroupDto1 == null)
            {
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, (HttpError)null);
            }

            // The id from the route overwrites any id in the body, so the body cannot point the
            // update at a different group.
            skypeGroupDto.SkypeGroupId = skypeResponseGroupId;
            _skypeGroupTransaction.UpdateResponseGroupProperties(skypeGroupDto);

            // Only the id is returned, not the updated properties; a client needs GET on the same
            // path to read them back.
            return Request.CreateResponse(HttpStatusCode.OK, new { SkypeGroupId = skypeResponseGroupId });
        }

        [HttpGet]
        [Route("{skypeResponseGroupId:int:min(1)}/properties", Name = "GetSkypeGroupProperties")]
        public HttpResponseMessage GetSkypeGroupProperties(int skypeResponseGroupId)
        {
            // This uses the same detail query as GetSkypeGroupDetails, so both routes return the
            // same object for a given id.
            var skypeGroupDto = _skypeGroupTransaction.GetSkypeGroupDetails(skypeResponseGroupId);
            if (skypeGroupDto == null)
            {
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, (HttpError)null);
            }

            return Request.CreateResponse(HttpStatusCode.OK, skypeGroupDto);
        }
    }
}
