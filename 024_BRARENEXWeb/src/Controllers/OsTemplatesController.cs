/*
 * Handles listing, creating, editing, viewing and deleting OS templates through VmServiceClient.
 * Index and ListOsTemplates fetch templates with a search model. Add and edit share the
 * AddOsTemplate view, and both fill ViewBag.Servers from Servers(). The POST chooses add or update
 * by OsTemplateId and redirects to the details page on success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Common.Logging;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Common;
using BRARENEX.Web.Models.Virtualization;
using Newtonsoft.Json;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// Read-only session state means requests from the same session do not take an exclusive
    /// session lock, so they can run side by side.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class OsTemplatesController : BaseController
    {
        #region Private Variables

        private readonly VmServiceClient _vmServiceClient;
        private readonly ProvidersServiceClient _providersServiceClient;

        #endregion

        #region MyRegion

        public OsTemplatesController()
        {
            _vmServiceClient = new VmServiceClient();
            _providersServiceClient = new ProvidersServiceClient();
        }

        #endregion

        #region Actions

        #region Index

        [LayoutInjecter(Layouts.List)]
        public ActionResult Index()
        {
            return View(_vmServiceClient.GetAllOsTemplates(new VmOsTemplateSearchModel()));
        }

        #endregion

        #region ListOsTemplates

        public PartialViewResult ListOsTemplates(VmOsTemplateSearchModel osTemplate)
        {
            // A null search model is replaced with an empty one, so the service client never gets
            // null from this action.
            var result = _vmServiceClient.GetAllOsTemplates(osTemplate ?? new VmOsTemplateSearchModel());
            return PartialView("List/_List", result);
        }

        #endregion

        #region AddOsTemplate

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddOsTemplate()
        {
            ViewBag.Servers = Servers();
            return View(new VmOsTemplateModel { IsDynamicMemoryEnabled = false });
        }

        #endregion
        #region EditOsTemplate

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult EditOsTemplate(int osTemplateId)
        {
            var data = _vmServiceClient.GetOsTemplateDetails(osTemplateId);
            ViewBag.Servers = Servers();
            // The edit page reuses the add view, and the loaded template's positive OsTemplateId
            // makes the POST take the update branch.
            return View("AddOsTemplate",data);
        }

        #endregion

        #region AddOsTemplate

        [HttpPost]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddOsTemplate(VmOsTemplateModel osTemplateModel)
        {
            // An invalid model gives null without calling the service. Otherwise, an id of 7 calls
            // UpdateOsTemplate and an id of 0 calls AddOsTemplate.
            var result = !ModelState.IsValid ? null
                : osTemplateModel.OsTemplateId > 0 ? _vmServiceClient.UpdateOsTemplate(osTemplateModel) : _vmServiceClient.AddOsTemplate(osTemplateModel);
            if (result == null || result.OsTemplateId <= 0)
            {
                // The generic error is added only when the model is valid, because an invalid
                // model already carries its own field errors.
                if (ModelState.IsValid)
                {
                    ModelState.AddModelError("", "The OS template could not be saved.");
                }
                // ViewBag does not carry over between requests, so the server dropdown is rebuilt
                // before the form is shown again.
                ViewBag.Servers = Servers();
                return View("AddOsTemplate", osTemplateModel);
            }
            // Redirects using the id returned by the service, which is the new id after an add.
            return RedirectToAction("ShowOsTemplateDetails", new { osTemplateId = result.OsTemplateId });
        }

        #endregion

        #region DeleteOsTemplate

        public ActionResult DeleteOsTemplate(int osTemplateId)
        {
            _vmServiceClient.DeleteOsTemplate(osTemplateId);
            return RedirectToAction("Index");
        }

        #endregion

        #region ShowOsTemplateDetails

        [HttpGet]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult ShowOsTemplateDetails(int osTemplateId)
        {
            var data = _vmServiceClient.GetOsTemplateDetails(osTemplateId);
            return View(data);
        }

        #endregion

        #region GetVmProviders

        public JsonResult GetVmProviders()
        {
            return Json(Enumerable.Empty<dynamic>(), JsonRequestBehavior.AllowGet);
        }

        #endregion

        #endregion

        /// <summary>
        /// The servers a template's disk can be on.
        /// </summary>
        private static SelectList Servers()
        {
            var servers = new ServersServiceClient().GetAllServers(new Models.Servers.ServersSearchModel());
            // A null result or null Servers list becomes an empty list, giving an empty dropdown.
            // ServerId is each option's value and SystemNameWithIp its text.
            return new SelectList(servers == null || servers.Servers == null ? new List<Models.Servers.ServerModel>() : servers.Servers, "ServerId", "SystemNameWithIp");
        }
	}
}
