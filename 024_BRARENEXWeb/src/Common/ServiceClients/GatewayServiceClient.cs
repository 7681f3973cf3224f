/*
 * Calls the back end's gateway routes and, on top of them, shapes the answers for the gateway
 * pages. The lower methods each build one address, add their ids and send either through the
 * HttpRequestHelper chain or through the inherited SendStatus. The methods in the region compose
 * these calls: they filter and page lists in memory, map gateway and user records to setting or
 * variable rows, and turn null answers into empty lists. Two private helpers carry the shared
 * lookups: Gateways reads an owner's gateway list, and UserGateway reads one user's record for one
 * gateway. Nothing is cached, so every page call goes back to the back end, sometimes twice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using BRARENEX.Common.Configurations;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Method;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Gateway;
using BRARENEX.Web.Resources.Controllers;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Payment gateways and each user's gateway settings through the back end's gateway routes.
    /// </summary>
    public class GatewayServiceClient : ServiceClientBase
    {
        /// <summary>
        /// The search model is handed to Urlsetting as the request's body argument on a GET;
        /// Gateways uses this call with only OwnerId set.
        /// </summary>
        public GatewaysModel GetAllGateways(GatewaySearchModel gatewaySearch)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, GatewayController.GetAllGateways);
            return HttpRequestHelper<GatewaysModel, GatewaySearchModel>.Instance.Urlsetting(url, gatewaySearch)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// One gateway's settings by id; GetGateway calls this and falls back to a bare model when
        /// the answer is null.
        /// </summary>
        public GatewayModel GetGatewaySettings(int GatewayId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, GatewayController.GetGatewaySettings);
            url.AddParameter("gatewayId", GatewayId);
            return HttpRequestHelper<GatewayModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// The back end answers the new gateway's id (as Id).
        /// </summary>
        public GatewayModel AddGatewaySettings(GatewayModel gatewaysettings)
        {
            // SendStatus posts the whole model and reads the back end's answer back as a
            // GatewayModel.
            return SendStatus<GatewayModel>(System.Net.Http.HttpMethod.Post, new HcUriBuilder(WebConfig.ServiceRootUrl, GatewayController.AddGatewaySettings), gatewaysettings);
        }

        public StatusModel EditGatewaySettings(GatewayModel gatewaysettings)
        {
            // The gateway's GatewayId fills the route.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, GatewayController.EditGatewaySettings).AddParameter("gatewayId", gatewaysettings.GatewayId);
            // A PUT carrying the whole model; the answer is read as a status, not as the edited
            // gateway.
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, url, gatewaysettings);
        }

        /// <summary>
        /// Used both by the paged GetUserGateways overload and by UserGateway, which narrows the
        /// search to one gateway.
        /// </summary>
        public UserGatewaysModel GetUserGateways(UserGatewaySearchModel gatewaySearch)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, GatewayController.GetUserGateways);
            return HttpRequestHelper<UserGatewaysModel, UserGatewaySearchModel>.Instance.Urlsetting(url, gatewaySearch)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// The single-id form; the four-argument overload below calls it and maps the result to
        /// rows.
        /// </summary>
        public GatewayConfigVariablesModel GetGatewayConfigVariables(int gatewayId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, GatewayController.GetGatewayConfigVariables);
            url.AddParameter("gatewayId", gatewayId);
            return HttpRequestHelper<GatewayConfigVariablesModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// The user goes in the userId parameter and the variables in the body;
        /// SetUserGatewayConfigVariables sends one variable at a time through here.
        /// </summary>
        public StatusModel SetUserGatewayConfig(GatewayConfigVariablesModel gatewayconfig, int userId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, GatewayController.SetUserGatewayConfig);
            url.AddParameter("userId", userId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Post, url, gatewayconfig);
        }

        /// <summary>
        /// Both the gateway and the user are named by parameters; only the currency setting travels
        /// in the body.
        /// </summary>
        public StatusModel SetUserGatewayCurrencySetting(GatewayCurrencySettingModel gatewayconfig, int gatewayId, int userId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, GatewayController.SetUserGatewayCurrencySetting);
            url.AddParameter("gatewayId", gatewayId);
            url.AddParameter("userId", userId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Post, url, gatewayconfig);
        }

        /// <summary>
        /// The variables are posted for the gateway named by the gatewayId parameter, with no user
        /// involved.
        /// </summary>
        public StatusModel AddGatewayConfigVariables(GatewayConfigVariablesModel gatewayConfig, int gatewayId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, GatewayController.AddGatewayConfigVariables);
            url.AddParameter("gatewayId", gatewayId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Post, url, gatewayConfig);
        }

        /// <summary>
        /// SendStatus is called without a body, so the gatewayId parameter alone names the gateway;
        /// DeleteUserGateway forwards here.
        /// </summary>
        public StatusModel DeleteGateway(int gatewayId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, GatewayController.DeleteGateway);
            url.AddParameter("gatewayId", gatewayId);
            return SendStatus<StatusModel>(System.Net.Http.HttpMethod.Delete, url);
        }

        #region The gateway pages' lists and an owner's gateway variables

        /// <summary>
        /// A page of the gateways listed for the owner, narrowed to the name and status given (a null status: all);
        /// totalCount is the count of those found.
        /// </summary>
        public List<GatewayModel> ListGateways(int pageSize, int pageNumber, string sortingName, string sortingOrder, out int totalCount, int pgSettings, string userName, string firstName, string lastName, string gatewayName, int? statusId)
        {
            // Both filters are skipped when empty: an empty gatewayName or a null statusId keeps
            // every gateway. The name match is a case-blind substring, so "ab" keeps both "Tabs"
            // and "ABC"; a null GatewayName is read as empty and only passes when no name is
            // given.
            var all = Gateways(pgSettings).Where(g => (string.IsNullOrEmpty(gatewayName) || (g.GatewayName ?? string.Empty).IndexOf(gatewayName, StringComparison.OrdinalIgnoreCase) >= 0)
                                                   && (!statusId.HasValue || g.StatusId == statusId.Value)).ToList();
            // Counted after filtering but before paging, so the pager sees the full number of
            // matches.
            totalCount = all.Count;
            // With pageSize 10 and pageNumber 3 this skips 20 and takes 10; a pageNumber of 0 or
            // less reads as the first page, and a pageSize of 0 or less returns the whole filtered
            // list.
            return pageSize > 0 ? all.Skip(Math.Max(pageNumber - 1, 0) * pageSize).Take(pageSize).ToList() : all;
        }

        /// <summary>
        /// The gateways the owner has configured (integrated).
        /// </summary>
        public List<GatewayModel> ListIntegratedGateways(int pgSettings, out int totalCount)
        {
            // Kept only when IsConfigured is set; no paging here, so totalCount always equals the
            // list's length.
            var integrated = Gateways(pgSettings).Where(g => g.IsConfigured).ToList();
            totalCount = integrated.Count;
            return integrated;
        }

        /// <summary>
        /// The gateway's settings as listed for the owner.
        /// </summary>
        public GatewayModel GetGateway(int gatewayId, int pgSettings)
        {
            // A null answer becomes a model carrying only the asked GatewayId, so the caller never
            // gets null; either way UserId is overwritten with pgSettings.
            var gateway = GetGatewaySettings(gatewayId) ?? new GatewayModel { GatewayId = gatewayId };
            gateway.UserId = pgSettings;
            return gateway;
        }

        /// <summary>
        /// The user's values of the gateway's variables; null when the user has not configured the gateway.
        /// </summary>
        public List<GatewaySettingModel> GetGatewaySettings(int gatewayId, int userId)
        {
            // Null here means the back end returned nothing for this user and gateway.
            var userGateway = UserGateway(gatewayId, userId);
            // A null result means no user record at all, while a record with no variables gives an
            // empty list; the two cases stay apart.
            return userGateway == null ? null : (userGateway.UserVariables ?? new List<UserGatewayVariableModel>())
                .Select(v => new GatewaySettingModel { VariableName = v.VariableName, VariableDescription = v.VariableDescription, VariableValue = v.VariableValue }).ToList();
        }

        /// <summary>
        /// A page of the gateways the user has configured that take the card type (0: any), sorted as asked.
        /// </summary>
        public List<UserGatewayModel> GetUserGateways(int userId, int pageNumber, int pageSize, string sortingName, string sortingOrder, out int totalCount, int creditCardTypeId)
        {
            // Paging and sorting values go to the back end inside the search model, along with the
            // card type filter.
            var gateways = GetUserGateways(new UserGatewaySearchModel { UserId = userId, CreditCardTypeId = creditCardTypeId, CurrentPage = pageNumber, PageSize = pageSize, SortBy = sortingName, SortOrder = sortingOrder });
            // A null answer or a null list becomes an empty list, so totalCount is 0 rather than
            // an exception.
            var list = gateways == null || gateways.UserGateways == null ? new List<UserGatewayModel>() : gateways.UserGateways.ToList();
            totalCount = list.Count;
            return pageSize > 0 ? list.Skip(Math.Max(pageNumber - 1, 0) * pageSize).Take(pageSize).ToList() : list;
        }

        /// <summary>
        /// The gateway's variables (the one given, or all when none is), each with the value the owner takes.
        /// </summary>
        public List<GatewayConfigVariablesModel> GetGatewayConfigVariables(int gatewayId, int userId, int? gatewayConfigVariableId, int pgSettings)
        {
            // One back-end call through the single-id overload; only gatewayId and
            // gatewayConfigVariableId shape the result.
            var variables = GetGatewayConfigVariables(gatewayId);
            if (variables == null || variables.GatewayConfVariables == null)
            {
                // A missing answer or missing variable list gives an empty list, so callers such
                // as ListUserGatewayConfigVariables can use FirstOrDefault safely.
                return new List<GatewayConfigVariablesModel>();
            }
            // A null gatewayConfigVariableId keeps every variable; each row gets the argument's
            // gatewayId rather than anything from the answer.
            return variables.GatewayConfVariables.Where(v => !gatewayConfigVariableId.HasValue || v.GatewayConfigVariableId == gatewayConfigVariableId.Value)
                .Select(v => new GatewayConfigVariablesModel
                {
                    GatewayId = gatewayId,
                    GatewayConfigVariableId = v.GatewayConfigVariableId,
                    GatewayConfigVariableName = v.VariableName,
                    GatewayConfigVariableValue = v.VariableValue
                }).ToList();
        }

        /// <summary>
        /// The user's value of one of the gateway's variables (null when the user gave none), as one row.
        /// </summary>
        public List<GatewayConfigVariablesModel> ListUserGatewayConfigVariables(int gatewayId, int gatewayConfigVariableId, int userId, int pgSettings)
        {
            // Null when the gateway has no variable with that id.
            var variable = GetGatewayConfigVariables(gatewayId, userId, gatewayConfigVariableId, pgSettings).FirstOrDefault();
            var settings = GetGatewaySettings(gatewayId, userId);
            // Variables and the user's settings are matched by name with ==, so the match is
            // case-sensitive; value stays null when the variable, the user record or a matching
            // name is missing.
            var value = variable == null || settings == null ? null : settings.FirstOrDefault(s => s.VariableName == variable.GatewayConfigVariableName);
            // Always exactly one row, even when nothing was found, with the asked variable id and
            // a null value in that case.
            return new List<GatewayConfigVariablesModel>
            {
                new GatewayConfigVariablesModel { GatewayId = gatewayId, GatewayConfigVariableId = gatewayConfigVariableId, GatewayConfigVariableValue = value == null ? null : value.VariableValue }
            };
        }

        /// <summary>
        /// Sets the user's value of one of the gateway's variables; the rest of the user's gateway (its default, card
        /// types and currency) stays.
        /// </summary>
        public StatusModel SetUserGatewayConfigVariables(int userId, int gatewayId, int gatewayConfigVariableId, string value, int pgSettings)
        {
            // The user's current record is read first so that its IsDefault flag is sent back
            // unchanged; with no record the flag is false.
            var userGateway = UserGateway(gatewayId, userId);
            // Only the one variable is sent, in a list of one, through SetUserGatewayConfig with
            // the user in its parameter.
            return SetUserGatewayConfig(new GatewayConfigVariablesModel
            {
                GatewayId = gatewayId,
                IsDefault = userGateway != null && userGateway.IsDefault,
                GatewayConfVariables = new List<GatewayConfigVariableModel> { new GatewayConfigVariableModel { GatewayConfigVariableId = gatewayConfigVariableId, VariableValue = value } }
            }, userId);
        }

        /// <summary>
        /// Deletes the gateway from the user's list of gateways.
        /// </summary>
        public StatusModel DeleteUserGateway(int userId, int gatewayId, int pgSettings)
        {
            return DeleteGateway(gatewayId);
        }

        /// <summary>
        /// Every gateway returned gets its UserId set to ownerId; the models are changed in place
        /// before the list is handed back.
        /// </summary>
        private IEnumerable<GatewayModel> Gateways(int ownerId)
        {
            var gateways = GetAllGateways(new GatewaySearchModel { OwnerId = ownerId });
            // Null answers become an empty list, so ListGateways and ListIntegratedGateways can
            // filter without null checks.
            var list = gateways == null || gateways.Gateways == null ? new List<GatewayModel>() : gateways.Gateways.ToList();
            list.ForEach(g => g.UserId = ownerId);
            return list;
        }

        private UserGatewayModel UserGateway(int gatewayId, int userId)
        {
            var gateways = GetUserGateways(new UserGatewaySearchModel { GatewayId = gatewayId, UserId = userId });
            // Only the first match is used; null when the back end returned nothing or no list.
            return gateways == null || gateways.UserGateways == null ? null : gateways.UserGateways.FirstOrDefault();
        }

        #endregion
    }
}
