/*
 * Serves the plan pages of the site: the plan list, the add and edit editor, the resource
 * partials, JSON endpoints for saving, updating, status changes and copies, plan comparison, and
 * the list of plans offered for import. Editor actions first fill ViewBag lists through
 * LoadDefaults. They then show either a plan fetched from PlanServiceClient.GetPlan or the blank
 * model from PopulatePlanModel. SavePlan clears scripts from the posted model, saves it, then
 * writes its servers and redirects to GetDetails. Across requests, TempData carries the toaster
 * fields set by SetSuccessMessage and lists such as ArchTypeList, which actions copy into ViewBag.
 */
namespace BRARENEX.Web.Controllers
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Linq;
    using System.Web.Mvc;
    using Attributes.ActionFilter;
    using Common.Enums;
    using Common.ServiceClients;
    using Constants;
    using Models.AddOns;
    using Models.BillingConfig;
    using Models.CResource;
    using Models.Plan;
    using Models.Resource;
    using Models.Shared;

    /// <summary>
    /// Session is readable but not held for writing, so concurrent requests from one user are not
    /// queued behind each other on the session.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class PlanController : BaseController
    {
        private readonly PlanServiceClient planServiceClient;
        private readonly ServersServiceClient serversServiceClient;
        private readonly UsersServiceClient usersServiceClient;

        public PlanController()
        {
            // The clients are built with the controller, so each controller instance has its own
            // set.
            this.planServiceClient = new PlanServiceClient();
            this.serversServiceClient = new ServersServiceClient();
            this.usersServiceClient = new UsersServiceClient();
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult Index()
        {
            return this.View();
        }

        public PartialViewResult ListPlans(PlanSearchModel planSearchDetail)
        {
            // Forced to false so this list never returns import results, whatever the posted
            // search model carried.
            planSearchDetail.IsImport = false;
            return this.PartialView("_ListPlans", this.planServiceClient.GetAllPlans(planSearchDetail));
        }

        [HttpGet]
        [ValidateRights("Plan-AddPlan", PermissionActions.Alert)]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddPlan(int planId = 0)
        {
            this.LoadDefaults();

            // A planId of zero or less, or one that GetPlan cannot find, falls through to the
            // blank "Add Plan" editor.
            if (planId > 0)
            {
                this.ViewBag.UpdatePlan = 1;
                var data = this.planServiceClient.GetPlan(planId);
                if (data != null)
                {
                    return this.View(data);
                }
            }

            this.ViewBag.Title = "Add Plan";
            return this.View(this.PopulatePlanModel());
        }

        [LayoutInjecter(Layouts.Detail)]
        [HttpGet]
        [ValidateRights("Plan-UpdatePlan", PermissionActions.Alert)]
        public ActionResult EditPlan(int planId = 0)
        {
            // Shares the editor with AddPlan; ShowPlanEditor names the "AddPlan" view explicitly
            // because the default lookup would seek a view named after this action.
            return this.ShowPlanEditor(planId);
        }

        private ActionResult ShowPlanEditor(int planId = 0)
        {
            this.LoadDefaults();

            if (planId > 0)
            {
                this.ViewBag.UpdatePlan = 1;
                var data = this.planServiceClient.GetPlan(planId);
                if (data != null)
                {
                    return this.View("AddPlan", data);
                }
            }

            this.ViewBag.Title = "Add Plan";
            return this.View("AddPlan", this.PopulatePlanModel());
        }

        [HttpGet]
        public ActionResult PlanResources(PlanModel planDetail = null)
        {
            this.LoadResourcesDefaults();

            // The service returns plans, each with an ActiveResourceList, and these are flattened
            // into one list of active servers; e.g. plans holding [A active, B inactive] and [C
            // active] give [A, C].
            var plan = this.planServiceClient.SavePlanServers(planDetail);
            var servers = new List<ResourcesModel>();
            plan.ForEach(s =>
                s.ActiveResourceList.ForEach(server =>
            {
                if (server.IsActive)
                    servers.Add(server);
            }));

            var sellAddons = new List<SellAddonsModel>();

            this.ViewBag.RoleDetails = string.Empty;
            this.ViewBag.SellAddons = string.Empty;
            // RoleDetails defaults to an empty SellAddonsModel list while SellAddons stays an
            // empty string, and the view receives these whenever the posted lists are empty or
            // their first entry has no name.
            this.ViewBag.RoleDetails = sellAddons;
            // Reading TempData marks each entry for removal after this request, so later requests
            // see these values only if something keeps or sets them again.
            this.ViewBag.ArchTypeList = this.TempData["ArchTypeList"];
            this.ViewBag.PublicImages = this.TempData["PublicImages"];
            this.ViewBag.SelectedOperatingSystem = this.TempData["SelectedOperatingSystem"];
            this.ViewBag.ServerRolesList = this.planServiceClient.GetSelectedServerRoles(planDetail.PlanId);
            this.ViewBag.ScriptImages = this.TempData["ScriptImages"];
            this.ViewBag.Uploads = this.TempData["Uploads"];
            this.ViewBag.SelectedOsImage = this.TempData["OsImages"];
            this.ViewBag.Servers = servers;
            // Only the first entry decides: roles [unnamed, "Web"] leave RoleDetails as the empty
            // list even though a named role exists.
            if (planDetail.ActiveRoleList.Count > 0)
            {
                if (planDetail.ActiveRoleList.FirstOrDefault().RoleName != null)
                {
                        this.ViewBag.RoleDetails = planDetail.ActiveRoleList;
                }
            }
            if (planDetail.ActiveAddonList.Count > 0)
            {
                if (planDetail.ActiveAddonList.FirstOrDefault().AddOnName != null)
                {
                    this.ViewBag.SellAddons = planDetail.ActiveAddonList;
                }
            }

            return this.PartialView();
        }

        private List<AyncComboboxDataOptionModel> GetCResourceOptions()
        {
            // The lookup uses fixed parameters, unlike LoadDefaults, which passes an empty
            // PlanParameterModel.
            var lstCResourceDetails = this.planServiceClient.GetCResourceListOnPlan(new PlanParameterModel()
            {
                ServerId = 1,
                IsLinux = true,
            });
            var addNewCResource = new CResourceModel()
            {
                CompositeResourceId = -1,
                DisplayName = "Add new Resource"
            };
            // An "Add new Resource" entry with id -1 goes first and a nameless -1 entry goes last;
            // any lookup of -1 therefore lands on the first one.
            lstCResourceDetails.Insert(0, addNewCResource);
            lstCResourceDetails.Add(new CResourceModel() { CompositeResourceId = -1 });
            var roles = lstCResourceDetails.Select(s =>
                                        new AyncComboboxDataOptionModel()
                                        {
                                            Value = s.CompositeResourceId.ToString(),
                                            DisplayName = s.DisplayName
                                        }).ToList();
            return roles;
        }

        [HttpGet]
        public ActionResult CResourceResources(int cResourceId)
        {
            // Options are matched by their string value, e.g. cResourceId 7 finds the option whose
            // Value is "7", or null if none exists.
            var resourceDetail = this.GetCResourceOptions().FirstOrDefault(x => x.Value == cResourceId.ToString());

            this.ViewBag.ResourceDetail = resourceDetail;

            this.ViewBag.ScriptImages = this.TempData["ScriptImages"];
            this.ViewBag.ArchTypeList = this.TempData["ArchTypeList"];
            this.LoadCResourcesDefaults();
            return this.PartialView("_EditCResource");
        }

        [HttpPost]
        public ActionResult SavePlan(PlanModel model)
        {
            // The audit fields get a fixed user id of 1 and the current local time, with created
            // and modified stamps set alike.
            model.CreatedBy = 1;
            model.CreatedOn = DateTime.Now;
            model.ModifiedBy = 1;
            model.ModifiedOn = DateTime.Now;
            model.IsActive = true;
            model.IsArchived = false;
            // Scripts are cleared on the plan, each active server and each active role, so no
            // script posted from the form reaches SavePlan.
            model.Script = null;
            foreach (var server in model.ActiveServerList)
            {
                server.Script = null;
            }

            foreach (var role in model.ActiveRoleList)
            {
                role.Script = null;
            }

            var planDto = this.planServiceClient.SavePlan(model);
            // Success requires a returned plan with a positive id; the toaster goes into TempData
            // so it survives the redirect that SavePlanServers issues.
            if (planDto != null && planDto.PlanId > 0)
            {
                this.SetSuccessMessage(PlanMessages.PlanSavedSuccessfully, ToasterPositions.TopCenter, ToasterActions.Show, 5000);
                return this.SavePlanServers(model);
            }
            else
            {
                this.SetSuccessMessage(PlanMessages.PlanErrorSaved, ToasterPositions.TopCenter, ToasterActions.ErrorShow, 2500);
            }

            // On failure the view is refilled from TempData and rendered with a blank plan, so the
            // entries the user posted are not sent back.
            this.ViewBag.ArchTypeList = this.TempData["ArchTypeList"];
            this.ViewBag.PublicImages = this.TempData["PublicImages"];
            this.ViewBag.SelectedOperatingSystem = this.TempData["SelectedOperatingSystem"];
            this.ViewBag.ServerRolesList = this.TempData["AllServerRoles"];
            this.ViewBag.ScriptImages = this.TempData["ScriptImages"];
            this.ViewBag.Uploads = this.TempData["Uploads"];
            this.ViewBag.SelectedOsImage = this.TempData["OsImages"];
            return this.View("_PlanResources", this.PopulatePlanModel());
        }

        [HttpPost]
        public ActionResult UpdatePlanBillingInfo(PlanModel model)
        {
            model.ModifiedBy = 1;
            model.ModifiedOn = DateTime.Now;
            var planDto = this.planServiceClient.UpdatePlan(model);
            // A null result still answers with JSON, an empty StatusModel, so the caller always
            // gets a parseable body.
            if (planDto != null)
            {
                return this.Json(planDto, JsonRequestBehavior.AllowGet);
            }
            else
            {
                return this.Json(new StatusModel(), JsonRequestBehavior.AllowGet);
            }
        }

        [HttpPost]
        public ActionResult UpdatePlanGeneralInfo(PlanModel model)
        {
            // Only the id, names, description, summary and modified stamps are copied, so with the
            // "general" mode the service gets no other field from the form.
            var planDetails = new PlanModel()
            {
                PlanId = model.PlanId,
                DisplayName = model.DisplayName,
                Description = model.Description,
                Summary = model.Summary,
                ModifiedBy = 1,
                ModifiedOn = DateTime.Now
            };
            var planDto = this.planServiceClient.UpdatePlan(planDetails, "general");
            if (planDto != null)
            {
                this.SetSuccessMessage(PlanMessages.PlanSavedSuccessfully, ToasterPositions.TopCenter, ToasterActions.Show, 5000);
                return this.Json(planDto, JsonRequestBehavior.AllowGet);
            }
            else
            {
                this.SetSuccessMessage(PlanMessages.PlanErrorSaved, ToasterPositions.TopCenter, ToasterActions.ErrorShow, 2500);
                return this.Json(new StatusModel(), JsonRequestBehavior.AllowGet);
            }
        }

        public ActionResult DeletePlan(int planId)
        {
            this.planServiceClient.DeletePlan(planId);
            // An empty message with ListHide is left for the next page the user sees.
            this.SetSuccessMessage("", ToasterPositions.TopCenter, ToasterActions.ListHide);
            return new EmptyResult();
        }

        [HttpPost]
        public ActionResult ChangePlanStatus(int planId, bool isAvailable)
        {
            // Only the id and availability flag are sent; every other field of the model stays at
            // its default.
            return this.Json(this.planServiceClient.ChangePlanStatus(new PlanModel()
            {
                PlanId = planId,
                IsAvailable = isAvailable,
            }), JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetAllPlans()
        {
            NameValueCollection queryString = Request.QueryString;
            // The raw query string goes to the service unchanged, so paging and filtering keys are
            // whatever the client sent.
            return this.Json(this.planServiceClient.GetAllPlansOfUser(queryString), JsonRequestBehavior.AllowGet);
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult GetDetails(int planId, string type = "my")
        {
            return this.View(this.planServiceClient.GetPlan(planId));
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult ComparePlan(string selected)
        {
            // "3,,5" yields plans 3 and 5, unknown ids are dropped and a null string gives an
            // empty list; a non-numeric id makes int.Parse throw FormatException.
            return this.View((selected ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(id => this.planServiceClient.GetPlan(int.Parse(id))).Where(plan => plan != null).ToList());
        }

        [HttpPost]
        public ActionResult CopyPlan(int planId)
        {
            var plan = this.planServiceClient.CopyPlan(planId);
            return this.Json(plan);
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult ImportPlan()
        {
            return this.View();
        }

        public PartialViewResult ListImportPlans(PlanSearchModel planSearchDetail)
        {
            // the plans the user's owner offers it (those it may buy), not its own
            var plans = new PurchasedPlanServiceClient().GetPlansToPurchase(planSearchDetail) ?? new PlansModel();
            // A missing result or plan list becomes empty rather than null, so the filtering below
            // cannot fail on null.
            var offered = (plans.Plans ?? new List<PlanModel>()).Where(p => p.OwnerId != this.UserContext.UserId).ToList();
            // The total drops by the number of the user's own plans removed from this page: total
            // 10, page of 4 with 1 owned gives 10 − (4 − 3) = 9; with no list the difference is 0.
            plans.TotalRecords -= (plans.Plans ?? offered).Count - offered.Count;
            plans.Plans = offered;
            return this.PartialView("_ListImportedPlans", plans);
        }

        #region Helpers

        /// <summary>
        /// The lists the plan editor offers: the resources of the catalogue, the composite
        /// resources and the recurring durations.
        /// </summary>
        private void LoadDefaults()
        {
            this.LoadResourcesDefaults();
            // Composite resources are fetched with an empty parameter model, i.e. without the
            // fixed server filter used by GetCResourceOptions.
            this.ViewBag.CompositeResources = this.planServiceClient.GetCResourceListOnPlan(new PlanParameterModel());
        }

        private void LoadResourcesDefaults()
        {
            var resources = new ResourceServiceClient().GetAllResources(new ResourceSearchModel());
            // A null response or null Resources yields an empty list, so the views can always
            // enumerate ViewBag.Resources.
            this.ViewBag.Resources = resources?.Resources ?? new List<ResourceModel>();
        }

        private void LoadCResourcesDefaults()
        {
            this.LoadResourcesDefaults();
        }

        /// <summary>
        /// A new plan: available to all users, with no resources and no prices yet.
        /// </summary>
        private PlanModel PopulatePlanModel()
        {
            // The lists start empty rather than null, so the editor view can enumerate them for a
            // plan that has none yet.
            return new PlanModel
            {
                IsAvailable = true,
                VisibleToUsers = true,
                Resources = new List<PlanResourceModel>(),
                ResourceComponents = new List<PlanResourceComponentModel>(),
                BillingDetails = new ItemBillingDetailsModel { RecurringDurations = new List<ItemRecurringDurationsModel>() }
            };
        }

        /// <summary>
        /// Leaves a message for the next page the user sees.
        /// </summary>
        private void SetSuccessMessage(string message, ToasterPositions position, ToasterActions action, int duration = 0)
        {
            // The four keys are read as a set by the next page; a duration of 0 is stored when the
            // caller passes none.
            this.TempData["ToasterMessage"] = message;
            this.TempData["ToasterPosition"] = position;
            this.TempData["ToasterAction"] = action;
            this.TempData["ToasterDuration"] = duration;
        }

        /// <summary>
        /// Writes the servers chosen for the saved plan and shows the plan.
        /// </summary>
        private ActionResult SavePlanServers(PlanModel model)
        {
            // The service result is discarded; the redirect uses the PlanId carried by the model
            // passed in.
            this.planServiceClient.SavePlanServers(model);
            return this.RedirectToAction("GetDetails", new { planId = model.PlanId });
        }

        #endregion

        [HttpPost]
        public ActionResult SaveIpmortPlan(string selected)
        {
            // The selection string goes to the service as posted, and its result is returned as
            // JSON to the caller.
            return this.Json(this.planServiceClient.SaveImportPlan(selected));
        }
    }
}
