namespace BRARENEX.Web.Controllers
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Linq;
    using System.Web.Mvc;
    using Attributes.ActionFilter;
    using Common.Enums;
    using Common.HttpRequest;
    using Common.ServiceClients;
    using Common.Utilities;
    using Constants;
    using Models.AddOns;
    using Models.BillingConfig;
    using Models.CResource;
    using Models.Plan;
    using Models.Resource;
    using Models.Shared;

    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class PlanController : BaseController
    {
        private readonly PlanServiceClient planServiceClient;
        private readonly ServersServiceClient serversServiceClient;
        private readonly UsersServiceClient usersServiceClient;

        public PlanController()
        {
            this.planServiceClient = new PlanServiceClient(Server.Constants.Abstraction.SystemType.WebApi);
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
            planSearchDetail.PlanType = PlanType.Public;
            return this.PartialView("_ListPlans", this.planServiceClient.SearchPlans(planSearchDetail));
        }

        [HttpGet]
        [ValidateRights("Plan-AddPlan", PermissionActions.Alert)]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddPlan(int planId = 0)
        {
            this.LoadDefaults();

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
            this.ViewBag.RoleDetails = sellAddons;
            this.ViewBag.ArchTypeList = this.TempData["ArchTypeList"];
            this.ViewBag.PublicImages = this.TempData["PublicImages"];
            this.ViewBag.SelectedOperatingSystem = this.TempData["SelectedOperatingSystem"];
            this.ViewBag.ServerRolesList = this.planServiceClient.GetSelectedServerRoles(planDetail.PlanId);
            this.ViewBag.ScriptImages = this.TempData["ScriptImages"];
            this.ViewBag.Uploads = this.TempData["Uploads"];
            this.ViewBag.SelectedOsImage = this.TempData["OsImages"];
            this.ViewBag.Servers = servers;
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
            var lstCResourceDetails = this.planServiceClient.GetCResourceListOnPlan(new PlanParameterModel()
            {
                ServerId = 1,
                IsLinux = true,
            });
            var addNewCResource = new CResourceModel()
            {
                ResourceId = -1,
                ResourceName = "Add new Resource",
                IsArchived = false
            };
            lstCResourceDetails.Insert(0, addNewCResource);
            lstCResourceDetails.Add(new CResourceModel() { ResourceId = -1, IsArchived = false });
            var roles = lstCResourceDetails.Select(s =>
                                        new AyncComboboxDataOptionModel()
                                        {
                                            Id = s.ResourceId,
                                            Text = s.ResourceName
                                        }).ToList();
            return roles;
        }

        [HttpGet]
        public ActionResult CResourceResources(int cResourceId)
        {
            var resourceDetail = this.GetCResourceOptions().FirstOrDefault(x => x.Id == cResourceId);

            this.ViewBag.ResourceDetail = resourceDetail;

            this.ViewBag.ScriptImages = this.TempData["ScriptImages"];
            this.ViewBag.ArchTypeList = this.TempData["ArchTypeList"];
            this.LoadCResourcesDefaults();
            return this.PartialView("_EditCResource");
        }

        [HttpPost]
        public ActionResult SavePlan(PlanModel model)
        {
            model.CreatedBy = 1;
            model.CreatedOn = DateTime.Now;
            model.ModifiedBy = 1;
            model.ModifiedOn = DateTime.Now;
            model.IsActive = true;
            model.IsArchived = false;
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
            if (planDto != null && planDto.PlanId > 0)
            {
                this.SetSuccessMessage(PlanMessages.PlanSavedSuccessfully, ToasterPositions.TopCenter, ToasterActions.Show, 5000);
                return this.SavePlanServers(model);
            }
            else
            {
                this.SetSuccessMessage(PlanMessages.PlanErrorSaved, ToasterPositions.TopCenter, ToasterActions.ErrorShow, 2500);
            }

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
            var planDto = this.planServiceClient.UpdatePlanShedule(model);
            if (planDto != null)
            {
                return this.Json(this.Response(new Response()), JsonRequestBehavior.AllowGet);
            }
            else
            {
                return this.Json(this.Response(new Response()), JsonRequestBehavior.AllowGet);
            }
        }

        [HttpPost]
        public ActionResult UpdatePlanGeneralInfo(PlanModel model)
        {
            var planDetails = new PlanModel()
            {
                PlanId = model.PlanId,
                PlanName = model.PlanName,
                Description = model.Description,
                Summary = model.Summary,
                ModifiedBy = 1,
                ModifiedOn = DateTime.Now
            };
            var planDto = this.planServiceClient.UpdatePlanGeneralInfo(planDetails);
            if (planDto != null)
            {
                this.SetSuccessMessage(PlanMessages.PlanSavedSuccessfully, ToasterPositions.TopCenter, ToasterActions.Show, 5000);
                return this.Json(this.Response(new Response()), JsonRequestBehavior.AllowGet);
            }
            else
            {
                this.SetSuccessMessage(PlanMessages.PlanErrorSaved, ToasterPositions.TopCenter, ToasterActions.ErrorShow, 2500);
                return this.Json(this.Response(new Response()), JsonRequestBehavior.AllowGet);
            }
        }

        public ActionResult DeletePlan(int planId)
        {
            this.planServiceClient.DeletePlan(new PlanModel { PlanId = planId });
            this.SetSuccessMessage("", ToasterPositions.TopCenter, ToasterActions.ListHide);
            return new EmptyResult();
        }

        [HttpPost]
        public ActionResult ChangePlanStatus(int planId, bool isAvailable)
        {
            return this.Json(this.Response(this.planServiceClient.ChangePlanStatus(new PlanModel()
            {
                PlanId = planId,
                IsActive = isAvailable,
            })), JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetAllPlans()
        {
            NameValueCollection queryString = Request.QueryString;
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
            return this.View(this.planServiceClient.ComparePlan(selected));
        }

        [HttpPost]
        public ActionResult CopyPlan(int planId)
        {
            var plan = this.planServiceClient.CopyPlan(new PlanLockingModel()
            {
                PlanId = planId,
                CreatedBy = 1
            });
            return this.Json(this.Response(plan));
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult ImportPlan()
        {
            return this.View();
        }

        public PartialViewResult ListImportPlans(PlanSearchModel planSearchDetail)
        {
            planSearchDetail.PlanType = PlanType.All;
            return this.PartialView("_ListImportedPlans", this.planServiceClient.SearchPlans(planSearchDetail));
        }

        [HttpPost]
        public ActionResult SaveIpmortPlan(string selected)
        {
            return this.Json(this.Response(this.planServiceClient.ImportPlans(selected)));
        }
    }
}
