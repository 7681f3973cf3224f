using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Models.DataTables;
using BRARENEX.Web.Models.Organizations;
using BRARENEX.Web.Models.Servers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// The organizations page's calls (OrganizationsController): each answers the back end's
    /// answer as JSON text {"serviceResponse": …} (a list's count in "extraData"), or, made with
    /// the page's controller, sends a user whose token the back end refuses to the sign-in page.
    /// </summary>
    public partial class OrganizationServiceClient
    {
        #region Fields

        private const string SignInUrl = "/Auth/Login";

        private readonly Controller _controller;

        #endregion

        #region Constructors

        public OrganizationServiceClient()
        {
        }

        /// <summary>
        /// A client for the page of controller.
        /// </summary>
        public OrganizationServiceClient(Controller controller)
        {
            _controller = controller;
        }

        #endregion

        #region Organizations

        /// <summary>
        /// The back end's answer to a look at the caller's organizations: OK when it takes the
        /// signed-in user's token, Unauthorized when not.
        /// </summary>
        public HttpResponseMessage IsAuthorized()
        {
            return Get("organizations?CurrentPage=1&PageSize=1");
        }

        /// <summary>
        /// A page of the Exchange organizations of the search, with the count of all of them.
        /// </summary>
        public ServiceCallResponse GetAllOrganizations(OrganizationSearchModel orgSearch)
        {
            var query = string.Format("organizations/exchange?CurrentPage={0}&PageSize={1}&SystemName={2}&OwnerId={3}&ServerRoleId={4}&OrganizationId={5}&SortBy={6}&SortOrder={7}",
                orgSearch.CurrentPage, orgSearch.PageSize, HttpUtility.UrlEncode(orgSearch.SystemName ?? string.Empty), orgSearch.OwnerId, orgSearch.ServerRoleId, orgSearch.OrganizationId,
                HttpUtility.UrlEncode(orgSearch.SortBy ?? string.Empty), HttpUtility.UrlEncode(orgSearch.SortOrder ?? string.Empty));
            return Answered(Get(query), body => body["Organizations"], body => new { TotalRows = (int?)body["TotalRecords"] ?? 0 });
        }

        /// <summary>
        /// The signed-in user's organizations (the back end knows the user by the token); the
        /// organization given is the one the user works in, among them.
        /// </summary>
        public string GetUserOrganizations(int organizationId)
        {
            return Answered(Get("organizations?CurrentPage=1&PageSize=1000"), body => body["Organizations"]).Value;
        }

        /// <summary>
        /// The organizations of the user userId (named userName).
        /// </summary>
        public ServiceCallResponse GetUserOrganizations(int userId, string userName)
        {
            return UserOrganizations(userId, 0);
        }

        /// <summary>
        /// The first organization of the user named userName (none when the user has none).
        /// </summary>
        public string GetUserOrganization(string userName)
        {
            var organizations = JObject.Parse(GetSubscriptionUserOrganizationList(userName))["serviceResponse"] as JArray;
            return JsonConvert.SerializeObject(new { serviceResponse = organizations == null ? null : organizations.FirstOrDefault() });
        }

        /// <summary>
        /// The organizations of the user named userName.
        /// </summary>
        public string GetSubscriptionUserOrganizationList(string userName)
        {
            var userId = new UsersServiceClient().GetUserIdByName(userName, 0);
            return userId == 0 ? JsonConvert.SerializeObject(new { serviceResponse = new object[0] }) : UserOrganizations(userId, 0).Value;
        }

        /// <summary>
        /// The organizations of the user the search's "id" filter names, on the role its
        /// "netxSettingid" filter names.
        /// </summary>
        public string GetAllUsersOrganizations(OrganizationSearchModel organizationSearch)
        {
            var filters = organizationSearch.QFilters ?? new List<QFilter>();
            Func<string, int> filter = name =>
            {
                int value;
                var found = filters.FirstOrDefault(f => string.Equals(f.FieldName, name, StringComparison.OrdinalIgnoreCase) && f.FilterOption == "eq");
                return found != null && int.TryParse(found.FieldValue, out value) ? value : 0;
            };
            return UserOrganizations(filter("id"), filter("netxSettingid")).Value;
        }

        /// <summary>
        /// The organization kept on the server role serverRoleId (the first, when several are).
        /// </summary>
        public string GetOrganizationByServerRoleId(int serverRoleId)
        {
            return Answered(Get("organizations?CurrentPage=1&PageSize=1&ServerRoleId=" + serverRoleId), body => body["Organizations"]?.FirstOrDefault()).Value;
        }

        /// <summary>
        /// The servers of the organization's role.
        /// </summary>
        public ServiceCallResponse GetOrganizationServers(int organizationId)
        {
            return Answered(Get("organizations/" + organizationId), body => new JArray(JObject.FromObject(new ServerModel
            {
                ServerRoleId = (int?)body["ServerRoleId"] ?? 0,
                SystemName = (string)body["ServerName"],
                DisplayName = (string)body["ServerName"]
            })));
        }

        #endregion

        #region Active Directory users

        /// <summary>
        /// The Active Directory users of the organization (of its trust adTrustId, when one is
        /// given) that the panel does not hold yet; domainUser is the asking user, in its domain.
        /// </summary>
        public string GetADUsers(int organizationId, string domainUser, int adTrustId)
        {
            return Answered(Get("organizations/" + organizationId + "/existing-users?ActiveDirectoryTrustId=" + adTrustId), body => body).Value;
        }

        /// <summary>
        /// The organization's users of its directory that the panel does not hold yet.
        /// </summary>
        public string GetExsistingUsers(int organizationId)
        {
            return GetADUsers(organizationId, null, 0);
        }

        #endregion

        #region Import connectors

        /// <summary>
        /// The servers holding the role roleId of the catalogue.
        /// </summary>
        public string GetExchangeServers(int roleId)
        {
            var servers = new ServersServiceClient();
            var found = (servers.GetAllServers(new ServersSearchModel { ConfiguredOnly = false, CurrentPage = 1, PageSize = 1000 })?.Servers ?? new List<ServerModel>())
                .SelectMany(server => servers.GetServerRoleTypes(server.ServerId).Where(role => role.RoleId == roleId)
                    .Select(role => new ServerModel { ServerId = server.ServerId, ServerRoleId = role.ServerRoleId, SystemName = server.SystemName, DisplayName = server.DisplayName ?? server.SystemName }))
                .ToList();
            return JsonConvert.SerializeObject(new { serviceResponse = found });
        }

        /// <summary>
        /// The Exchange roles whose clients are set up by hand (no Autodiscover record).
        /// </summary>
        public string GetManualConfugurationConnectors()
        {
            return JsonConvert.SerializeObject(new { serviceResponse = Connectors(false) });
        }

        /// <summary>
        /// The Exchange roles whose clients are set up automatically (their Autodiscover record
        /// published).
        /// </summary>
        public string GetAutoconfigurationConnectors()
        {
            return JsonConvert.SerializeObject(new { serviceResponse = Connectors(true) });
        }

        /// <summary>
        /// The first Exchange role set up automatically (none when there is none).
        /// </summary>
        public string GetAutoOrg()
        {
            return JsonConvert.SerializeObject(new { serviceResponse = Connectors(true).FirstOrDefault() });
        }

        /// <summary>
        /// The Exchange servers of the connector's (role's) organization.
        /// </summary>
        public string GetActiveDirectoryExchangeServers(int connectorId)
        {
            return Answered(Get("exchange-server/" + connectorId + "/servers"), body => body["ExchangeServers"]).Value;
        }

        /// <summary>
        /// The mailbox servers of the connector's (role's) organization.
        /// </summary>
        public string GetActiveDirectoryMailBoxServerss(int connectorId)
        {
            return Answered(Get("exchange-server/" + connectorId + "/mbx-servers"), body => body["ExchangeServers"]).Value;
        }

        /// <summary>
        /// The Active Directory organizations kept on the connector's role.
        /// </summary>
        public string GetActiveDirectoryOrganizations(int connectorId)
        {
            return Answered(Get("organizations/active-directory?CurrentPage=1&PageSize=1000&ServerRoleId=" + connectorId), body => body["Organizations"]).Value;
        }

        #endregion

        #region Helpers

        /// <summary>
        /// The organizations of the owner ownerId (on the role serverRoleId, when one is given),
        /// each with its owner and role as a user's organization.
        /// </summary>
        private ServiceCallResponse UserOrganizations(int ownerId, int serverRoleId)
        {
            var query = "organizations?CurrentPage=1&PageSize=1000&OwnerId=" + ownerId + (serverRoleId > 0 ? "&ServerRoleId=" + serverRoleId : string.Empty);
            return Answered(Get(query), body => new JArray((body["Organizations"] ?? new JArray()).Select(organization => JObject.FromObject(new UserOrganizationModel
            {
                OrganizationId = (int?)organization["OrganizationId"] ?? 0,
                SystemName = (string)organization["SystemName"],
                RoleName = (string)organization["RoleName"],
                ServerName = (string)organization["ServerName"],
                SubscriptionUserIdentityId = ownerId,
                SubscriptionSettingId = ((int?)organization["ServerRoleId"] ?? 0).ToString()
            }))));
        }

        /// <summary>
        /// The Exchange server roles with their settings, those whose Autodiscover record is published
        /// (automatic) or the others (manual).
        /// </summary>
        private List<ManualConnectorProfileModel> Connectors(bool automatic)
        {
            var servers = new ServersServiceClient();
            var connectors = new List<ManualConnectorProfileModel>();
            foreach (var server in servers.GetAllServers(new ServersSearchModel { ConfiguredOnly = false, CurrentPage = 1, PageSize = 1000 })?.Servers ?? new List<ServerModel>())
            {
                foreach (var role in servers.GetServerRoleTypes(server.ServerId).Where(r => r.RoleId == (int)ServerOrganizationActivityType.Exchange))
                {
                    // the role's detail holds its settings (exchangerole answers the settings alone); a role without
                    // settings has no Exchange to import from (the back end refuses its servers)
                    var settings = servers.GetServerRoleDetail(server.ServerId, role.RoleId)?.ExchangeRoleSettings;
                    if (settings != null && settings.SrvRecordEnabled == automatic)
                    {
                        connectors.Add(automatic ? new AutoConnectorProfileModel { Id = role.ServerRoleId, Name = server.SystemName } : new ManualConnectorProfileModel { Id = role.ServerRoleId, Name = server.SystemName });
                    }
                }
            }
            return connectors;
        }

        /// <summary>
        /// The answer as {"serviceResponse": …} (with "extraData" when asked), what serviceResponse
        /// takes of its body, or when the back end refused the call what refused makes of its
        /// reason (none unless asked); a user whose token the back end refuses is sent to the
        /// sign-in page.
        /// </summary>
        private ServiceCallResponse Answered(HttpResponseMessage response, Func<JToken, object> serviceResponse, Func<JToken, object> extraData = null, Func<string, object> refused = null)
        {
            if (response.StatusCode == HttpStatusCode.Unauthorized || response.StatusCode == HttpStatusCode.Forbidden)
            {
                return new ServiceCallResponse { IsUserRedirected = true, RedirectUrl = _controller?.Url?.Content("~" + SignInUrl) ?? SignInUrl };
            }
            var text = response.Content == null ? null : response.Content.ReadAsStringAsync().Result;
            var body = string.IsNullOrWhiteSpace(text) ? JValue.CreateNull() : JToken.Parse(text);
            if (!response.IsSuccessStatusCode)
            {
                return new ServiceCallResponse { Value = JsonConvert.SerializeObject(new { serviceResponse = refused == null ? null : refused(Reason(body)) }) };
            }
            return new ServiceCallResponse
            {
                Value = extraData == null
                    ? JsonConvert.SerializeObject(new { serviceResponse = serviceResponse(body) })
                    : JsonConvert.SerializeObject(new { serviceResponse = serviceResponse(body), extraData = extraData(body) })
            };
        }

        /// <summary>
        /// Why the back end refused: its message, or the input's errors it names.
        /// </summary>
        private static string Reason(JToken body)
        {
            if (body.Type == JTokenType.String)
            {
                return (string)body;
            }
            if (body.Type != JTokenType.Object)
            {
                return string.Empty;
            }
            var errors = body["Errors"] as JArray;
            return errors != null ? string.Join(" ", errors.Select(e => (string)e)) : (string)body["Message"] ?? (string)body["ErrorDesc"] ?? (string)body["ErrorCode"] ?? string.Empty;
        }

        #endregion
    }
}
