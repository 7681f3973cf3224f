/*
 * Serves the MVC pages and AJAX endpoints for Skype organizations. Each request is passed to a
 * SkypeOrganizationServiceClient created once per controller instance, and the results come back
 * as views, partial views, JSON or a bare 200 status. Index returns the search page, and
 * ListOrganizations fills its list using paging criteria from the base controller. The two
 * AddSkypeOrganization actions form a pair. The GET loads the users and resource limit rules of an
 * existing organization, or opens an empty form. The POST saves users from a CSV file or a manual
 * list, then either leaves the organization temporary or finishes sign-up through
 * ApplyForSignUpFinally.
 */
using BRARENEX.Common.Constants;
using BRARENEX.Common.Exceptions;
using BRARENEX.Common.Helpers;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Constants;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Constants;
using BRARENEX.Web.Models.Reports;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Skype;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web;
using System.Web.Mvc;
using System.Web.SessionState;
namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// Read-only session access lets concurrent requests from one session run without waiting on
    /// the session lock, but session writes made by these actions are not kept.
    /// </summary>
    [SessionState(SessionStateBehavior.ReadOnly)]
    public class SkypeOrganizationsController : BaseController
    {
        /// <summary>
        /// Created in the constructor and shared by every action; the SIP domain client in
        /// ApplyForSignUpFinally is instead created on each call.
        /// </summary>
        private readonly SkypeOrganizationServiceClient _service;
        public SkypeOrganizationsController()
        {
            _service = new SkypeOrganizationServiceClient();
        }
        [LayoutInjecter(Layouts.List)]
        public ActionResult Index(string userName = "")
        {
            // The optional userName goes into the search model as given, with an empty string by
            // default.
            return View("Index", new SkypeOrganizationSearchModel(userName));
        }
        public PartialViewResult ListOrganizations(SkypeOrganizationSearchModel orgSearch)
        {
            // Page and sort criteria come from the base controller, built from the search model,
            // and are sent to the service together with the filters.
            PaginationModel paginationModel = GetPagerCriteria(orgSearch);
            SkypeOrganizationsModel resultModel = _service.ListOrganizations(orgSearch, paginationModel);
            StatusModel statusModel = GetStatusModel();
            
            return PartialView("_ListOrganizations", resultModel);
        }
        /// <summary>
        /// Requires the same right as the POST and delete actions. With the default organizationId
        /// of 0, the form opens with an empty user list, and only the Skype server list is loaded.
        /// </summary>
        [ValidateRights("Organizations-AddSkypeOrganization", PermissionActions.Alert)]
        [LayoutInjecter(Layouts.Detail)]
        public ViewResult AddSkypeOrganization(int organizationId = 0, bool isDomainGrid = false)
        {
            IList<SkypeUserModel> users = new List<SkypeUserModel>();
            // Only an existing organization (id above zero) loads its users. The quota model, with
            // a null organization and ObjectId.MinValue as its VLAN id, is passed along as the
            // filter for that load.
            if (organizationId > 0)
            {
                UserQuotaModel model = new UserQuotaModel();
                model.OritionalOrganization = null;
                model.VLanId = ObjectId.MinValue.ToString();
                users = _service.LoadSkypeUsers(organizationId, new SkypeUserSearchModel(), model, GetUserClaims());
                // Resource limit rules for the organization are set before either view is chosen.
                _service.SetResourceLimitRules(organizationId, GetUserClaims());
                if (isDomainGrid)
                {
                    // Users are grouped by domain and only the first group is kept, so the domain
                    // view shows one domain. For example, users on domains a and b give a result
                    // for a, with the highest LyncServerId and ProviderId among a's users and the
                    // server and provider names of its first user. No users gives null.
                    UserQuotaModel result = users.Select(i => new UserQuotaModel()
                    {
                        OrganizationId = organizationId
                        , DomainName = i.DomainName
                        , LyncServerId = i.LyncServerId
                        , ServerName = i.ServerName
                        , ProviderId = i.ProviderId
                        , ProviderName = i.ProviderName
                    })
                    .GroupBy(i => i.DomainName)
                    .Select(i => new UserQuotaModel()
                    {
                        OrganizationId = organizationId
                        , DomainName = i.Key
                        , LyncServerId = i.Max(m => m.LyncServerId)
                        , ServerName = i.FirstOrDefault().ServerName
                        , ProviderId = i.Max(m => m.ProviderId)
                        , ProviderName = i.FirstOrDefault().ProviderName
                    })
                    .FirstOrDefault();
                    // The per-user overload of the resource limit rules runs only when a domain
                    // was found; a null result is still passed to the _AddDomain view.
                    if (CommonHelper.IsNotNull(result))
                    {
                        _service.SetResourceLimitRules(User.GetUserClaims().UserId, result, GetUserClaims());
                    }
                    return View("_AddDomain", result);
                }

            }

            // Reached for a new organization, or for an existing one outside the domain grid; the
            // Skype servers feed the role choice.
            ViewBag.SkypeRoles = ListServerByOrganizationType(ServerOrganizationActivityType.Skype);
            return View("AddSkypeOrganization", users);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [ValidateRights("Organizations-AddSkypeOrganization", PermissionActions.Alert)]
        public ActionResult DeleteOrganization(int organizationId)
        {
            // The service result and the base controller's status are wrapped in one DataModel, so
            // the client gets both in a single JSON object.
            SkypeUsersErrorModel model = _service.DeleteOrganization(organizationId, GetUserClaims());
            StatusModel statusModel = GetStatusModel();

            DataModel model1 = new DataModel();
            model1.Data = model;
            model1.StatusModel = statusModel;
            return Json(model1, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult AddSkypeOrganization(SkypeOrganizationModel inputModel)
        {
            // Nothing is saved when the form carries no organization, but the action still answers
            // 200.
            if (CommonHelper.IsNotNull(inputModel.Organization))
            {
                int organizationId = 0;
                HCClientException exception = null;
                
                // A CSV file takes priority: when the form has both a file and a manual user list,
                // only the file is imported.
                if(inputModel.Organization.EndUserCsvFileData != null)
                {
                    // Save later marks the organization Temporary before it is sent. After a
                    // successful save the action then returns at once, so sign-up is not
                    // completed.
                    if (inputModel.IsSaveLater)
                        inputModel.Organization.Status = OrganizationStatus.Temporary.ToString();
                    organizationId = _service.ImportSkypeUsers(inputModel.Organization, GetUserClaims(), out exception);
                    // A service error is shown through Error, and the returned id is still checked
                    // afterwards.
                    if (CommonHelper.IsNotNull(exception))
                        Error(exception.Message);


                    // A positive id means the save worked. The message carries that id and a
                    // Normal message type for the page that shows it.
                    if (organizationId > 0)
                    {
                        SetPostSucessMessage("Import", CommonMessages.CSV_DATA_IMPORTED_SUCCESSFULLY, new { OrganizationId = organizationId, MessageType = PostStatusMessageTypes.Normal.ToString() });

                        if (inputModel.IsSaveLater)
                            return new HttpStatusCodeResult(HttpStatusCode.OK);
                        else
                            ApplyForSignUpFinally(inputModel.Organization);
                    }
                }
                else if(CommonHelper.IsNotNull(inputModel.Organization.Users) && inputModel.Organization.Users.Count > 0)
                {
                    if (inputModel.IsSaveLater)
                        inputModel.Organization.Status = OrganizationStatus.Temporary.ToString();

                    organizationId = _service.SaveSkypeUserManually(inputModel.Organization, inputModel.Organization.Users, GetUserClaims(), out exception);
                    if (CommonHelper.IsNotNull(exception))
                        Error(exception.Message);
                    if (organizationId > 0)
                    {
                        // Unlike the import path, this message carries only the organization id.
                        SetPostSucessMessage("Success", CommonMessages.SAVE_SUCCESSFULLY, new { OrganizationId = organizationId });
                        if (inputModel.IsSaveLater)
                            return new HttpStatusCodeResult(HttpStatusCode.OK);
                        else
                            ApplyForSignUpFinally(inputModel.Organization);
                    }

                }

            }
            return new HttpStatusCodeResult(HttpStatusCode.OK);
        }

        public ActionResult GetStats(string serverRole = "")
        {
			// Loads the organization's quota resources. One entry per resource group, the first of
			// each group, becomes the list for the _ResourceStats view. For example, a group
			// "Number of users" holding two resources gives one row with the first resource's
			// available value, and its id turned into an ObjectId from the id followed by ",1".
			IList<QuotaResourceModel> list = GetOrganizationResources();
            IList<ResourceStatsModel> finalList = (CommonHelper.IsNotNull(list) && list.Count > 0)
                ? list.GroupBy(i => i.ResourceGroupName).Select(c => c.Select(i => new ResourceStatsModel() { ResourceGroupName = c.Key, ResourceName = i.ResourceName, ResourceValue = i.AvailableValue, ResourceValueId = new ObjectId(i.ResourceId + ",1") }).FirstOrDefault()).ToList()
                : new List<ResourceStatsModel>();
            UserQuotaResourceSearchModel statsModel = new UserQuotaResourceSearchModel(ObjectId.Empty, new List<string>());
            foreach (ResourceStatsModel model in finalList)
            {
                // Group names are lowercased and their spaces turned to hyphens, so "Data Traffic
                // Quota" matches data-traffic-quota. Each pass overwrites the search criteria, so
                // after the loop they hold the settings of the last group.
                switch (model.ResourceGroupName.ToLower().Replace(" ", "-"))
                {
                    case "data-traffic-quota":
                        statsModel.IsCallCenterUser = true;
                        // For data traffic, the server type is set only for these two server
                        // roles; with any other role, or the default empty one, it keeps its
                        // earlier value.
                        if (serverRole == ClientConstants.LYNC_SERVER_ROLE_LOCAL_MEDIA_PROCESSOR_IN_ENTERPRISE_EDGE_CONFIGURATION)
                        {
                            statsModel.ServerTypeCriteria = UserQuotaResourceSearchModel.ServerType.LRS;
                        }
                        if (serverRole == ClientConstants.LYNC_SERVER_ROLE_LOOKUP_SERVER)
                        {
                            statsModel.ServerTypeCriteria = UserQuotaResourceSearchModel.ServerType.DataTrafficQuota;
                        }
                        statsModel.IsSearchExactResource = true;
                        statsModel.ResourceValueId = ObjectId.Parse(model.ResourceValueId.ToString());
                        break;
                    case "number-of-users":
                        statsModel.IsCallCenterUser = false;
                        statsModel.ServerTypeCriteria = UserQuotaResourceSearchModel.ServerType.Lync;
                        statsModel.IsSearchExactResource = true;
                        statsModel.ResourceValueId = ObjectId.Parse(model.ResourceValueId.ToString());
                        break;
                    // Any other group is treated as an audio route resource.
                    default:
                        statsModel.IsCallCenterUser = false;
                        statsModel.ServerTypeCriteria = UserQuotaResourceSearchModel.ServerType.AudioRoute;
                        statsModel.IsSearchExactResource = true;
                        statsModel.ResourceValueId = ObjectId.Parse(model.ResourceValueId.ToString());
                        break;
                }
            }
            return PartialView("_ResourceStats", finalList);
        }



        public PartialViewResult ListUserSkypeOrganizations(int userId, string userName)
        {
            // Only the user's first organization drives the audio router lookup, while the view
            // still gets the whole list. No lookup runs when the user has no organization.
            IList<SkypeOrganizationModel> organization = _service.ListUserSkypeOrganizations(userId, GetUserClaims());
            SkypeOrganizationModel model = (CommonHelper.IsNotNull(organization) && organization.Count > 0) ? organization[0] : null;

            if (CommonHelper.IsNotNull(model))
            {
                // The search is limited to that organization's provider and to the exact audio
                // router resource id.
                UserQuotaResourceSearchModel searchModel = new UserQuotaResourceSearchModel(ObjectId.GetObjectId(model.ProviderId), new List<string>());
                searchModel.IsCallCenterUser = false;
                searchModel.IsSearchExactResource = true;
                searchModel.ServerTypeCriteria = UserQuotaResourceSearchModel.ServerType.AudioRoute;
                searchModel.ResourceValueId = ObjectId.Parse(ClientConstants.RESOURCE_AUDIO_ROUTER);

                ViewBag.AudioRouterResource = _service.FindQuotaResource(ClientConstants.AUDIO_ROUTER, searchModel, ClientConstants.WEB_USER_ID, GetUserClaims());
            }
            return PartialView("_ListUserSkypeOrganization", organization);
        }

        /// <summary>
        /// Finishes the sign-up of an organization saved (not kept for later): the SIP domain of its
        /// form is added on its Skype role, and it is active.
        /// </summary>
        private void ApplyForSignUpFinally(SkypeOrganizationModel organization)
        {
            // An organization without a SIP domain skips the domain step but is still marked
            // Active.
            if (!string.IsNullOrWhiteSpace(organization.SIPDomain))
            {
                SkypeSIPDomainModel sipDomain = new SkypeSIPDomainsServiceClient().AddSkypeSIPDomain(new SkypeSIPDomainModel { SIPDomainName = organization.SIPDomain, OrganizationId = organization.OrganizationId, ServerRoleId = organization.ServerRoleId, OrganizationName = organization.SystemName });
                if (!sipDomain.IsSuccess)
                {
                    // A failed domain add is reported with its description, or with its code when
                    // the description is null; the status still becomes Active.
                    Error(sipDomain.ErrorDesc ?? sipDomain.ErrorCode);
                }
            }
            // Only the passed model's status changes here.
            organization.Status = OrganizationStatus.Active.ToString();
        }
    }
}
