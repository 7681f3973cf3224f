/*
 * MVC controller for Active Directory administration: organizations and their sub-OUs, AD trusts
 * and the organizations tied to each trust, plus JSON endpoints that feed OU trees and comboboxes.
 * Actions hand their work to service clients and turn a null reply into an empty model, an empty
 * list or a failed StatusModel, so views and scripts get something to render. Form posts redisplay
 * the same view with the error when validation or the service call fails, and redirect to the
 * matching list page on success. The Detail forms for trusts and organizations need
 * ViewBag.ServerRoles, so it is rebuilt from ActiveDirectoryRoles on every path that shows them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.ActiveDirectory;
using BRARENEX.Web.Models.ExchangeServer;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.User;
using BRARENEX.Web.Models.Servers;
using BRARENEX.Web.Models.Roles;
using BRARENEX.Web.Models.Reports;
using BRARENEX.Common.Constants;
using BRARENEX.Web.Resources;
using BRARENEX.Web.Models.Organizations;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// With read-only session state, actions here can read session values but not write them, and
    /// ASP.NET does not hold the exclusive session lock, so concurrent requests from one session
    /// are not queued behind each other.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class ActiveDirectoryController : BaseController
    {
        #region Private Members

        /// <summary>
        /// These clients are created in the constructor and shared by every action of the
        /// controller instance.
        /// </summary>
        private readonly ActiveDirectoryServiceClient _activeDirectoryServiceClient;
        private readonly ServersServiceClient _serversServiceClient;
        private readonly OrganizationServiceClient _organizationServiceClient;

        #endregion

        #region Constructor

        public ActiveDirectoryController()
        {
            _activeDirectoryServiceClient = new ActiveDirectoryServiceClient();
            _serversServiceClient = new ServersServiceClient();
            _organizationServiceClient = new OrganizationServiceClient();
        }

        #endregion

        #region Actions

        [LayoutInjecter(Layouts.Browse)]
        public ActionResult Index(BrowseModel browse)
        {
            return null;
        }

        public JsonResult GetOUs(string host, string adAdmin, string adPassword,
            string serverId,string serverRoleId, string selected, string domainController, string selectedExchangeServerType, string serverIp, string activeDirectoryMode, bool webRole = false, string parentOu = "")
        {
            // the OUs right under parentOu on the domain controller reached through the server's agent,
            // the one selected marked
            var settings = new ExchangeSettingsModel
            {
                Host = host, ServerIp = serverIp, ServerRoleId = serverRoleId, DomainController = domainController, ADAdmin = adAdmin, ADPassword = adPassword,
                ExchangeServerType = selectedExchangeServerType, WebRole = webRole, ParentOU = parentOu
            };
            // A null reply and a null OU list both become an empty list, so the script receives []
            // rather than null. parentOu goes both into the settings and as the explicit parent
            // argument.
            var ous = _activeDirectoryServiceClient.GetChildOrganizationalUnits(settings, parentOu)?.OrganizationalUnits ?? new List<OrganizationalUnitModel>();
            // Selected compares paths case-insensitively, so "OU=Sales,DC=corp" matches a selected
            // value of "ou=sales,dc=corp". AllowGet is needed because MVC refuses JSON replies to
            // GET requests otherwise.
            return Json(ous.Select(ou => new { ou.Name, ou.Path, Selected = string.Equals(ou.Path, selected, StringComparison.OrdinalIgnoreCase) }).ToList(), JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetSubOus(int organizationId, string parentPath)
        {
            // the sub-OUs of the organization (under parentPath when one is given)
            var subOus = _activeDirectoryServiceClient.GetSubOrganizationUnits(organizationId)?.OrganizationalUnits ?? new List<OrganizationalUnitModel>();
            // The filter is a suffix match on "," + parentPath, so it keeps descendants at any
            // depth, not just direct children. With parentPath "OU=Org,DC=x", both
            // "OU=A,OU=Org,DC=x" and "OU=B,OU=A,OU=Org,DC=x" pass, while "OU=Org,DC=x" itself does
            // not because it lacks the leading comma. A null Path is treated as empty and never
            // matches.
            return Json(subOus.Where(ou => string.IsNullOrEmpty(parentPath) || (ou.Path ?? string.Empty).EndsWith("," + parentPath, StringComparison.OrdinalIgnoreCase)).ToList(), JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetActiveDirectoryDomainControllers(string serverIp, string serverType, string hostName, string userName, string userPassword)
        {
            // the domain controllers of the domain the host belongs to, as combobox choices
            var controllers = _activeDirectoryServiceClient.GetActiveDirectoryDomainControllers(new ActiveDirectorySettingsModel { ServerIp = serverIp, DomainController = hostName, ADAdmin = userName, ADAdminPassword = userPassword });
            // Each choice shows the controller's Name and carries its Fqdn as the value. A null
            // reply gives an empty option list.
            return Json((controllers?.DomainControllers ?? new List<DomainControllerModel>()).Select(dc => new AyncComboboxDataOptionModel { DisplayName = dc.Name, Value = dc.Fqdn }).ToList(), JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// The result is GetSubOus's JSON, so the same suffix filter applies: deeper descendants
        /// are returned along with the direct children.
        /// </summary>
        public ActionResult GetChildren(int organizationId, string parentPath)
        {
            // the tree's branches: the sub-OUs right under parentPath (the organization's own OU when none is given)
            return GetSubOus(organizationId, parentPath);
        }

        [LayoutInjecter(Layouts.Browse)]
        public ActionResult OrganizationOuTree(int organizationId)
        {
            // the organization's OU as the tree's root; its branches come from GetChildren
            var organization = _organizationServiceClient.GetExchangeOrganizationsDetail(organizationId);
            // An organization id the service does not know yields a 404 instead of rendering the
            // tree with a null model.
            if (organization == null)
            {
                return HttpNotFound();
            }
            return View("OrganizationOuTree", organization);
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult ActiveDirectoryTrust()
        {
            return View(new ActiveDirectorySearchModel { CurrentPage = 1 });
        }

        public PartialViewResult ListActiveDirectoryTrust(ActiveDirectorySearchModel searchModel)
        {
            var trusts = _activeDirectoryServiceClient.GetAllActiveDirectoryTrusts(searchModel);
            // A null reply is replaced by a model with an empty list so the partial view can
            // iterate without a null check.
            return PartialView("ListActiveDirectoryTrust", trusts ?? new ActiveDirectoryListModel { ActiveDirectoryList = new List<ActiveDirectoryModel>() });
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddActiveDirectoryTrust()
        {
            ViewBag.ServerRoles = ActiveDirectoryRoles();
            return View("AddActiveDirectoryTrust", new ActiveDirectoryModel());
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult EditActiveDirectoryTrust(int adTrustId)
        {
            var trust = _activeDirectoryServiceClient.GetActiveDirectoryTrustDetails(adTrustId);
            if (trust == null)
            {
                return HttpNotFound();
            }
            // IsEdit lets the shared AddActiveDirectoryTrust view serve editing, and when it is
            // posted back, AddUpdateActiveDirectoryTrust calls Update instead of Add.
            trust.IsEdit = true;
            ViewBag.ServerRoles = ActiveDirectoryRoles();
            return View("AddActiveDirectoryTrust", trust);
        }
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult ListTrustOrgnizations(int adTrustId)
        {
            var trustOrganizations = _activeDirectoryServiceClient.GetActiveDirectoryTrustOrganizations(adTrustId) ?? new ActiveDirectoryTrustOrganizationListModel();
            // The trust id is set even when the service returned nothing, so the form can post it
            // back to AddUpdateTrustOrganizations.
            trustOrganizations.ActiveDirectoryTrustId = adTrustId;
            trustOrganizations.Organizations = trustOrganizations.Organizations ?? new List<ActiveDirectoryTrustOrganizationModel>();
            // the organizations that can be put on the trust: the Active Directory organizations it has not
            var organizations = _activeDirectoryServiceClient.GetActiveDirectoryOrganizations(new ActiveDirectoryOrganizationSearchModel { CurrentPage = 1 })?.Organizations ?? new List<ActiveDirectoryOrganizationModel>();
            // Organizations already on the trust are excluded. Example: candidates 1, 2, 3 with
            // trust holding 2 leave 1 and 3. With no trust organizations, All is true for every
            // candidate, so every candidate is offered. Only page 1 of the organization search is
            // requested.
            ViewBag.Organizations = organizations.Where(o => trustOrganizations.Organizations.All(t => t.OrganizationId != o.OrganizationId))
                .Select(o => new ActiveDirectoryTrustOrganizationModel { OrganizationId = o.OrganizationId, OrganizationName = o.SystemName }).ToList();
            return View("ListTrustOrgnizations", trustOrganizations);
        }

        [HttpPost]
        public ActionResult AddUpdateActiveDirectoryTrust(ActiveDirectoryModel adModel)
        {
            // The service is called only for a valid model. An invalid one yields null, and the
            // form is redisplayed with the validation errors alone.
            var result = ModelState.IsValid
                ? (adModel.IsEdit ? _activeDirectoryServiceClient.UpdateActiveDirectoryTrust(adModel) : _activeDirectoryServiceClient.AddActiveDirectoryTrust(adModel))
                : null;
            if (result == null || !result.IsSuccess)
            {
                if (result != null)
                {
                    // ErrorDesc is preferred, with ErrorCode as the fallback. The empty key makes
                    // it a model-level error rather than a field error.
                    ModelState.AddModelError(string.Empty, result.ErrorDesc ?? result.ErrorCode);
                }
                // ViewBag does not survive between requests, so the role choices must be rebuilt
                // before the form is shown again.
                ViewBag.ServerRoles = ActiveDirectoryRoles();
                return View("AddActiveDirectoryTrust", adModel);
            }
            return RedirectToAction("ActiveDirectoryTrust");
        }

        [HttpPost]
        public ActionResult AddUpdateTrustOrganizations(ActiveDirectoryTrustOrganizationListModel adOrgModel)
        {
            // When the form posts no organizations, the binder leaves the list null. It is
            // replaced by an empty list before the service call.
            adOrgModel.Organizations = adOrgModel.Organizations ?? new List<ActiveDirectoryTrustOrganizationModel>();
            var result = _activeDirectoryServiceClient.AddRemoveTrustOrganizations(adOrgModel);
            if (result == null || !result.IsSuccess)
            {
                // TempData carries the message across the redirect to the next request. When the
                // service returned null, the stored value is null.
                TempData["TrustOrganizationsError"] = result?.ErrorDesc ?? result?.ErrorCode;
            }
            // Post-redirect-get back to the same trust's organization list, whether the call
            // succeeded or not.
            return RedirectToAction("ListTrustOrgnizations", new { adTrustId = adOrgModel.ActiveDirectoryTrustId });
        }

        private static List<AyncComboboxDataOptionModel> PopulateTrustTypeData()
        {
            return null;
        }

        public ActionResult DeleteActiveDirectoryTrust(int adTrustId)
        {
            var result = _activeDirectoryServiceClient.DeleteActiveDirectoryTrust(adTrustId);
            // The action is not limited to POST and answers GET too. A null reply is sent as
            // IsSuccess false so the script can report failure.
            return Json(result ?? new StatusModel { IsSuccess = false }, JsonRequestBehavior.AllowGet);
        }

        public ActionResult RenderResultMessage(string success, string errorCode, string closeDialogue, string hideMsg)
        {
            return null;
        }

        public JsonResult GetActiveDirectoryTrust(int organizationId)
        {
            // Only OrganizationId is set on the search. The other search fields keep their
            // defaults.
            var trusts = _activeDirectoryServiceClient.GetAllActiveDirectoryTrusts(new ActiveDirectorySearchModel { OrganizationId = organizationId });
            return Json(trusts?.ActiveDirectoryList ?? new List<ActiveDirectoryModel>(), JsonRequestBehavior.AllowGet);
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult Organizations(string userName = "")
        {
            ViewBag.UserName = userName;
            // The owner filter comes from the query string, and the first page is set to 10 rows.
            return View(new ActiveDirectoryOrganizationSearchModel { CurrentPage = 1, PageSize = 10, OwnerName = userName });
        }

        public PartialViewResult ListOrganizations(ActiveDirectoryOrganizationSearchModel orgSearch)
        {
            // Page numbers below 1 are clamped: 0 or -3 become 1 before the search.
            orgSearch.CurrentPage = Math.Max(orgSearch.CurrentPage, 1);
            var organizations = _activeDirectoryServiceClient.GetActiveDirectoryOrganizations(orgSearch);
            return PartialView("ListOrganizations", organizations ?? new ActiveDirectoryOrganizationsModel { Organizations = new List<ActiveDirectoryOrganizationModel>() });
        }

        [LayoutInjecter(Layouts.Detail)]
        public ViewResult AddOrganization(int organizationId = 0, bool isDomainGrid = false)
        {
            ViewBag.ServerRoles = ActiveDirectoryRoles();
            // An organizationId of 0 is the default when none is passed. AddForMe starts true.
            return View("AddOrganization", new ActiveDirectoryOrganizationModel { OrganizationId = organizationId, IsDomainGrid = isDomainGrid, AddForMe = true });
        }

        public ActionResult DeleteOrganization(int organizationId)
        {
            // This service client is created per call rather than held in a field.
            var result = new ActiveDirectoryOrganizationServiceClient().DeleteOrganization(organizationId);
            return Json(result ?? new StatusModel { IsSuccess = false }, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult AddOrganization(ActiveDirectoryOrganizationModel inputModel)
        {
            if (!ModelState.IsValid)
            {
                ViewBag.ServerRoles = ActiveDirectoryRoles();
                return View("AddOrganization", inputModel);
            }
            // the organization's name is its system name (its OU) on the domain controller
            inputModel.SystemName = string.IsNullOrEmpty(inputModel.SystemName) ? inputModel.OrganizationName : inputModel.SystemName;
            var result = new ActiveDirectoryOrganizationServiceClient().AddOrganizations(inputModel);
            if (result == null || !result.IsSuccess)
            {
                // The fixed message is used when the reply is null or carries neither ErrorDesc
                // nor ErrorCode.
                ModelState.AddModelError(string.Empty, result?.ErrorDesc ?? result?.ErrorCode ?? "The organization was not added.");
                ViewBag.ServerRoles = ActiveDirectoryRoles();
                return View("AddOrganization", inputModel);
            }
            return RedirectToAction("Organizations");
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult SubOus(int organizationId, string organizationName, string subOuDn = "")
        {
            ViewBag.OrganizationName = organizationName;
            // subOuDn is passed through as the search's DistinguishedName.
            return View(new ActiveDirectoryOrganizationSearchModel { OrganizationId = organizationId, OrganizationName = organizationName, DistinguishedName = subOuDn, CurrentPage = 1 });
        }

        public PartialViewResult ListSubOus(ActiveDirectoryOrganizationSearchModel orgSearch)
        {
            // Only OrganizationId of the search model reaches the service, so the list holds every
            // sub-OU the service returns for the organization, without paging or DN filtering.
            var subOus = _activeDirectoryServiceClient.GetSubOrganizationUnits(orgSearch.OrganizationId);
            ViewBag.OrganizationId = orgSearch.OrganizationId;
            ViewBag.OrganizationName = orgSearch.OrganizationName;
            return PartialView("ListSubOus", subOus ?? new OrganizationalUnitListModel { OrganizationalUnits = new List<OrganizationalUnitModel>() });
        }

        [LayoutInjecter(Layouts.Detail)]
        public ViewResult AddSubOu(int organizationId = 0, string organizationName = "", string subOu = "")
        {
            ViewBag.OrganizationName = organizationName;
            // The organization name travels in SystemName. The POST handler reads it back for the
            // heading and the redirect.
            return View("AddSubOu", new ActiveDirectorySubOuModel { OrganizationId = organizationId, SystemName = organizationName, OUName = subOu });
        }

        public ActionResult DeleteSubOu(int organizationId, string OuDn)
        {
            // The sub-OU is identified by its distinguished name within the organization. A null
            // reply becomes a failed StatusModel.
            var result = _activeDirectoryServiceClient.DeleteActiveDirectorySubOu(organizationId, OuDn);
            return Json(result ?? new StatusModel { IsSuccess = false }, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult AddSubOu(ActiveDirectorySubOuModel inputModel)
        {
            // This is set before validation so both redisplay paths show the organization name.
            ViewBag.OrganizationName = inputModel.SystemName;
            if (!ModelState.IsValid)
            {
                return View("AddSubOu", inputModel);
            }
            var result = _activeDirectoryServiceClient.AddActiveDirectorySubOu(inputModel);
            if (result == null || !result.IsSuccess)
            {
                ModelState.AddModelError(string.Empty, result?.ErrorDesc ?? result?.ErrorCode ?? "The sub-OU was not added.");
                return View("AddSubOu", inputModel);
            }
            // SubOus needs both the id and the name, so both are carried in the redirect's route
            // values.
            return RedirectToAction("SubOus", new { organizationId = inputModel.OrganizationId, organizationName = inputModel.SystemName });
        }

        public ActionResult GetStats(string serverRole = "")
        {
            return null;
        }
        #endregion

        #region Private Methods

        private ResourceStatsModel BuildResourceStats(IGrouping<string, QuotaResourceModel> resourceGroup)
        {
            return null;
        }

        private ResourceStatsModel BuildResourceUsageStats(IGrouping<string, QuotaResourceModel> resourceGroup)
        {
            return null;
        }

        /// <summary>
        /// The servers holding the Active Directory role, one choice for each role (its id).
        /// </summary>
        private SelectList ActiveDirectoryRoles()
        {
            // Servers are searched by the role "AD" with a page size of 100. A null reply gives no
            // choices.
            var servers = _serversServiceClient.GetAllServers(new ServersSearchModel { ServerRole = "AD", PageSize = 100 })?.Servers ?? new List<ServerModel>();
            return new SelectList(servers.Select(server => new { server.ServerRoleId, Name = server.DisplayName + (string.IsNullOrEmpty(server.ServerIp) ? string.Empty : " (" + server.ServerIp + ")") }), "ServerRoleId", "Name");
        }

        #endregion
    }
}
