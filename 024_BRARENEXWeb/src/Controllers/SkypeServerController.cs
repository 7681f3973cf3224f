/*
 * Handles the admin pages and AJAX calls for Skype servers: line URIs, federated domains, server
 * pools, application services and user policies. Each action either builds a SkypeSettingsModel
 * from connection fields or passes ids to the shared SkypeServerServiceClient, then wraps the
 * reply as JSON, a ResponseStatusResult or a view. Write actions treat a null status from the
 * client as failure; on success they report ErrorDesc, falling back to ResponseConstants.Success.
 * The assignment pages resolve the user's id by name, load the role's items, mark those the user
 * holds, and on post send back only the ticked ones.
 */
#region #USING

using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common;
using BRARENEX.Web.Common.ActionResultFilters.Results;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Constants;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Skype;
using MessageBoxType = BRARENEX.Web.Common.Enums.MessageType;
using ProcessResultStatus = BRARENEX.Common.ActionStatus;

#endregion

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// a read-only session lets the actions read session values but not store them, and ASP.NET
    /// does not serialize requests of one session against each other under it.
    /// </summary>
    [SessionStateAttribute(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class SkypeServerController : BaseController
    {
        /// <summary>
        /// under MVC's default controller factory a controller is built per request, so each
        /// request works through its own client instance.
        /// </summary>
        private readonly SkypeServerServiceClient _skypeServerServiceClient;

        #region #Constructor

        public SkypeServerController()
        {
            this._skypeServerServiceClient = new SkypeServerServiceClient();
        }

        #endregion

        #region #Methods

        #region -Check Server Connection-
        /// <summary>
        /// the form's exchangeServerType goes into SkypeServerType. The reply is Successful only
        /// when the client returns a status with IsSuccess set; a null status or IsSuccess false
        /// gives Failed. Both replies carry the same status object and ErrorDesc, so a reply of
        /// {IsSuccess=false, ErrorDesc="x"} arrives as Failed with errorMessage "x".
        /// </summary>
        public JsonResult CheckSkypeServerConnection(string serverIp, string exchangeServerType, string hostName, string userName, string userPassword)
        {
            string errorMessage;
            StatusModel skypeLicense;

            skypeLicense = this._skypeServerServiceClient.CheckSkypeConnectivity(new SkypeSettingsModel { ServerIp = serverIp, SkypeServerType = exchangeServerType, HostName = hostName, AdminUserName = userName,
                                                                                       AdminUserPassword = userPassword });
            // with no status there is nothing to read, so errorMessage stays null.
            errorMessage = skypeLicense == null ? null : skypeLicense.ErrorDesc;
            var result = skypeLicense != null && skypeLicense.IsSuccess;
            // both branches build the same anonymous shape, and only processStatus differs, so the
            // browser reads the same fields either way.
            return result
                       ? (JsonResult)
                         Json(
                             new
                                 {
                                     processStatus =
                                         ProcessResultStatus.Successful.ToString(),
                                     responseData = skypeLicense,
                                     errorMessage = errorMessage
                                 },
                             MimeTypes.ApplicationJson,
                             JsonRequestBehavior.AllowGet)
                       : Json(
                             new
                                 {
                                     processStatus =
                                         ProcessResultStatus.Failed.ToString(),
                                     responseData = skypeLicense,
                                     errorMessage = errorMessage
                                 },
                             MimeTypes.ApplicationJson,
                             JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region Get Registrar Pools
        /// <summary>
        /// processStatus is fixed at Successful here, and registrarPools carries whatever the
        /// client returned, including null, so the caller has to inspect registrarPools itself.
        /// </summary>
        public JsonResult GetRegistrarPools(string serverIp, string serverType, string hostName, string userName, string userPassword)
        {
            var registrarPools = this._skypeServerServiceClient.GetRegistrarPools(new SkypeSettingsModel { ServerIp = serverIp, SkypeServerType = serverType, HostName = hostName, AdminUserName = userName,
                                                                                       AdminUserPassword = userPassword });
            return
                    Json(
                        new
                        {
                            processStatus =
                                ProcessResultStatus.Successful.ToString(),
                            registrarPools = registrarPools
                        },
                        MimeTypes.ApplicationJson,
                        JsonRequestBehavior.AllowGet);
        }

        #endregion

        #region Skype Line URI

        #region #LineUriIndex
        [LayoutInjecter(Layouts.List)]
        public ActionResult LineUriIndex()
        {
            return View();
        }
        #endregion

        #region #ListAllLineURI
        /// <summary>
        /// the search model is prepared before it is handed to the client, so the query carries its
        /// paging; the same model then turns the client's result into the grid reply.
        /// </summary>
        public ActionResult ListAllLineUri(LineUriSearchModel searchModel)
        {
            searchModel.PrepareDatasourceWithPaging();
            var result = this._skypeServerServiceClient.ListAllLineUri(searchModel);
            return searchModel.DatatableStandardJsonResult(result);
        }
        #endregion



        #region #AddLineURI
        /// <summary>
        /// the role id is seeded on the model so that the posted form carries it back to the POST
        /// overload below.
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddLineURI(int serverRoleId)
        {
            var model = new LineUriModel();
            model.ServerRoleId = serverRoleId;
            return View(model);
        }
        [HttpPost]
        public ActionResult AddLineURI(LineUriModel input)
        {
            string eventMessage;
            var added = this._skypeServerServiceClient.AddLineURI(input);
            var result = added == null ? 0 : added.LineURIId;
            // ?? binds tighter than ?:, so this reads added == null ? null : (added.ErrorDesc ??
            // Success). A reply that has both an id and an ErrorDesc therefore shows that
            // ErrorDesc as the success message.
            eventMessage = added == null ? null : added.ErrorDesc ?? ResponseConstants.Success;

            if (result > 0)
            {
                // the new id is returned as addSkypeLineUriId so the page can refer to the row it
                // just created.
                return Json(
                        new
                        {
                            eventMessageType =
                                MessageBoxType.Success
                                              .ToString()
                                              .ToLower(),
                            eventMessage =
                                eventMessage,
                            addSkypeLineUriId =
                                result
                        },
                        MimeTypes.ApplicationJson,
                        JsonRequestBehavior.AllowGet);
            }
            else
            {
                return new ResponseStatusResult(GetAttentionMessage(ExceptionResource.ATTENTION_CANNOT_INSERT));
            }
        }



        #endregion

        #region #SkypeLineURIsDetail
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult SkypeLineURIs()
        {
            return View();
        }

        public ActionResult SkypeUsersLineURIs(string userName)
        {
            AssignSkypeLineURIsModel assignLineUriModel = new AssignSkypeLineURIsModel();
            assignLineUriModel.UserName = userName;
            // the user's id is kept on the model: the assignment's route is the user's
            assignLineUriModel.UserId = new UsersServiceClient().GetUserIdByName(userName, CurrentUser.UserId);
            // every line URI, those assigned to the user marked, so that a first one can be assigned
            var response = this._skypeServerServiceClient.ListAllLineUri(new LineUriSearchModel());
            assignLineUriModel.LineUris = response.LineUris;
            foreach (var lineUri in assignLineUriModel.LineUris)
            {
                // the AssignedTo != 0 test keeps an unassigned URI, whose AssignedTo is 0, from
                // being marked when UserId is also 0.
                lineUri.IsAssigned = lineUri.AssignedTo != 0 && lineUri.AssignedTo == assignLineUriModel.UserId;
            }
            return View(assignLineUriModel);
        }
        [HttpPost]
        public ActionResult AssignSkypeLineURIs2User(AssignSkypeLineURIsModel input)
        {
            string eventMessage;
            // only the line URIs ticked are assigned
            input.LineUris = input.LineUris?.Where(lineUri => lineUri.IsSelected).ToList();
            var status = this._skypeServerServiceClient.AssignLineURI2User(input);
            var result = status != null && status.IsSuccess;
            eventMessage = status == null ? null : status.ErrorDesc ?? ResponseConstants.Success;

            if (result)
            {
                return Json(
                        new
                        {
                            eventMessageType =
                                MessageBoxType.Success
                                              .ToString()
                                              .ToLower(),
                            eventMessage =
                                eventMessage
                        },
                        MimeTypes.ApplicationJson,
                        JsonRequestBehavior.AllowGet);
            }
            else
            {
                return new ResponseStatusResult(GetAttentionMessage(ExceptionResource.ATTENTION_CANNOT_INSERT));
            }
        }

        /// <summary>
        /// both outcomes are a ResponseStatusResult. Success carries ErrorDesc, or Success when it
        /// is null, while failure replaces it with the attention text for a failed delete.
        /// </summary>
        public ActionResult DeleteSkypeLineURI(int lineUriId)
        {
            string deleteMessage;

            var status = this._skypeServerServiceClient.DeleteLineURI(lineUriId);
            var result = status != null && status.IsSuccess;
            deleteMessage = status == null ? null : status.ErrorDesc ?? ResponseConstants.Success;

            if (result)
            {
                return new ResponseStatusResult(deleteMessage);
            }
            return new ResponseStatusResult(GetAttentionMessage(ExceptionResource.ATTENTION_CANNOT_DELETE));
        }

        #endregion

        #endregion

        #region Skype Federated Domains

        #region #FederatedDomainsIndex
        [LayoutInjecter(Layouts.List)]
        public ActionResult FederatedDomainsIndex()
        {
            return View();
        }
        #endregion

        #region #ListAllFederatedDomains
        /// <summary>
        /// serverRoleId is 0 when the request omits it. FederatedDomains is read straight off the
        /// client's reply, so this action expects a non-null list model back.
        /// </summary>
        public ActionResult ListAllSIPFederatedDomains(int serverRoleId = 0)
        {
            var result = this._skypeServerServiceClient.ListFederatedDomains(serverRoleId).FederatedDomains;
            // the rows go out under aaData with no paging counts, and with JsonResult's default
            // content type rather than MimeTypes.ApplicationJson.
            return new JsonResult { Data = new { aaData = result }, JsonRequestBehavior = JsonRequestBehavior.AllowGet };
        }
        #endregion



        #region #AddFedertedDomain
        [LayoutInjecter(Layouts.List)]
        public ActionResult AddFederatedDomain()
        {
            // only the partial markup is returned, addressed by its path under the views folder,
            // for the page to place where it needs it.
            return PartialView(@"ServerManagement/_AddFederatedDomain");
        }
        [HttpPost]
        public ActionResult AddFederatedDomain(SkypeFederatedDomainModel model)
        {
            string eventMessage;
            var added = this._skypeServerServiceClient.AddFederatedDomain(model);
            var result = added != null && added.IsSuccess;
            eventMessage = added == null ? null : added.ErrorDesc ?? ResponseConstants.Success;
            if (result)
            {
                return new ResponseStatusResult(eventMessage);
            }
            // the back end's reason of the refusal, when it gives one
            return new ResponseStatusResult(GetAttentionMessage(added?.ErrorDesc ?? ExceptionResource.ATTENTION_DATA_EXIST));
        }

        /// <summary>
        /// a domain is identified by role, name and type together, and all three are passed to the
        /// client unchanged.
        /// </summary>
        public ActionResult DeleteFederatedDomain(int serverRoleId, string domainName, string domainType)
        {
            string eventMessage;
            var status = this._skypeServerServiceClient.DeleteFederatedDomain(serverRoleId, domainName, domainType);
            var result = status != null && status.IsSuccess;
            eventMessage = status == null ? null : status.ErrorDesc ?? ResponseConstants.Success;
            if (result)
            {
                return new ResponseStatusResult(eventMessage);
            }
            return new ResponseStatusResult(GetAttentionMessage(ExceptionResource.ATTENTION_CANNOT_DELETE));
        }

        #endregion

        #endregion

        #region Skype SIP Server Pools

        #region #SkypeUsersServerPools
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult SkypeServerPools()
        {
            return View();
        }
        public ActionResult SkypeUsersServerPools(string userName, int serverRoleId)
        {
            AssignSkypeServerPoolListModel assignServerPoolModel = new AssignSkypeServerPoolListModel();
            assignServerPoolModel.UserName = userName;
            // the user and the role are kept on the model: the assignment's route is the user's, its pools are matched on the role
            assignServerPoolModel.UserId = new UsersServiceClient().GetUserIdByName(userName, CurrentUser.UserId);
            assignServerPoolModel.SkypeServerRoleId = serverRoleId;
            // the role's pools, the one the user is on marked, so that a first one can be assigned
            var held = this._skypeServerServiceClient.GetUserAssignedServerPools(serverRoleId, assignServerPoolModel.UserId).Pools.Select(pool => pool.PoolName).ToList();
            // pool names are matched with List.Contains, which uses ordinal, case-sensitive string
            // equality. With held ["PoolA"] and role pools ["PoolA","PoolB"], only PoolA gets
            // IsAssigned true. A name that differs only in case, such as "poola", would not mark.
            assignServerPoolModel.Pools = this._skypeServerServiceClient.GetSkypeServerPools(serverRoleId).Pools.Select(pool => new AssignSkypeServerPoolModel { PoolName = pool.PoolName, ServerRoleId = serverRoleId, IsAssigned = held.Contains(pool.PoolName) }).ToList();
            return View(assignServerPoolModel);
        }
        [HttpPost]
        public ActionResult AssignServerPools2User(AssignSkypeServerPoolListModel input)
        {
            string eventMessage;
            // only the pools ticked are the user's
            input.Pools = input.Pools?.Where(pool => pool.IsAssigned).ToList();
            var status = this._skypeServerServiceClient.AssignServerPools2User(input);
            var result = status != null && status.IsSuccess;
            eventMessage = status == null ? null : status.ErrorDesc ?? ResponseConstants.Success;

            if (result)
            {
                return Json(
                        new
                        {
                            eventMessageType =
                                MessageBoxType.Success
                                              .ToString()
                                              .ToLower(),
                            eventMessage =
                                eventMessage
                        },
                        MimeTypes.ApplicationJson,
                        JsonRequestBehavior.AllowGet);
            }
            else
            {
                return new ResponseStatusResult(GetAttentionMessage(ExceptionResource.ATTENTION_CANNOT_INSERT));
            }
        }
        #endregion

        #region #Service Pools

        #region -GetServicePools-
        /// <summary>
        /// like the registrar pools call, processStatus is always Successful, and
        /// applicationServices holds whatever the client returned.
        /// </summary>
        public JsonResult GetApplicationServices(string serverIp, string serverType, string hostName, string userName, string userPassword)
        {
            var applicationServices = this._skypeServerServiceClient.GetApplicationServices(new SkypeSettingsModel { ServerIp = serverIp, SkypeServerType = serverType, HostName = hostName, AdminUserName = userName,
                                                                                       AdminUserPassword = userPassword });
            return
                    Json(
                        new
                        {
                            processStatus =
                                ProcessResultStatus.Successful.ToString(),
                            applicationServices = applicationServices
                        },
                        MimeTypes.ApplicationJson,
                        JsonRequestBehavior.AllowGet);
        }
        #endregion

        #endregion

        #endregion

        #region Skype SIP Application Services

        #region #SkypeApplicationServices
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult SkypeApplicationServices()
        {
            return View();
        }
        public ActionResult SkypeUsersApplicationServices(string userName, int serverRoleId)
        {
            AssignSkypeServerApplicationServicesListModel assignServerApplicationServicesModel = new AssignSkypeServerApplicationServicesListModel();
            assignServerApplicationServicesModel.UserName = userName;
            // the user and the role are kept on the model: the assignment's route is the user's, its services are matched on the role
            assignServerApplicationServicesModel.UserId = new UsersServiceClient().GetUserIdByName(userName, CurrentUser.UserId);
            assignServerApplicationServicesModel.SkypeServerRoleId = serverRoleId;
            // the role's services, those the user is given marked, so that a first one can be assigned
            var held = this._skypeServerServiceClient.GetUserAssignedApplicationServices(serverRoleId, assignServerApplicationServicesModel.UserId).ApplicationServices.Select(service => service.ApplicationServiceName).ToList();
            // as with pools, services are paired by exact name. Each entry also carries the role
            // id, so the posted list still knows its role.
            assignServerApplicationServicesModel.ApplicationServices = this._skypeServerServiceClient.GetSkypeApplicationServices(serverRoleId).ApplicationServices.Select(service => new AssignSkypeServerApplicationServiceModel { ApplicationServiceName = service.ApplicationServiceName, ServerRoleId = serverRoleId, IsAssigned = held.Contains(service.ApplicationServiceName) }).ToList();
            return View(assignServerApplicationServicesModel);
        }
        [HttpPost]
        public ActionResult AssignServerApplicationServices2User(AssignSkypeServerApplicationServicesListModel input)
        {
            string eventMessage;
            // only the services ticked are the user's
            input.ApplicationServices = input.ApplicationServices?.Where(service => service.IsAssigned).ToList();
            var status = this._skypeServerServiceClient.AssignServerApplicationServices2User(input);
            var result = status != null && status.IsSuccess;
            eventMessage = status == null ? null : status.ErrorDesc ?? ResponseConstants.Success;

            if (result)
            {
                return Json(
                        new
                        {
                            eventMessageType =
                                MessageBoxType.Success
                                              .ToString()
                                              .ToLower(),
                            eventMessage =
                                eventMessage
                        },
                        MimeTypes.ApplicationJson,
                        JsonRequestBehavior.AllowGet);
            }
            else
            {
                return new ResponseStatusResult(GetAttentionMessage(ExceptionResource.ATTENTION_CANNOT_INSERT));
            }
        }
        #endregion

        #endregion
        
        #region Skype Assign Users Policies

        #region #AssignPolicies
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AssignUserPolicies()
        {
            return View();
        }

        /// <summary>
        /// the user's id is looked up by name within the current user's context, and the client's
        /// policy model goes to the view as it is, with no reshaping.
        /// </summary>
        public ActionResult SkypeAssignUserPolicies(string userName, int serverRoleId)
        {
            var validatedUsersData = this._skypeServerServiceClient.GetSkypeUserPolicies(serverRoleId, new UsersServiceClient().GetUserIdByName(userName, CurrentUser.UserId));

            return View(validatedUsersData);
        }

        [HttpPost]
        public ActionResult SaveSkypeAssignUserPolicies(SkypeUserPoliciesModel skypeUserPolicies)
        {
            string eventMessage;
            var status = this._skypeServerServiceClient.AssignSkypeUserPolicies(skypeUserPolicies);
            var result = status != null && status.IsSuccess;
            eventMessage = status == null ? null : status.ErrorDesc ?? ResponseConstants.Success;

            if (result)
            {
                return new ResponseStatusResult(eventMessage);
            }
            else
            {
                return new ResponseStatusResult(GetAttentionMessage(ExceptionResource.ATTENTION_CANNOT_EDIT));
            }
        }
        #endregion

        #endregion

        #region #ListSkypeDefaultServerList
        private static List<AyncComboboxDataOptionModel> ListSkypeDefaultServerList()
        {
            return
                new List<AyncComboboxDataOptionModel>
                {
                    new AyncComboboxDataOptionModel
                        {
                            DisplayName = SiteConstants.SKYPE_DEFAULT_SERVER_TEXT,
               Value = SiteConstants.SKYPE_DEFAULT_SERVER_VALUE
                        },
                    new AyncComboboxDataOptionModel
                        {
                            DisplayName = SiteConstants.SKYPE_SERVER_TEXT,
               Value = SiteConstants.SKYPE_SERVER_VALUE
                        }
                };
        }
        #endregion

        #region -Skype Methods-
        /// <summary>
        /// the server list comes from the inherited ListServerByOrganizationType for the Skype
        /// type. Each role becomes a combobox option whose Value is its ID as text and whose label
        /// is its ServerName.
        /// </summary>
        public JsonResult ListSkypeServers()
        {
            var skypeServers = ListServerByOrganizationType(BRARENEX.Web.Common.Enums.ServerOrganizationActivityType.Skype);
            var skypeServersDataSource =
                skypeServers.Select(role => new AyncComboboxDataOptionModel { DisplayName = role.ServerName, Value = role.ID.ToString() })
                    .ToList();
            return Json(
                new
                {
                    processStatus = ProcessResultStatus.Successful.ToString(),
                    responseData = skypeServersDataSource
                },
                MimeTypes.ApplicationJson,
                JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// a userId of 0, also the value when it is omitted, lists every pool of the role; any
        /// other id lists only that user's pools. Label and value are both the pool name, the same
        /// key the assignment pages match on.
        /// </summary>
        public JsonResult GetSkypeServerPools(int serverRoleId, int userId = 0)
        {
            var skypeServers = userId == 0 ? this._skypeServerServiceClient.GetSkypeServerPools(serverRoleId) : this._skypeServerServiceClient.GetUserAssignedServerPools(serverRoleId, userId);
            var skypeServersDataSource =
                skypeServers.Pools.Select(role => new AyncComboboxDataOptionModel { DisplayName = role.PoolName, Value = role.PoolName })
                    .ToList();
            return Json(
                new
                {
                    processStatus = ProcessResultStatus.Successful.ToString(),
                    responseData = skypeServersDataSource
                },
                MimeTypes.ApplicationJson,
                JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// the same switch as for pools: 0 gives all of the role's application services, any other
        /// id gives that user's. The service name is both label and value.
        /// </summary>
        public JsonResult GetSkypeApplicationServices(int serverRoleId, int userId = 0)
        {
            var applicationServices = userId == 0 ? this._skypeServerServiceClient.GetSkypeApplicationServices(serverRoleId) : this._skypeServerServiceClient.GetUserAssignedApplicationServices(serverRoleId, userId);
            var applicationServicesDataSource =
                applicationServices.ApplicationServices.Select(role => new AyncComboboxDataOptionModel { DisplayName = role.ApplicationServiceName, Value = role.ApplicationServiceName })
                    .ToList();
            return Json(
                new
                {
                    processStatus = ProcessResultStatus.Successful.ToString(),
                    responseData = applicationServicesDataSource
                },
                MimeTypes.ApplicationJson,
                JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetServerTimeZones(int serverRoleId)
        {
            // TimeZones is read directly off the client's reply. Each option's Value is the zone's
            // Id, and Tag repeats the display name.
            var skypeTimeZones = this._skypeServerServiceClient.GetServerTimeZones(serverRoleId).TimeZones;
            var skypeServersDataSource =
                skypeTimeZones.Select(t => new AyncComboboxDataOptionModel { DisplayName = t.DisplayName, Value = t.Id, Tag = t.DisplayName })
                    .ToList();
            return Json(
                new
                {
                    processStatus = ProcessResultStatus.Successful.ToString(),
                    responseData = skypeServersDataSource
                },
                MimeTypes.ApplicationJson,
                JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region #CombineUserPolicies
        private SkypeUserPoliciesListModel CombineUserPolicies(SkypeUserPoliciesListModel firstPolicies, SkypeUserPoliciesListModel secondPolicies)
        {
            SkypeUserPoliciesListModel returns = new SkypeUserPoliciesListModel();

            return returns;
        }
        #endregion

        #endregion
    }
}
