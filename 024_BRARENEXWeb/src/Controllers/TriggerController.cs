/*
 * Serves the trigger management pages and their JSON endpoints by passing each request to a
 * TriggerServiceClient that the controller creates for itself. Index shows an empty search model,
 * and ListTriggers returns the matching list as a partial view. The GET AddTrigger loads an
 * existing trigger with its tags, or builds a new one. The POST AddTrigger updates or creates
 * depending on TriggerId. The remaining actions return delete results and entity, action and tag
 * lookups as JSON.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Triggers;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// Read-only session state lets requests from the same session run concurrently, but these
    /// actions cannot write session values.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class TriggerController : BaseController
    {
        private readonly TriggerServiceClient _triggerServiceClient;

        public TriggerController()
        {
            _triggerServiceClient = new TriggerServiceClient();
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult Index()
        {
            return View(new TriggerSearchModel());
        }

        public PartialViewResult ListTriggers(TriggerSearchModel searchModel)
        {
            // A missing search model is replaced with a default one, so the service never receives
            // null.
            var response = _triggerServiceClient.GetTriggers(searchModel ?? new TriggerSearchModel());

            return PartialView("_TriggerList", response);
        }

        [LayoutInjecter(Layouts.Detail)]
        [HttpGet]
        public ActionResult AddTrigger(int triggerId = 0)
        {
            var viewModel = new TriggerModel();

            // triggerId defaults to 0 when the query omits it, and 0 means a new trigger.
            if (triggerId != 0)
            {
                viewModel = _triggerServiceClient.GetTrigger(triggerId);
                // Tags are fetched by the trigger's entity id, not by its trigger id.
                viewModel.TriggerTags = _triggerServiceClient.GetTriggerTags(viewModel.TriggerEntityId);
            }
            else
            {
                // A new trigger starts with one empty tag in its list.
                viewModel = new TriggerModel
                {
                    TriggerTags = new List<TriggerTagModel>
                    {
                        new TriggerTagModel()
                    }
                };
            }

            return View(viewModel);
        }

        [HttpPost]
        public ActionResult AddTrigger(TriggerModel model)
        {
            if (ModelState.IsValid)
            {
                int result;

                // A nonzero TriggerId updates the existing record, while 0 creates a new one.
                if (model.TriggerId != 0)
                    result = _triggerServiceClient.UpdateTrigger(model);
                else
                    result = _triggerServiceClient.CreateTrigger(model);

                return Json(result, JsonRequestBehavior.AllowGet);
            }

            // An invalid model returns 0 without calling the service.
            return Json(0, JsonRequestBehavior.AllowGet);
        }

        public ActionResult DeleteTrigger(int triggerId)
        {
            var result = _triggerServiceClient.DeleteTrigger(triggerId);
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        [HttpGet]
        public ActionResult GetTriggerTags(int triggerEntityId)
        {
            var response = _triggerServiceClient.GetTriggerTags(triggerEntityId);

            return Json(response, JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetTriggerEntities()
        {
            var entities = _triggerServiceClient.GetTriggerEntities();

            // The options are wrapped under an "entities" property, and each numeric id is
            // converted to a string for Value.
            return Json(new
            {
                entities = entities.Select(role => new AyncComboboxDataOptionModel
                {
                    DisplayName = role.EntityName,
                    Value = role.TriggerEntityId.ToString()
                })
            }, JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetTriggerActions(int triggerEntityId)
        {
            var actions = _triggerServiceClient.GetTriggerActions(triggerEntityId);

            // Here Value carries the ActionMethod string rather than a numeric id.
            return Json(new
            {
                actions = actions.Select(role => new AyncComboboxDataOptionModel
                {
                    DisplayName = role.DisplayName,
                    Value = role.ActionMethod
                })
            }, JsonRequestBehavior.AllowGet);
        }
    }
}
