using System.Collections.Generic;
using BRARENEX.Common.Provisioning.Dtos.Shared;
using BRARENEX.Common.Provisioning.Dtos.Skype;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entity;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Skype;
using BRARENEX.Workflow.Apis.Models.Types;
using Newtonsoft.Json;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class EndpointsTransaction
    {
        /// <summary>
        /// Adds the line URI to the pool of the server of the endpoint's role; one the pool holds already, or
        /// one without an endpoint, is refused.
        /// </summary>
        public StatusDto InitAddLineUri(SkypeLineUriPDto uriDetails, ServerEndpoint endpoint)
        {
            if (endpoint == null)
            {
                return ToSkypeStatus(null, StatusEnum.Backend_OperationFailed);
            }
            using (var skype = GetSkypeEndpoint(endpoint.ApiServerRoleId))
            {
                return ToSkypeStatus(skype.AddLineUri(uriDetails), StatusEnum.Backend_OperationFailed);
            }
        }

        /// <summary>
        /// The user of the line URI as the directory knows it (its emergency location), as a JSON list of one;
        /// a line URI the pool does not hold is not found (Backend_OperationFailed, RequestedResourceNotFound).
        /// </summary>
        public StatusDto InitGetUserDetails(string lineUri, ServerEndpoint endpoint)
        {
            return LineUriUser(lineUri, endpoint);
        }

        /// <summary>
        /// The user of the line URI as the Skype server knows it; the agent keeps one record for both.
        /// </summary>
        public StatusDto InitGetCsUserDetails(string lineUri, ServerEndpoint endpoint)
        {
            return LineUriUser(lineUri, endpoint);
        }

        /// <summary>
        /// Gives the line URI its emergency location (LocationNumber, Location).
        /// </summary>
        public StatusDto InitSetUserEmergencyLocation(SkypeLineUriPDto uriDetails, ServerEndpoint endpoint)
        {
            using (var skype = GetSkypeEndpoint(endpoint.ApiServerRoleId))
            {
                return ToSkypeStatus(skype.SetLineUriLocation(uriDetails), StatusEnum.Backend_OperationFailed);
            }
        }

        /// <summary>
        /// The line URI as the pool holds it, as a JSON list of one LineUriDto whose StatusMessage lists what
        /// uses it (JSON); one the pool does not hold is HttpRequest_NotFound.
        /// </summary>
        public StatusDto InitGetLineUriDetails(string lineUri, ServerEndpoint endpoint)
        {
            using (var skype = GetSkypeEndpoint(endpoint.ApiServerRoleId))
            {
                var held = skype.GetLineUri(new SkypeLineUriPDto { LineUri = lineUri });
                if (held == null)
                {
                    return new StatusDto { ServiceProvider = "Skype", StatusId = (int)StatusEnum.HttpRequest_NotFound, SubStatusId = (int)SubStatusEnum.RequestedResourceNotFound };
                }
                var applications = new List<AudioVideoApplicationDto>();
                if (!string.IsNullOrEmpty(held.AssignedTo))
                {
                    applications.Add(new AudioVideoApplicationDto { Name = held.AssignedTo });
                }
                var details = new LineUriDto
                {
                    LineURI = held.LineUri,
                    LineUriSettings = held,
                    IsUsed = applications.Count > 0,
                    StatusMessage = JsonConvert.SerializeObject(applications)
                };
                return new StatusDto
                {
                    ServiceProvider = "Skype",
                    StatusId = (int)StatusEnum.Backend_OperationSuccess,
                    IsSuccess = true,
                    StatusMessage = JsonConvert.SerializeObject(new List<LineUriDto> { details })
                };
            }
        }

        /// <summary>
        /// Reaches the server of the endpoint's role again: its role id once it answers, 0 when it does not.
        /// </summary>
        public int InitConnections(ServerEndpoint endpoint)
        {
            using (var skype = GetSkypeEndpoint(endpoint.ApiServerRoleId))
            {
                var answer = skype.CheckConnectivity(new SkypeServerSettingsPDto());
                return answer != null && answer.IsSucceed ? endpoint.ApiServerRoleId : 0;
            }
        }

        /// <summary>
        /// Removes the line URI from the pool; one the pool does not hold is HttpRequest_NotFound
        /// (RequestedResourceNotFound).
        /// </summary>
        public StatusDto InitDeleteLineUri(string lineUri, ServerEndpoint endpoint)
        {
            using (var skype = GetSkypeEndpoint(endpoint.ApiServerRoleId))
            {
                var status = ToSkypeStatus(skype.DeleteLineUri(new SkypeLineUriPDto { LineUri = lineUri }), StatusEnum.HttpRequest_NotFound);
                if (!status.IsSuccess)
                {
                    status.SubStatusId = (int)SubStatusEnum.RequestedResourceNotFound;
                }
                return status;
            }
        }

        /// <summary>
        /// Assigns the line URI of the row named to the user of the assignment.
        /// </summary>
        public StatusDto InitAssignLineUri2User(AssignLineUriDto assignUri, ServerEndpoint endpoint)
        {
            SkypeLineUri row;
            using (new UnitOfWorkScope())
            {
                row = DatabaseContext.Repository<SkypeLineUri>().GetById(assignUri.LineUriId);
            }
            using (var skype = GetSkypeEndpoint(endpoint.ApiServerRoleId))
            {
                return ToSkypeStatus(skype.AssignLineUri(new SkypeLineUriPDto { LineUri = row?.LineUri, AssignedTo = assignUri.UserId.ToString() }), StatusEnum.Backend_OperationFailed);
            }
        }

        private StatusDto LineUriUser(string lineUri, ServerEndpoint endpoint)
        {
            using (var skype = GetSkypeEndpoint(endpoint.ApiServerRoleId))
            {
                var held = skype.GetLineUri(new SkypeLineUriPDto { LineUri = lineUri });
                if (held == null)
                {
                    return new StatusDto { ServiceProvider = "Skype", StatusId = (int)StatusEnum.Backend_OperationFailed, SubStatusId = (int)SubStatusEnum.RequestedResourceNotFound };
                }
                return new StatusDto
                {
                    ServiceProvider = "Skype",
                    StatusId = (int)StatusEnum.Backend_OperationSuccess,
                    IsSuccess = true,
                    StatusMessage = JsonConvert.SerializeObject(new List<UserDto> { new UserDto { Location = held.Location, LocationNumber = held.LocationNumber } })
                };
            }
        }
    }
}
