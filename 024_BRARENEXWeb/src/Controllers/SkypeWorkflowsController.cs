using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Mvc;
using System.Web.SessionState;
using System.Web.UI.WebControls;
using BRARENEX.Skype.Models.FilterEntities;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ExtentionMethodHelpers;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Utilities;
using System.Web.Configuration;
using System.Web.Script.Serialization;
using BRARENEX.Common.FileTransfer;
using BRARENEX.Notification.Models.Messages;
using BRARENEX.Web.Common.Constants;
using BRARENEX.Web.Helpers;
using BRARENEX.Web.Models;
using BRARENEX.Web.Common;
using BRARENEX.Web.Models.Setting;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Skype;
using BRARENEX.Web.Models.Tag;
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
        private readonly SkypeWorkflowsServiceClient _skypeWorkflowsServiceClient;
        private readonly SkypeResponseQueuesServiceClient _skypeResponseQueuesServiceClient;

        /// <summary>
        /// Constructor
        /// </summary>
        public SkypeWorkflowsController()
        {
            _skypeWorkflowsServiceClient = new SkypeWorkflowsServiceClient();
            _skypeResponseQueuesServiceClient = new SkypeResponseQueuesServiceClient();
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult WorkflowDashboard(int workflowId)
        {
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
            var filter = (SkypeWorkflowSearchFilter)Mapper.Map(searchModel, typeof(SkypeWorkflowSearchModel), typeof(SkypeWorkflowSearchFilter));

            filter.Skip = searchModel.iDisplayStart;
            filter.Take = searchModel.iDisplayLength;
            filter.IsPagingEnabled = true;
            filter.DirectionSortOrder = searchModel.sSortDir_0 == "desc" ? Common.Enums.DirectionSortOrder.Descending : Common.Enums.DirectionSortOrder.Ascending;
            filter.ColumnSortOrder = searchModel.iSortCol_0 != 0 ? Convert.ToInt32(searchModel.mDataProp_0) : ((int)SkypeWorkflowColumnName.WorkflowName);

            var result = _skypeWorkflowsServiceClient.ListSkypeWorkflows(filter).FlattenModelObject<SkypeWorkflowModel>();
            
            return Request.IsAjaxRequest()
                ? PartialView(ControllerConstants.Workflows, new SkypeWorkflowListModel
                {
                    Total = result.Count > 0 ? result[0].Total : 0,
                    sEcho = searchModel.sEcho,
                    DataSource = result,
                })
                : PartialView(ControllerConstants.Workflows, new SkypeWorkflowListModel());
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
        public ActionResult AddSkypeWorkflow(SkypeWorkflowModel model)
        {
            var workflowId = _skypeWorkflowsServiceClient.AddSkypeWorkflow(model.Name);
            return Json(new
            {
                WorkflowId = workflowId,
                Success = true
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
            var model = (SkypeWorkflowGeneralSettingsModel)Mapper.Map(inputModel, typeof(SkypeWorkflowGeneralSettingsModel), typeof(SkypeWorkflowGeneralSettingsModel));
            return Json(new
            {
                Success = true,
                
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
            var languages = new List<IvrParcelModel>();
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
            var organizationModel = _skypeWorkflowsServiceClient.EnableDisableSkypeWorkflow(workflowId, isDisabled);
            return Json(new
            {
                Success = organizationModel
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
            var organizationModel = _skypeWorkflowsServiceClient.EditFederation(workflowId, isFederationEnabled);
            return Json(new
            {
                Success = organizationModel
            });
        }

        [HttpPost]
        public ActionResult EditAnonymity(int workflowId, bool isAnonymityEnabled)
        {
            var organizationModel = _skypeWorkflowsServiceClient.EditAnonymity(workflowId, isAnonymityEnabled);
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
            var sipDomainsList = _skypeWorkflowsServiceClient.GetOrganizationVerifiedDomains(organizationId).FlattenModelObject<SkypeSIPDomainModel>()
                           .Select(x => new 
                                            {
                                            OrganizationId = x.OrganizationId,
                                            SipDomainId = x.SipDomainId,
                                            SipDomain = x.Name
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
            var queueList = _skypeResponseQueuesServiceClient.ListAllResponseGroupQueues(organizationId).FlattenModelObject<SkypeQueueModel>()
                           .Select(x => new
                                            {
                                                QueueId = x.ResponseQueueId,
                                                Name = x.Name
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
            return PartialView();
        }

        /// <summary>
        /// Edit Workflow Managers
        /// </summary>
        /// <param name="workflowId"></param>
        /// <returns></returns>
        public ActionResult EditWorkflowManagers(int workflowId)
        {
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
            return PartialView();
        }

        /// <summary>
        /// Configure Music On Hold
        /// </summary>
        /// <param name="workflowId"></param>
        /// <returns></returns>
        public ActionResult ConfigureMusicOnHold(int workflowId)
        {
            return PartialView();
        }


        public ActionResult CreateIVR(int workflowId)
        {
            return PartialView();
        }

        public ActionResult AddVoiceResponse(FormCollection collection)
        {
            bool status = true;
            return Json(new
            {
                status = status
            });
        }

        #endregion
    }
}
