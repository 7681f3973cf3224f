/*
 * Wraps the back end's Skype server routes for a server role. These cover connectivity checks,
 * registrar pools and application services, line URIs, federated domains, user policies and time
 * zones, plus assigning pools, services, policies and line URIs to users. Reads pass a route to
 * GetResponse and read the answer with GetResultModel. Bare list answers are wrapped here in their
 * list model, with the role id (and user id) copied from the request. Changes go through
 * SendStatus, except the four assignment calls, which share AssignStatus to turn an answer that
 * may still carry HasErrors into a StatusModel. GetPhoneNumbersForResellers builds on
 * ListAllLineUri.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;

using System.Runtime.CompilerServices;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Constants;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Skype;
using Newtonsoft.Json.Linq;


namespace BRARENEX.Web.Common.ServiceClients
{
    public class SkypeServerServiceClient : ServiceClientBase
    {

        #region Server

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel CheckSkypeConnectivity(SkypeSettingsModel settingsModel)
        {
            // Connectivity, registrar pools and application services are posted with the settings
            // model, so they work from settings the caller supplies rather than a stored role id.
            // the back end writes no success flag in its answer: its status gives it
            return SendStatus<StatusModel>(ApiRoutes.SkypeServer.Connectivity, settingsModel);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeRegistrarPoolListModel GetRegistrarPools(SkypeSettingsModel settingsModel)
        {
            // Unlike GetSkypeServerPools, which reads a saved role's pools by id, this posts the
            // settings model and returns the list model in the shape the back end gives it.
            var response = GetResponse(ApiRoutes.SkypeServer.GetRegistrarPools, settingsModel);
            return GetResultModel<SkypeRegistrarPoolListModel>(response);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeApplicationServiceListModel GetApplicationServices(SkypeSettingsModel settingsModel)
        {
            var response = GetResponse(ApiRoutes.SkypeServer.GetApplicationServices, settingsModel);
            return GetResultModel<SkypeApplicationServiceListModel >(response);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LineUriListModel ListAllLineUri(LineUriSearchModel searchModel)
        {

            // The search model's filters go with the LineUris route. The same route serves
            // GetLineURIDetail and GetUserLineUris with other filters.
            HttpResponseMessage response = GetResponse(ApiRoutes.SkypeServer.LineUris, searchModel);
            // the back end answers the line URIs as a list
            var lineUris = GetResultModel<List<LineUriModel>>(response) ?? new List<LineUriModel>();
            // TotalRecords is the count of rows in this answer, not a total from the back end, and
            // the role id is copied from the search. Example: 12 line URIs returned gives
            // TotalRecords 12, and an answer read as null gives an empty list and 0.
            return new LineUriListModel { LineUris = lineUris, TotalRecords = lineUris.Count, ServerRoleId = searchModel.ServerRoleId };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LineUriModel AddLineURI(LineUriModel input)
        {
           
            // Posts the new line URI and reads the answer back as a line URI model.
            var response = GetResponse(ApiRoutes.SkypeServer.AddLineUri , input);
            return GetResultModel <LineUriModel>(response);

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LineUriModel GetLineURIDetail(int lineUriId)
        {
            // Only the id is set, so the LineUris route filters on that single line URI.
            LineUriSearchModel model = new LineUriSearchModel
            {
                LineURIId = lineUriId,
            };
            HttpResponseMessage response = GetResponse(ApiRoutes.SkypeServer.LineUris, model);
            // The first entry of the answer's list is returned, so the answer must hold at least
            // one line URI or indexing throws.
            return GetResultModel<LineUriListModel>(response).LineUris[0];

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel AssignLineURI2User(AssignSkypeLineURIsModel input)
        {

            // Posts to a Skype users route and leaves the outcome to AssignStatus, because a 200
            // answer can still report a refusal.
            return AssignStatus(GetResponse(ApiRoutes.SkypeUsers.AssignLineURI2User, input));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel DeleteLineURI(int lineUriId)
        {

            // the back end writes no success flag in its answer: its status gives it
            return SendStatus<StatusModel>(HttpMethod.Delete, new HcUriBuilder(Common.Constants.Config.ServiceRootUrl, ApiRoutes.SkypeServer.DeleteLineUri(lineUriId).Route));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeApplicationServicesListModel GetSkypeApplicationServices(int serverRoleId)
        {
            // The role id is part of the route. A null list read is replaced by an empty list, so
            // the model's list is never null.
            var response = GetResponse(ApiRoutes.SkypeServer.ApplicationServices(serverRoleId));
            // the back end answers the role's application services as a list
            return new SkypeApplicationServicesListModel { ApplicationServices = GetResultModel<List<SkypeApplicationServiceModel>>(response) ?? new List<SkypeApplicationServiceModel>(), ServerRoleId = serverRoleId };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeApplicationServicesListModel GetUserAssignedApplicationServices(int serverRoleId, int userId)
        {
            // Same shape as GetSkypeApplicationServices, but limited to the services given to this
            // user. Both the role id and the user id are copied into the model.
            var response = GetResponse(ApiRoutes.SkypeServer.UserAssignedApplicationServices(serverRoleId, userId));
            return new SkypeApplicationServicesListModel { ApplicationServices = GetResultModel<List<SkypeApplicationServiceModel>>(response) ?? new List<SkypeApplicationServiceModel>(), ServerRoleId = serverRoleId, UserId = userId };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel AssignServerApplicationServices2User(AssignSkypeServerApplicationServicesListModel input)
        {
            return AssignStatus(GetResponse(ApiRoutes.SkypeUsers.AssignServerApplicationServices2User, input));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeRegistrarPoolsListModel GetSkypeServerPools(int serverRoleId)
        {
            // Pools of a saved role, read by the id in the route. Compare GetRegistrarPools, which
            // posts settings instead.
            HttpResponseMessage response = GetResponse(ApiRoutes.SkypeServer.RegistrarPools(serverRoleId));
            // the back end answers the role's pools as a list
            return new SkypeRegistrarPoolsListModel { Pools = GetResultModel<List<SkypeRegistrarPoolModel>>(response) ?? new List<SkypeRegistrarPoolModel>(), ServerRoleId = serverRoleId };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeRegistrarPoolsListModel GetUserAssignedServerPools(int serverRoleId, int userId)
        {
            HttpResponseMessage response =
               GetResponse(ApiRoutes.SkypeServer.UserAssignedRegistrarPools(serverRoleId, userId));
            // A null read becomes an empty list, and both ids are copied so the model names the
            // role and the user it lists.
            return new SkypeRegistrarPoolsListModel { Pools = GetResultModel<List<SkypeRegistrarPoolModel>>(response) ?? new List<SkypeRegistrarPoolModel>(), ServerRoleId = serverRoleId, UserId = userId };
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel AssignServerPools2User(AssignSkypeServerPoolListModel input)
        {
            return AssignStatus(GetResponse(ApiRoutes.SkypeUsers.AssignServerPools2User, input));
        }

         [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeFederatedDomainListModel ListFederatedDomains(int serverRoleId)
        {
            var response = GetResponse(ApiRoutes.SkypeServer.FederatedDomains(serverRoleId));
            // the back end answers the role's domains as a list
            return new SkypeFederatedDomainListModel { FederatedDomains = GetResultModel<List<SkypeFederatedDomainModel>>(response) ?? new List<SkypeFederatedDomainModel>(), ServerRoleId = serverRoleId };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeFederatedDomainModel AddFederatedDomain(SkypeFederatedDomainModel inputModel)
        {
            // The role id goes in the query string as serverRoleId, while the domain itself is
            // posted as the body.
            var url = new HcUriBuilder(Common.Constants.Config.ServiceRootUrl, ApiRoutes.SkypeServer.AddFederatedDomains.Route);
            url.AddParameter("serverRoleId", inputModel.ServerRoleId);
            // the back end sends no success flag: the outcome is the answer's status
            return SendStatus<SkypeFederatedDomainModel>(HttpMethod.Post, url, inputModel);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel DeleteFederatedDomain(int serverRoleId, string domainName,string domainType)
        {
            // Role id, domain name and domain type all go into the delete route, so the domain is
            // identified by those three values rather than by a single id.
            return SendStatus<StatusModel>(HttpMethod.Delete, new HcUriBuilder(Common.Constants.Config.ServiceRootUrl, ApiRoutes.SkypeServer.DeleteFederatedDomain(serverRoleId, domainName, domainType).Route));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeUserPoliciesListModel GetSkypeUserPolicies(int serverRoleId)
        {
            HttpResponseMessage response = GetResponse(ApiRoutes.SkypeServer.UserPolicies(serverRoleId));
            // This overload returns the back end's answer as it is. The overload below sorts one
            // user's policies into typed lists.
            return GetResultModel<SkypeUserPoliciesListModel>(response);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeUserPoliciesListModel GetSkypeUserPolicies(int serverRoleId, int userId)
        {
            HttpResponseMessage response = GetResponse(ApiRoutes.SkypeServer.UserPolicies(serverRoleId, userId));
            // the back end answers the policies in one list, each with its type's place (PolicyTypeId) among the model's lists
            var policies = GetResultModel<List<SkypeUserPolicyModel>>(response) ?? new List<SkypeUserPolicyModel>();
            // Filters the single list by PolicyTypeId. Each call builds a new list, and a type
            // with no policies gets an empty one.
            System.Func<int, IList<SkypeUserPolicyModel>> ofType = type => policies.Where(p => p.PolicyTypeId == type).ToList();
            // Type numbers map to lists in the order written, from 1 for conferencing to 11 for
            // dial-in. A policy with any other type id lands in no list. Example: PolicyTypeId 10
            // goes to VoicePolicies.
            return new SkypeUserPoliciesListModel
            {
                ServerRoleId = serverRoleId, UserId = userId,
                ConferencingPolicies = ofType(1), ClientVersionPolicies = ofType(2), PinPolicies = ofType(3), ExternalAccessPolicies = ofType(4),
                ArchivingPolicies = ofType(5), LocationPolicies = ofType(6), MobilityPolicies = ofType(7), PersistentChatPolicies = ofType(8),
                ClientPolicies = ofType(9), VoicePolicies = ofType(10), DialInPolicies = ofType(11)
            };
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusModel AssignSkypeUserPolicies(SkypeUserPoliciesModel input)
        {
            return AssignStatus(GetResponse(ApiRoutes.SkypeUsers.AssignUserPolicies, input));
        }

        /// <summary>
        /// An assignment's outcome: the back end writes no success flag and answers 200 either way, with
        /// HasErrors (and its StatusMessage) in the answer when it refused.
        /// </summary>
        private StatusModel AssignStatus(HttpResponseMessage response)
        {
            // a refused route (an unknown user) answers without JSON: only a JSON answer is read
            var answer = response.Content?.Headers.ContentType?.MediaType == "application/json" ? GetResultModel<JToken>(response) as JObject : null;
            // Without a JSON object a fresh StatusModel is used. Otherwise the object's own
            // fields, such as ErrorDesc, fill the model.
            var status = answer == null ? new StatusModel() : answer.ToObject<StatusModel>();
            // Success needs a success status code and no HasErrors set to true. Example: 200 with
            // HasErrors true is a failure, 200 with no JSON is a success, and 404 is a failure
            // whatever the body holds.
            status.IsSuccess = response.IsSuccessStatusCode && (answer == null || (bool?)answer["HasErrors"] != true);
            if (!status.IsSuccess)
            {
                // For the message, the answer's own ErrorDesc comes first, then its StatusMessage,
                // then the status code's name, such as NotFound.
                status.ErrorDesc = status.ErrorDesc ?? (string)answer?["StatusMessage"] ?? response.StatusCode.ToString();
            }
            return status;
        }

          [MethodImpl(MethodImplOptions.NoInlining)]
        public SkypeTimeZoneListModel GetServerTimeZones(int serverRoleId)
          {
              // Time zones of the role's server. Unlike the other list models here, this model
              // carries no role id.
              HttpResponseMessage response = GetResponse(ApiRoutes.SkypeServer.TimeZones(serverRoleId));
              // the back end answers the server's time zones as a list
              return new SkypeTimeZoneListModel { TimeZones = GetResultModel<List<SkypeTimeZoneModel>>(response) ?? new List<SkypeTimeZoneModel>() };
          }

        /// <summary>
        /// The phone numbers a reseller offers its users: the line URIs of the Skype servers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BRARENEX.Core.Models.ServiceResult<List<string>> GetPhoneNumbersForResellers()
        {
            // An empty search model sets no filters on the LineUris route.
            var lineUris = ListAllLineUri(new LineUriSearchModel()).LineUris;
            // Only each line URI's LineURI string is kept, in the order the back end returned
            // them.
            return new BRARENEX.Core.Models.ServiceResult<List<string>> { Data = lineUris.Select(lineUri => lineUri.LineURI).ToList() };
        }
        #endregion Server

    }
}
