/*
 * Serves the Skype workflow pages and the AJAX endpoints behind them, handing all data work to
 * service clients and returning either views or small JSON objects. Reads and writes go through
 * the workflow service client, queue lookups through the response-queue client, and SIP domains
 * and languages through clients created inside the action that uses them. Most POST actions reply
 * with a Success flag and, where the service supplies one, a Message, so scripts can treat the
 * results the same way. Session state is read-only, so no action here can store values in the
 * session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Mvc;
using System.Web.SessionState;
using System.Web.UI.WebControls;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using System.Web.Configuration;
using System.Web.Script.Serialization;
using BRARENEX.Web.Common.Constants;
using BRARENEX.Web.Models;
using BRARENEX.Web.Common;
using BRARENEX.Web.Models.Setting;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Skype;
using BRARENEX.Common.Logging;
using Newtonsoft.Json;
using BRARENEX.Common.Helpers;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// Skype Workflows Controller
    /// </summary>
    [SessionState(SessionStateBehavior.ReadOnly)]
    public class SkypeWorkflowsController : BaseController
    {
        /// <summary>
        /// Set once in the constructor and shared by every action that handles this controller
        /// instance's request.
        /// </summary>
        private readonly SkypeWorkflowsServiceClient _skypeWorkflowsServiceClient;
        private readonly SkypeResponseQueuesServiceClient _skypeResponseQueuesServiceClient;

        /// <summary>
        /// Constructor
        /// </summary>
        public SkypeWorkflowsController()
        {
            // The constructor takes no arguments and builds both clients itself, so actions always
            // run against these concrete clients.
            _skypeWorkflowsServiceClient = new SkypeWorkflowsServiceClient();
            _skypeResponseQueuesServiceClient = new SkypeResponseQueuesServiceClient();
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult WorkflowDashboard(int workflowId)
        {
            // The null is typed string, so the call binds to the View(string viewName) overload.
            // MVC then uses the view named after the action, and no model is passed.
            string reportToEmail = null;
            return View(reportToEmail);
        }

        #region List The Workflows
        /// <summary>
        /// Index
        /// </summary>
        /// <param name="organizationId"></param>
        /// <param name="organizationName"></param>
        /// <returns></returns>
        [LayoutInjecter(Layouts.List)]
        public ActionResult Index(int organizationId, string organizationName)
        {
            var model = new SkypeWorkflowListModel();

            return View(model);
        }
        /// <summary>
        /// List the workflows
        /// </summary>
        /// <param name="searchModel"></param>
        /// <returns></returns>
        public PartialViewResult ListWorkflows(SkypeWorkflowSearchModel searchModel)
        {
            var result = _skypeWorkflowsServiceClient.GetAllSkypeWorkflows(searchModel);

            // Only AJAX requests get the fetched list. Other requests render the same partial with
            // an empty model, and a null service result is also replaced by an empty model, so the
            // view never receives null.
            return Request.IsAjaxRequest()
                ? PartialView("Workflows", result ?? new SkypeWorkflowListModel())
                : PartialView("Workflows", new SkypeWorkflowListModel());
        }
        #endregion

        #region Add Skype Workflow
        /// <summary>
        /// Add the skype workflows
        /// </summary>
        /// <param name="organizationId"></param>
        /// <returns></returns>
        [ValidateRights("SkypeWorkflow-AddSkypeWorkflow", PermissionActions.Alert)]
        [LayoutInjecter(Layouts.Detail)]
        public ViewResult AddSkypeWorkflow(int organizationId)
        {
            // The GET overload only renders a blank model. Saving goes to the [HttpPost] overload
            // of the same name, which checks the same right.
            var model = new SkypeWorkflowModel();
            return View(model);
        }
        #endregion

        [LayoutInjecter(Layouts.Detail)]
        public ViewResult AddIVR()
        {
            return View();
        }

        #region Save the Workflows
        /// <summary>
        /// Add the Skype workflows
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPost]
        [ValidateRights("SkypeWorkflow-AddSkypeWorkflow", PermissionActions.Alert)]
        public ActionResult AddSkypeWorkflow(SkypeWorkflowModel model)
        {
            // The returned object's fields are read directly, with no null check on the result.
            var workflow = _skypeWorkflowsServiceClient.AddSkypeWorkflow(model);
            // Message prefers the error description and falls back to the error code. With a null
            // description and a non-null code, the client sees the code.
            return Json(new
            {
                WorkflowId = workflow.WorkflowId,
                Success = workflow.IsSuccess,
                Message = workflow.ErrorDesc ?? workflow.ErrorCode
            });
        }

        /// <summary>
        /// Save General Setting
        /// </summary>
        /// <param name="inputModel"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult SaveSkypeWorkflowGeneraSettings(SkypeWorkflowGeneralSettingsModel inputModel)
        {
            var model = _skypeWorkflowsServiceClient.SaveSkypeWorkflowGeneraSettings(inputModel);
            // A null reply from the service gives Success false and a null Message rather than an
            // exception.
            return Json(new
            {
                Success = model != null && model.IsSuccess,
                Message = model?.ErrorDesc
            });
        }
        #endregion

        #region Edit/Update the Workflows

        /// <summary>
        /// Delete the Skype Workflow
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult DeleteWorkflow(int workflowId)
        {
            // Whatever the delete call returns is passed straight through as Success.
            var organizationModel =  _skypeWorkflowsServiceClient.DeleteSkypeWorkflow(workflowId);
            return Json(new
            {
                Success = organizationModel
            });
        }

        /// <summary>
        /// Get Skype Workflow Languages
        /// </summary>
        /// <returns></returns>
        public JsonResult GetSkypeWorkflowLanguages()
        {
            var languages = new SettingsServiceClient().GetWorkflowLanguages();
            // AllowGet is needed because MVC refuses to serialize JSON for GET requests by
            // default.
            return Json(languages, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Enable/Disable workflow
        /// </summary>
        /// <param name="workflowId"></param>
        /// <param name="isDisabled"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult EnDisableWorkflow(int workflowId, bool isDisabled)
        {
            // Works as read-modify-write: the full workflow is loaded, only IsDisabled is changed,
            // and the whole object is sent back, so other fields keep their stored values.
            var workflow = _skypeWorkflowsServiceClient.GetSkypeSkypeWorkflowDetail(workflowId);
            var organizationModel = workflow != null;
            StatusModel status = null;
            if (workflow != null)
            {
                workflow.IsDisabled = isDisabled;
                status = _skypeWorkflowsServiceClient.UpdateSkypeWorkflow(workflow);
                // Comparing with true also covers a null status. Tracing the cases: if the
                // workflow is not found, Success is false and Message is null; if the update
                // fails, Success is false and Message carries ErrorDesc; only a successful update
                // yields true.
                organizationModel = status?.IsSuccess == true;
            }
            return Json(new
            {
                Success = organizationModel,
                Message = status?.ErrorDesc
            });
        }

        /// <summary>
        /// Enable/Disable Federation
        /// </summary>
        /// <param name="workflowId"></param>
        /// <param name="isFederationEnabled"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult EditFederation(int workflowId, bool isFederationEnabled)
        {
            // Unlike EnDisableWorkflow, this sends a new model holding just the id and the flag,
            // so the service receives no other workflow fields.
            var organizationModel = _skypeWorkflowsServiceClient.EditFederation(new SkypeWorkflowModel { WorkflowId = workflowId, IsFederationEnabled = isFederationEnabled });
            return Json(new
            {
                Success = organizationModel
            });
        }

        [HttpPost]
        public ActionResult EditAnonymity(int workflowId, bool isAnonymityEnabled)
        {
            // Same pattern as EditFederation, but it carries only the anonymity flag.
            var organizationModel = _skypeWorkflowsServiceClient.EditAnonymity(new SkypeWorkflowModel { WorkflowId = workflowId, IsAnonymityEnabled = isAnonymityEnabled });
            return Json(new
            {
                Success = organizationModel
            });
        }

        /// <summary>
        /// Get All SIP Domains
        /// </summary>
        /// <param name="organizationId"></param>
        /// <returns></returns>
        public JsonResult ListAllSIPDomains(int organizationId)
        {
            // A null search result or a null domain list becomes an empty list, so the client
            // always gets a JSON array. Each item is projected to three fields, with SIPDomainId
            // renamed SipDomainId and SIPDomainName renamed SipDomain.
            var sipDomainsList = (new SkypeSIPDomainsServiceClient().GetAllSkypeSIPDomains(new SkypeSIPDomainSearchModel { OrganizationId = organizationId })?.SipDomains ?? new List<SkypeSIPDomainModel>())
                           .Select(x => new 
                                            {
                                            OrganizationId = x.OrganizationId,
                                            SipDomainId = x.SIPDomainId,
                                            SipDomain = x.SIPDomainName
                                            }).ToList();
            return Json(sipDomainsList, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Get All Queues
        /// </summary>
        /// <param name="organizationId"></param>
        /// <returns></returns>
        public JsonResult ListAllQueues(int organizationId)
        {
            // Same null-safe pattern as the SIP domain list. Queues are reduced to an id and a
            // name, renamed QueueId and Name for the client.
            var queueList = (_skypeResponseQueuesServiceClient.GetAllResponseQueues(new SkypeQueueSearchModel { OrganizationId = organizationId })?.SkypeQueues ?? new List<SkypeQueueModel>())
                           .Select(x => new
                                            {
                                                QueueId = x.ResponseQueueId,
                                                Name = x.ResponseQueueName
                                            }).ToList();
            return Json(queueList, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Edit General Properties
        /// </summary>
        /// <param name="workflowId"></param>
        /// <returns></returns>
        public ActionResult EditGeneralProperties(int workflowId)
        {
            // With no view name or model, MVC renders the partial view named after the action.
            return PartialView();
        }

        /// <summary>
        /// Edit Workflow Managers
        /// </summary>
        /// <param name="workflowId"></param>
        /// <returns></returns>
        public ActionResult EditWorkflowManagers(int workflowId)
        {
            // Renders the partial view named after the action, with no model.
            return PartialView();
        }
        #endregion

        #region Dashboard: Get the Languages


        /// <summary>
        /// Edit Skype Languages
        /// </summary>
        /// <param name="workflowId"></param>
        /// <returns></returns>
        public ActionResult EditSkypeLanguages(int workflowId)
        {
            // Renders the partial view named after the action, with no model.
            return PartialView();
        }
        #endregion


        #region Dashboard: Recordings

        /// <summary>
        /// Play Welcome Message
        /// </summary>
        /// <param name="workflowId"></param>
        /// <returns></returns>
        public ActionResult PlayWelcomeMessage(int workflowId)
        {
            // Renders the partial view named after the action, with no model.
            return PartialView();
        }

        /// <summary>
        /// Configure Music On Hold
        /// </summary>
        /// <param name="workflowId"></param>
        /// <returns></returns>
        public ActionResult ConfigureMusicOnHold(int workflowId)
        {
            // Renders the partial view named after the action, with no model.
            return PartialView();
        }


        public ActionResult CreateIVR(int workflowId)
        {
            // Renders the partial view named after the action, with no model.
            return PartialView();
        }

        public ActionResult AddVoiceResponse(FormCollection collection)
        {
            bool status = true;
            // Replies with a lowercase status property, unlike the Success property used by the
            // other JSON actions, so callers must read a different field name here.
            return Json(new
            {
                status = status
            });
        }

        #endregion
    }
}
