/*
 * Handles the organization pages: the organization list, user-to-organization lists, Active
 * Directory and Exchange user browsing, resource stats and organization import and sync. Every
 * action works through one OrganizationServiceClient and parses the JSON it returns, mostly
 * through the `serviceResponse` property. Index first checks version and authorization. It then
 * works out the subscription organization, setting and identity ids, either from a user name or
 * from session, and writes them back to session for later requests. ImportOrganization's GET
 * builds the connector choices. Its POST either creates or imports the organization and leaves
 * status text in session for the Index page it redirects to.
 */
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.ActiveDirectory;
using BRARENEX.Web.Models.DataTables;
using BRARENEX.Web.Models.Mailboxes;
using BRARENEX.Web.Models.Organizations;
using BRARENEX.Web.Models.Reports;
using BRARENEX.Web.Models.ExchangeServer;
using BRARENEX.Web.Models.Servers;
using BRARENEX.Web.Models.Shared;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Common;
using Newtonsoft.Json.Linq;
using BRARENEX.Web.Common.Extentions;
using BRARENEX.Web.Models.BackgroundTask;
using BRARENEX.Common.Helpers;
using System.Net.Http;
using System.Net;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// A read-only session lets concurrent requests from one session run without waiting on the
    /// exclusive session lock.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class OrganizationsController : BaseController
    {
        /// <summary>
        /// Created once per controller instance, with the controller passed in. Every action below
        /// makes its service calls through this client.
        /// </summary>
        private readonly OrganizationServiceClient _organizationServiceClient;

        public OrganizationsController()
        {
            _organizationServiceClient = new OrganizationServiceClient(this);
        }

        /// <summary>
        /// Has three outcomes, chosen by the authorization status: OK renders the view with ViewBag
        /// data only and no model, Unauthorized redirects to Auth, and any other status throws.
        /// </summary>
        [LayoutInjecter(Layouts.List)]
        public ActionResult Index(string userName="")
        {
            string userOrganization = string.Empty;
            // VersionCompare comes from the base controller; a false result sends the user to the
            // error page before any service call is made.
            if (!VersionCompare())
            {
                return RedirectToAction("Index", "Error");
            }
            // Only the status code of this response is read; its body is ignored.
            HttpResponseMessage authorize = _organizationServiceClient.IsAuthorized();
            if (authorize.StatusCode == HttpStatusCode.OK)
            {
                // These three locals start empty. The user-name branch below never assigns them:
                // it either redirects or falls through with them unchanged.
                var organizationId = 0;
                var subscriptionUseridentityId = 0;
                var subscriptionSettingId = "";
                if (!string.IsNullOrEmpty(userName))
                {
                    // A response with no `serviceResponse` value sets ViewBag.SearchUser, so the
                    // view can tell that the searched user was not resolved. JObject.Parse throws
                    // if the returned text is not a JSON object.
                    userOrganization = _organizationServiceClient.GetUserOrganization(userName);
                    dynamic response = JObject.Parse(userOrganization);
                    if (response.serviceResponse == null)
                    {
                        ViewBag.SearchUser = true;
                    }
                    // The count of subscription organizations decides the route. Zero goes to the
                    // Commands page with empty command and param. Exactly one is stored in
                    // session, followed by a redirect. Two or more fall through and the page runs
                    // on whatever ids session already holds.
                    var responseJson = _organizationServiceClient.GetSubscriptionUserOrganizationList(userName);
                    dynamic usersOrganizations = JObject.Parse(responseJson);
                    if (usersOrganizations.serviceResponse.Count == 0)
                    {
                        return RedirectToAction("Index", "Commands", new { command = "", param = "" });
                    }
                    else if (usersOrganizations.serviceResponse.Count == 1)
                    {
                        // The redirect leaves out userName, so the next request skips this lookup
                        // and reads the three ids just stored. They are stored as int, string and
                        // int, which the unboxing casts further down depend on.
                        Session["_loginMessage"] = ReadOperationStatus.Welcome;
                        Session["_subscriptionOrganizationID"] = usersOrganizations.serviceResponse[0].organizationID.ToObject<int>();
                        Session["_subscriptionSettingID"] = usersOrganizations.serviceResponse[0].subscriptionSettingID.ToObject<string>();
                        Session["_subscriptionUseridentityId"] = usersOrganizations.serviceResponse[0].subscriptionUserIdentityID.ToObject<int>();
                        return RedirectToAction("Index", "Organizations");
                    }
                }
                // When this test is reached the locals still hold their initial values, so session
                // is always read here. A key that was never set leaves the local at 0 or "".
                if (subscriptionUseridentityId == 0 || subscriptionSettingId == "" || subscriptionSettingId == null)
                {
                    if (Session["_subscriptionOrganizationID"] != null)
                    {
                        // The (int) cast unboxes and throws InvalidCastException unless an int was
                        // stored; any code that writes these session keys must keep the int and
                        // string types.
                        organizationId = (int)Session["_subscriptionOrganizationID"];
                    }
                    if (Session["_subscriptionUseridentityId"] != null)
                    {
                        subscriptionUseridentityId = (int)Session["_subscriptionUseridentityId"];
                    }
                    if (Session["_subscriptionSettingID"] != null)
                    {
                        subscriptionSettingId = (string)Session["_subscriptionSettingID"];
                    }
                }
                // The view gets the sortable columns and directions as JSON arrays, for example
                // ["name","modifiedDate"] and ["Ascending","Descending"].
                ViewBag.SortCriteria = JsonConvert.SerializeObject(new[] { "name", "modifiedDate" });
                ViewBag.SortDirection = JsonConvert.SerializeObject(new[] { SortOrder.Ascending.ToString(), SortOrder.Descending.ToString() });

                // The first page of 10 rows is scoped to the session organization, which is 0 when
                // session holds none.
                var organizationSearch = new OrganizationSearchModel();

                organizationSearch.CurrentPage = 1;
                organizationSearch.PageSize = 10;
                organizationSearch.OrganizationId = organizationId;
                organizationSearch.QFilters = new List<QFilter>();
                // The user's organizations are checked only when both the identity id and the
                // setting id are known. They are filtered by identity id equal to the session
                // identity and by netxSettingid equal to the session setting.
                if (subscriptionUseridentityId > 0 && subscriptionSettingId != null && subscriptionSettingId != "")
                {
                    var filter = new QFilter();
                    filter.FieldName = "id";
                    filter.FilterOption = "eq";
                    filter.FieldValue = subscriptionUseridentityId.ToStringValue();
                    organizationSearch.QFilters.Add(filter);
                    filter = new QFilter();
                    filter.FieldName = "netxSettingid";
                    filter.FilterOption = "eq";
                    filter.FieldValue = subscriptionSettingId;
                    organizationSearch.QFilters.Add(filter);
                    var responseJson = _organizationServiceClient.GetAllUsersOrganizations(organizationSearch);
                    dynamic usersOrganizations = JObject.Parse(responseJson);
                    // An identity that no longer matches any organization is sent to the Commands
                    // page, just as the user-name lookup does with an empty list.
                    if (usersOrganizations.serviceResponse.Count == 0)
                    {
                        return RedirectToAction("Index", "Commands", new { command = "", param = "" });
                    }
                    else if (Request.Params["page"] == null)
                    {
                        // This runs only when the request has no `page` parameter. On such a
                        // request session is overwritten with the first match. This response names
                        // the setting field settingID, whereas the subscription list above uses
                        // subscriptionSettingID.
                        Session["_subscriptionOrganizationID"] = usersOrganizations.serviceResponse[0].organizationID.ToObject<int>();
                        Session["_subscriptionSettingID"] = usersOrganizations.serviceResponse[0].settingID.ToObject<string>();
                        Session["_subscriptionUseridentityId"] = usersOrganizations.serviceResponse[0].subscriptionUserIdentityID.ToObject<int>();                       
                    }
                }
                return View();
            }
            else if(authorize.StatusCode == HttpStatusCode.Unauthorized)
            {
                return RedirectToAction("Index", "Auth");
            }
            else
            {
                // A status such as 500 ends in an exception here, not in a view or a redirect.
                throw new Exception("Unable to connect to web service");
            }
        }

        /// <summary>
        /// The grid partial for one page of organizations. The total row count and the rows come
        /// from the same response text, which is parsed twice.
        /// </summary>
        public PartialViewResult ListOrganizations(OrganizationSearchModel orgSearch)
        {
            IList<OrganizationModel> model = null;
            int totalRows = 0;

            var response = _organizationServiceClient.GetAllOrganizations(orgSearch);
            // When the client reports a redirect, an empty partial is returned in place of the
            // grid.
            if (response.IsUserRedirected)
            {
                return new PartialViewResult();
            }
            var result = response.Value;
            if (result != null)
            {
                dynamic data = JObject.Parse(result);
                // extraData.TotalRows is read as text and parsed; a value of 35 gives totalRows
                // 35, which the binder gets together with the requested page and page size.
                totalRows = int.Parse(data.extraData.TotalRows.ToString());
            }

            IList<OrganizationModel> ResponseData = null;
            var serviceResponse = response.Value;
            if (serviceResponse != null)
            {
                dynamic data = JObject.Parse(serviceResponse);

                // The rows under serviceResponse are converted back to JSON text and deserialized
                // into the typed model list.
                ResponseData = JsonConvert.DeserializeObject<List<OrganizationModel>>(data.serviceResponse.ToString());

                model = ResponseData;


            }

            // Paging values are echoed from the incoming search, so the grid reports the page the
            // client asked for, alongside the service's total.
            var gridModel = new DataTableBinder<OrganizationModel>
            {
                Data = model.ToList(),
                CurrentPage = orgSearch.CurrentPage,
                PageSize = orgSearch.PageSize,
                TotalRows = totalRows
            };

            return PartialView("ListDataTable", gridModel.PrepareView());
        }

        /// <summary>
        /// Builds the organization dropdown options for the current user's organization and returns
        /// them as JSON that GET requests may fetch.
        /// </summary>
        public JsonResult GetUserOrganizations()
        {

            var OrganizationId = CurrentUser.OrganizationId;

            var responceJson = _organizationServiceClient.GetUserOrganizations(OrganizationId);
            var responceObject = JsonConvert.DeserializeObject<ServiceResponse<List<OrganizationModel>>>(responceJson);

            // Only the option whose id equals the current user's organization is marked selected.
            // With current organization 7 and a list of 5 and 7, only 7 is selected.
            var organizations = responceObject.GenericResult.Select(role => new AyncComboboxDataOptionModel
            {
                Value = role.OrganizationId.ToString(),
                DisplayName = role.SystemName,
                IsSelected = (role.OrganizationId == OrganizationId) ? true : false
            }).ToList();

            return Json(organizations, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Works like GetUserOrganizations, with a filter added to the same service result.
        /// </summary>
        public JsonResult GetUserNonAdOrganizations()
        {

            var OrganizationId = CurrentUser.OrganizationId;

            var responceJson = _organizationServiceClient.GetUserOrganizations(OrganizationId);
            var responceObject = JsonConvert.DeserializeObject<ServiceResponse<List<OrganizationModel>>>(responceJson);

            // Organizations whose AddressBookPolicy is null are left out before mapping to
            // options.
            var organizations = responceObject.GenericResult
                                              .Where(w => w.AddressBookPolicy != null)
                                              .Select(org => new AyncComboboxDataOptionModel
                                              {
                                                  Value = org.OrganizationId.ToString(),
                                                  DisplayName = org.SystemName,
                                                  IsSelected = (org.OrganizationId == OrganizationId) ? true : false
                                              }).ToList();

            return Json(organizations, JsonRequestBehavior.AllowGet);
        }

        [LayoutInjecter(Layouts.Browse)]

        public ActionResult GetADUsers(int serverRoleId, int organizationId, string mailDomain, int adTrustId = 0)
        {
            // The account is sent qualified by the mail domain: domain "corp" and user "admin"
            // become "corp\admin".
            var response = _organizationServiceClient.GetADUsers(organizationId, mailDomain + "\\" + CurrentUser.UserName, adTrustId);

            // Deserializing without a type and calling ToString turns the JSON back into text, so
            // the view's model is a JSON string.
            var responseValue = JsonConvert.DeserializeObject(response);

            var model = responseValue.ToString();

            var orgResponse = _organizationServiceClient.GetOrganizationByServerRoleId(serverRoleId);
            var orgResponseValue = JsonConvert.DeserializeObject(orgResponse);

            if (typeof(JsonSerializationException) == orgResponseValue.GetType())
            {
                var orgResponseModel = new ServiceResponse<OrganizationModel>(orgResponseValue.ToString());
                ViewBag.OrgName = orgResponseModel.GenericResult;
            }
            else
            {
                // Every occurrence of "serviceResponse" in the raw text is renamed to
                // "ServiceResponseData" before ServiceResponse parses it, and the parsed
                // organization goes to ViewBag.OrgName.
                var orgResponseModel = new ServiceResponse<OrganizationModel>(orgResponseValue.ToString().Replace("serviceResponse", "ServiceResponseData"));
                ViewBag.OrgName = orgResponseModel.GenericResult;
            }

            ViewBag.ADDomain = mailDomain;
            ViewBag.ADTrustId = adTrustId;
            // The cast to object picks the PartialView(object model) overload; passed as a string,
            // the JSON would be taken as a view name.
            return PartialView((object)model);
        }

        [LayoutInjecter(Layouts.Browse)]
        public ActionResult GetExistingUsers(int organizationId)
        {
            var response = _organizationServiceClient.GetExsistingUsers(organizationId);

            var responseValue = JsonConvert.DeserializeObject(response);

            var model = responseValue.ToString();

            // The same cast to object is needed here, so the JSON text is passed as the model and
            // not taken as a view name.
            return PartialView((object)model);
        }

        /// <summary>
        /// Makes no service call; it returns the first-page search model (page 1, 10 rows, no
        /// filters) for the AD user list partial.
        /// </summary>
        [LayoutInjecter(Layouts.List)]
        public ActionResult ListADUsers(int serverRoleId, int organizationId, int adTrustId = 0)
        {
            var userSearch = new OrganizationAdUsersSearchModel();

            userSearch.CurrentPage = 1;
            userSearch.PageSize = 10;
            userSearch.ServerRoleId = serverRoleId;
            userSearch.OrganizationId = organizationId;
            userSearch.ActiveDirectoryTrustId = adTrustId;
            userSearch.QFilters = new List<QFilter>();

            return PartialView(userSearch);
        }

        /// <summary>
        /// Prepares the stats view: server and organization dropdowns, sortable column names and
        /// the current organization id.
        /// </summary>
        public ActionResult GetStats(string serverRole = "")
        {

            var commonResponse = new ServiceResponse<OrganizationModel>();


            var serverResponse = new ServiceResponse<List<ServerModel>>();
            var response = _organizationServiceClient.GetOrganizationServers(CurrentUser.OrganizationId);
            if (response.IsUserRedirected)
            {
                // Response.Redirect with one argument ends the response, so the rest of the action
                // does not run after a redirect.
                Response.Redirect(response.RedirectUrl);
            }
            var result = response.Value;
            if (result != null)
            {
                serverResponse = JsonConvert.DeserializeObject<ServiceResponse<List<ServerModel>>>(result);
                commonResponse.GenericResult.Servers = serverResponse.GenericResult;
            }

            // Underscores become spaces and the text is lowercased before title-casing:
            // "MAILBOX_SERVER" becomes "mailbox server" at that point.
            ViewBag.SelectedServerRole = StringHelper.TitleCase(serverRole.Replace("_", " ").ToLower());

            var orgdata = new OrganizationModel();
            orgdata.Servers = serverResponse.GenericResult;





            // A selected organization in session takes precedence over the servers just fetched.
            // The organization dropdown then holds only that one organization.
            if (Session["_selectedOrgModel"] != null)
            {
                var selectedOrg = (OrganizationModel)Session["_selectedOrgModel"];
                // The server dropdown is built only for more than one server; with one server
                // ViewBag.Server stays unset.
                if (((OrganizationModel)Session["_selectedOrgModel"]).Servers.Count > 1)
                {
                    ViewBag.Server = new SelectList(selectedOrg.Servers.Select(role => new AyncComboboxDataOptionModel
                    {
                        Value = role.ServerId.ToString(),
                        DisplayName = role.SystemName
                    }), "Value", "DisplayName");
                }
                ViewBag.Org = new SelectList(new List<OrganizationModel>() { selectedOrg }.Select(role => new AyncComboboxDataOptionModel
                {
                    Value = role.OrganizationId.ToString(),
                    DisplayName = role.SystemName
                }), "Value", "DisplayName");
            }
            else
            {
                // With no selected organization in session, the fetched servers feed the server
                // dropdown under the same more-than-one rule.
                if (orgdata.Servers.Count > 1)
                {
                    ViewBag.Server = new SelectList(orgdata.Servers.Select(role => new AyncComboboxDataOptionModel
                    {
                        Value = role.ServerId.ToString(),
                        DisplayName = role.SystemName
                    }), "Value", "DisplayName");
                }
            }

            // Column keys the stats grid may sort by, serialized as a JSON array for the view.
            string sortCriteria = JsonConvert.SerializeObject(new[] { "riskType", "organizationName", "serverModel.name", "serverRole", "resource", "current", "usage", "projectionDate", "tenMthTrend", "sixMthTrend", "threeMthTrend", "thirtyDaysAvg", "sevenDaysAvg", "threeDaysAvg", "lastScannedOn" });
            string sortDirection = JsonConvert.SerializeObject(new[] { SortOrder.Ascending.ToString(), SortOrder.Descending.ToString() });
            ViewBag.SortCriteria = sortCriteria;
            ViewBag.SortDirection = sortDirection;
            ViewBag.OrgId = CurrentUser.OrganizationId;

            return View();

        }

        /// <summary>
        /// Reduces one resource group to totals. Current and Usage are each summed as doubles and
        /// converted to int. Any null value in a column makes that column's total 0 rather than a
        /// partial sum. An empty group returns zeros and an empty unit.
        /// </summary>
        private ResourceStatsModel ResourceStatsModel(IGrouping<string, QuotaResourceModel> c)
        {
            var current = 0;
            var usage = 0;
            string kbMb = string.Empty;


            // The filtered path runs only when the group's first entry has a unit in CurrentKbMb.
            // Otherwise every entry is summed.
            if (c.Any())
            {
                if (!string.IsNullOrEmpty(c.FirstOrDefault().CurrentKbMb))
                {
                    IEnumerable<QuotaResourceModel> items = c;

                    // Disk size groups drop protocol entries before both totals are computed. The
                    // group key is lowercased before comparison.
                    if (c.Key.ToLower().Equals(ResourceNames.DISKSIZE))
                    {
                        items = items.Where(r => r.IsProtocol == false);
                    }

                    var current_ = items.Select(v => v.Current);
                    // Convert.ToInt32 rounds half to even: values 1.5 and 1.0 sum to 2.5 and give
                    // 2. Values 5 and null give 0.
                    double? j = current_.Any(x => x == null) ? default(int) : current_.Sum();
                    current = Convert.ToInt32(j);

                    kbMb = c.FirstOrDefault().CurrentKbMb;

                    // Paging space groups drop protocol entries only after Current has been
                    // summed, so only Usage excludes them.
                    if (c.Key.ToLower().Equals(ResourceNames.PAGINGSPACE))
                    {
                        items = items.Where(r => r.IsProtocol == false);
                    }

                    var usage_ = items.Select(u => u.Usage);
                    double? k = usage_.Any(x => x == null) ? default(int) : usage_.Sum();
                    usage = Convert.ToInt32(k);


                }
                else
                {
                    var Current = c.Select(v => v.Current);
                    double? j = Current.Any(x => x == null) ? default(int) : Current.Sum();
                    current = Convert.ToInt32(j);

                    // The unit is taken from the first entry, whether or not it was filtered out
                    // above.
                    kbMb = c.FirstOrDefault().CurrentKbMb;

                    var Usage = c.Select(u => u.Usage);
                    double? k = Usage.Any(x => x == null) ? default(int) : Usage.Sum();
                    usage = Convert.ToInt32(k);

                }
            }


            // The three percent counters are always 0 in the result.
            return new ResourceStatsModel()
            {
                ResourceName = c.Key,
                Current = current,
                Usage = usage,
                Resources50Percents = 0,
                Resources80Percents = 0,
                Resources90Percents = 0,
                CurrentKbMb = kbMb,
            };

        }

        public ActionResult DeleteOrganization(int organizationId)
        {
            // Default JsonRequestBehavior rejects GET, so only a non-GET request receives this
            // result.
            return Json(_organizationServiceClient.DeleteOrganization(organizationId));
        }

        [LayoutInjecter(Layouts.Browse)]
        public ActionResult GetOrganizationExchangeUsers(int organizationId)
        {
            var model = _organizationServiceClient.GetOrganizationExchangeUsers(organizationId);

            return PartialView(model);
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult ListExchangeUsers(int organizationId)
        {
            // The explicit view name is needed because the model is a mailbox search scoped to the
            // organization, and its own view is not implied by it.
            var mailboxSearch = new MailboxSearchModel()
            {
                OrganizationId = organizationId
            };
            return View("ListExchangeUsers", mailboxSearch);
        }

        /// <summary>
        /// Lists a user's organizations in an unpaged grid; the binder gets only the rows.
        /// </summary>
        public PartialViewResult ListUserOrganizations(int userId, string userName)
        {
            IList<UserOrganizationModel> model = null;
            var response = _organizationServiceClient.GetUserOrganizations(userId, userName);
            if (response.IsUserRedirected)
            {
                // As in GetStats, a redirect ends the response here.
                Response.Redirect(response.RedirectUrl);
            }
            var result = response.Value;
            if (result != null)
            {
                dynamic data = JObject.Parse(result);
                model = JsonConvert.DeserializeObject<List<UserOrganizationModel>>(data.serviceResponse.ToString());
            }

            var gridModel = new DataTableBinder<UserOrganizationModel>
            {
                Data = model.ToList(),
            };

            return PartialView("ListUsersOrgDataTable", gridModel.PrepareView());
        }

        public JsonResult GetExchangeServersJson()
        {
            // The returned servers are mapped with DisplayName as the option text, where other
            // lists here use SystemName.
            string responceJson = _organizationServiceClient.GetExchangeServers(5);
            var responceObject = JsonConvert.DeserializeObject<ServiceResponse<List<ServerModel>>>(responceJson);
            var responceDataObj = responceObject.GenericResult.Select(role => new AyncComboboxDataOptionModel
            {
                Value = role.ServerId.ToString(),
                DisplayName = role.DisplayName
            }).ToList();

            return Json(responceDataObj, JsonRequestBehavior.AllowGet);
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult ImportOrganization()
        {
            // The enum-based dropdowns use each member's name as the value and its description as
            // the display text.
            var types = ((ExchangeServerTypes[])Enum.GetValues(typeof(ExchangeServerTypes))).Select(c => new AyncComboboxDataOptionModel()
            {
                Value = c.ToString(),
                DisplayName = c.GetDescription()
            });


            // ToList turns the SelectList into a list of SelectListItem for the view.
            ViewBag.Types = (new SelectList(types, "Value", "DisplayName")).ToList();


            var types2 = ((TenantTypes[])Enum.GetValues(typeof(TenantTypes))).Select(c => new AyncComboboxDataOptionModel()
            {
                Value = c.ToString(),
                DisplayName = c.GetDescription()
            });


            ViewBag.TenantTypes = (new SelectList(types2, "Value", "DisplayName")).ToList();

            var mod = new ImportOrganizationModel();
            var exchangeConnectors = new List<Tuple<ManualConnectorProfileModel,
                                                    List<ExchangeServerModel>,
                                                    List<ActiveDirectoryOrganizationModel>,
                                                    List<ExchangeServerModel>>>();
            var autoexchangeConnectors = new List<Tuple<AutoConnectorProfileModel,
                                                    List<ExchangeServerModel>,
                                                    List<ActiveDirectoryOrganizationModel>,
                                                    List<ExchangeServerModel>>>();


            // For each manual connector, three more calls fetch its Exchange servers, AD
            // organizations and mailbox servers. Each connector's data is packed into one tuple,
            // so 2 connectors cost 7 calls in all.
            var connectionsJson = _organizationServiceClient.GetManualConfugurationConnectors();
            var responce = JsonConvert.DeserializeObject<ServiceResponse<List<ManualConnectorProfileModel>>>(connectionsJson);
            if (responce.GenericResult != null && responce.GenericResult.Any())
            {
                foreach (var connector in responce.GenericResult)
                {
                    var exServerJson = _organizationServiceClient.GetActiveDirectoryExchangeServers(connector.Id);
                    var exServer = JsonConvert.DeserializeObject<ServiceResponse<List<ExchangeServerModel>>>(exServerJson);

                    var adOrgsJson = _organizationServiceClient.GetActiveDirectoryOrganizations(connector.Id);
                    var adOrg = JsonConvert.DeserializeObject<ServiceResponse<List<ActiveDirectoryOrganizationModel>>>(adOrgsJson);

                    var mailBoxServerJson = _organizationServiceClient.GetActiveDirectoryMailBoxServerss(connector.Id);
                    var mailBoxServer = JsonConvert.DeserializeObject<ServiceResponse<List<ExchangeServerModel>>>(mailBoxServerJson);


                    var serConTuple = new Tuple<ManualConnectorProfileModel,
                                                List<ExchangeServerModel>,
                                                List<ActiveDirectoryOrganizationModel>,
                                                List<ExchangeServerModel>>
                                                (connector, exServer.GenericResult, adOrg.GenericResult, mailBoxServer.GenericResult);
                    exchangeConnectors.Add(serConTuple);
                }

                // ExchangeConnectors is assigned only when at least one manual connector exists;
                // otherwise the model keeps its own default.
                mod.ExchangeConnectors = exchangeConnectors;
            }
            // Auto connectors are fetched only when GetAutoOrg returns a result. AutoUser becomes
            // true only when that list is not empty.
            var checkAutoOrgServerModel = JsonConvert.DeserializeObject<ServiceResponse<AutoConnectorProfileModel>>(_organizationServiceClient.GetAutoOrg());
            var isAuto = false;
            if (checkAutoOrgServerModel.GenericResult != null)
            {
                var responceJson = _organizationServiceClient.GetAutoconfigurationConnectors();
                var responceAuto = JsonConvert.DeserializeObject<ServiceResponse<List<AutoConnectorProfileModel>>>(responceJson);
                if (responceAuto.GenericResult.Count > 0)
                {

                    foreach (var connector in responceAuto.GenericResult)
                    {
                        var exServerJson = _organizationServiceClient.GetActiveDirectoryExchangeServers(connector.Id);
                        var exServer = JsonConvert.DeserializeObject<ServiceResponse<List<ExchangeServerModel>>>(exServerJson);

                        var adOrgsJson = _organizationServiceClient.GetActiveDirectoryOrganizations(connector.Id);
                        var adOrg = JsonConvert.DeserializeObject<ServiceResponse<List<ActiveDirectoryOrganizationModel>>>(adOrgsJson);
                        var mailBoxServerJson = _organizationServiceClient.GetActiveDirectoryMailBoxServerss(connector.Id);
                        var mailBoxServer = JsonConvert.DeserializeObject<ServiceResponse<List<ExchangeServerModel>>>(mailBoxServerJson);

                        var serConTuple = new Tuple<AutoConnectorProfileModel,
                                                    List<ExchangeServerModel>,
                                                    List<ActiveDirectoryOrganizationModel>,
                                                    List<ExchangeServerModel>>
                                                    (connector, exServer.GenericResult, adOrg.GenericResult, mailBoxServer.GenericResult);
                        autoexchangeConnectors.Add(serConTuple);
                    }
                    isAuto = true;
                }


            }

            if (checkAutoOrgServerModel.GenericResult == null && (responce.GenericResult == null || responce.GenericResult.Count == 0))
            {
                isAuto = false;
            }
            // An email passed in through session is used once: it is copied into the model and the
            // key is cleared, so a reload does not show it again.
            if (HttpContext.Session["_organizationUserEmail"] != null)
            {
                mod.Email = (string)HttpContext.Session["_organizationUserEmail"];
                HttpContext.Session["_organizationUserEmail"] = null;
            }
            mod.AutoUser = isAuto;
            mod.AutoExchangeConnectors = autoexchangeConnectors;
            return View("ImportOrg", mod);
        }

        /// <summary>
        /// The form must post `exchange` and `JsonService`, because Equals and Trim are called on
        /// them directly.
        /// </summary>
        [HttpPost]
        public ActionResult ImportOrganization(ImportOrganizationModel model)
        {
            // Exchange choice "4" takes the on-premises connector type from `service`; choice "3"
            // takes the local one from `local-service`.
            if (Request.Params["exchange"].Equals("4"))
            {
                if (model.OnPremisesExchange != null)
                {
                    model.OnPremisesExchange.ExchangeConnectorType = Request.Params["service"];
                }
            }

            if (Request.Params["exchange"].Equals("3"))
            {
                if (model.LocalExchange != null)
                {
                    model.LocalExchange.ExchangeConnectorType = Request.Params["local-service"];
                }
            }


            // The selected connector id becomes model.Id. A non-numeric `autoservice` or
            // `manualservice` value makes int.Parse throw FormatException.
            if (Request.Params["JsonService"].Trim() == "auto")
            {
                model.Id = int.Parse(Request.Params["autoservice"]);
            }

            if (Request.Params["JsonService"].Trim() == "manual")
            {
                model.Id = int.Parse(Request.Params["manualservice"]);
            }
            // an organization on this panel's Exchange is made there (its OU, with the mail domain); one the customer's own Exchange holds is imported
            if (Request.Params["exchange"].Equals(((int)TenantTypes.LocalExchange).ToString()))
            {
                // The connector id chosen above is sent as ServerRoleId and the mail domain as the
                // default domain.
                var made = _organizationServiceClient.AddOrganizations(new OrganizationModel { SystemName = model.SystemName, OwnerId = model.OwnerId, ServerRoleId = model.Id, DefaultDomain = model.MailDomainName });
                // Success clears the background message; on failure the error description is kept.
                // Either way Index shows the Imported status.
                Session["_IsTaskScheduledRunning"] = made.IsSuccess ? null : made.ErrorDesc;
                Session["_operationStatus"] = ReadOperationStatus.Imported;
                return RedirectToAction("Index");
            }
            var response = _organizationServiceClient.ImportOrganization(model);
            if (response.IsUserRedirected)
            {
                Response.Redirect(response.RedirectUrl);
            }
            var result = response.Value;
            // A null result is parsed as empty text, which JObject.Parse rejects by throwing. A
            // successful parse always yields an object.
            dynamic data = JObject.Parse(result == null ? "" : result);
            if (data != null)
            {
                // An empty serviceResponse means a plain Imported status. Any other text is also
                // kept as the background message that Index shows.
                if (data.serviceResponse != null    && string.IsNullOrEmpty(data.serviceResponse.ToString()))
                {
                    Session["_operationStatus"] = ReadOperationStatus.Imported;
                }
                else
                {
                    Session["_IsTaskScheduledRunning"] = data.serviceResponse.ToString();
                    Session["_operationStatus"] = ReadOperationStatus.Imported;
                }
            }
            return RedirectToAction("Index");
        }
        /// <summary>
        /// Starts a sync for the organization under the current user's name and returns no body.
        /// The outcome reaches the user only through session.
        /// </summary>
        [HttpPost]
        public ActionResult TriggerSync(int organizationId)
        {
            var response = _organizationServiceClient.TriggerSync(organizationId, CurrentUser.UserName);
            if (response.IsUserRedirected)
            {
                Response.Redirect(response.RedirectUrl);

            }
            var result = response.Value;
            dynamic data = JObject.Parse(result == null ? "" : result);
            if (data != null)
            {
                if (data.serviceResponse != null)
                {
                    // The service text becomes the background message, and the status is switched
                    // to BackGroundMsg rather than Imported.
                    Session["_IsTaskScheduledRunning"] = data.serviceResponse.ToString();
                    Session["_operationStatus"] = ReadOperationStatus.BackGroundMsg;
                }
            }
            return new EmptyResult();
        }
    }
}
