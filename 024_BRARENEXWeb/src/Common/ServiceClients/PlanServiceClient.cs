namespace BRARENEX.Web.Common.ServiceClients
{
    #region References

    using BRARENEX.Common.Configurations;
    using BRARENEX.Common.Constants;
    using BRARENEX.Common.Helpers;
    using BRARENEX.Common.HttpRequest.Method;
    using BRARENEX.Common.HttpRequest.Uri;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Linq;
    using BRARENEX.Web.Models.CResource;
    using BRARENEX.Web.Models.Plan;
    using BRARENEX.Web.Models.Shared;
    using BRARENEX.Web.Resources.Controllers;

    #endregion

    /// <summary>
    /// Client for hosting plans: each method forwards one call to the back end's plans routes and
    /// returns its answer.
    /// </summary>
    public class PlanServiceClient : ServiceClientBase
    {
        #region Public Methods

        /// <summary>
        /// Unlike the update and delete methods, this returns a PlanModel rather than a
        /// StatusModel: the plan as saved, or the refusal (ErrorCode, ErrorDesc) with no PlanId.
        /// </summary>
        public PlanModel AddPlan(PlanModel planDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, PlanController.AddPlan);
            return HttpRequestHelper<PlanModel, PlanModel>.Instance.Urlsetting(url, planDetail)
                                   .HttpMethod(HttpMethod.Post).Run();
        }

        /// <summary>
        /// updateType defaults to an empty string, which writes the whole plan; "general" writes
        /// only its own fields.
        /// </summary>
        public StatusModel UpdatePlan(PlanModel planDetail, string updateType = "")
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, PlanController.UpdatePlan);
            url.AddParameter("planId", planDetail.PlanId);
            // the route refuses an empty updateType (400), so a full update sends none
            if (!string.IsNullOrEmpty(updateType))
            {
                url.AddParameter("updateType", updateType);
            }
            // the answer's HTTP status tells whether the plan was written (the back end writes no
            // success flag); a refusal reads as no answer, as the callers take it
            var status = SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, url, planDetail);
            return status.IsSuccess ? status : null;
        }

        public StatusModel DeletePlan(int planId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, PlanController.DeletePlan);
            url.AddParameter("planId", planId);
            return HttpRequestHelper<StatusModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Delete).Run();
        }

        public PlanModel GetPlanDetail(int planId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, PlanController.GetPlanDetails);
            url.AddParameter("planId", planId);
            return HttpRequestHelper<PlanModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public PlansModel GetAllPlans(PlanSearchModel searchDetail)
        {
            // The search model is sent as the query of a GET.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, PlanController.GetAllPlans);
            return HttpRequestHelper<PlansModel, PlanSearchModel>.Instance.Urlsetting(url, searchDetail)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public PlansStatsModel GetAllStats()
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, PlanController.GetAllStats);
            return HttpRequestHelper<PlansStatsModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// The stats of the users of the search model's user (its UserId).
        /// </summary>
        public PlansStatsListModel GetAllStatsUserList(BRARENEX.Web.Models.Reports.ReportsSearchModel searchModel)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, PlanController.GetAllStatsUserList);
            url.AddParameter("ownerId", searchModel.UserId);
            return HttpRequestHelper<PlansStatsListModel, BRARENEX.Web.Models.Reports.ReportsSearchModel>.Instance.Urlsetting(url, searchModel)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// IsSuccess is not part of the back end's answer; the name is free when its ErrorCode is
        /// empty.
        /// </summary>
        public StatusModel IsPlanNameAvailable(string planName)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, PlanController.IsPlanNameAvailable);
            url.AddParameter("planName", planName);
            return HttpRequestHelper<StatusModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// selectedPlans is taken as one string and is not parsed here.
        /// </summary>
        public StatusModel SaveImportPlan(string selectedPlans)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, PlanController.SaveImportPlan);
            url.AddParameter("selectedPlans", selectedPlans);
            return HttpRequestHelper<StatusModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Post).Run();
        }

        /// <summary>
        /// Copies the plan under the first free "Copy of" name and returns the copy.
        /// </summary>
        public PlanModel CopyPlan(int planId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, PlanController.CopyPlan);
            url.AddParameter("planId", planId);
            return HttpRequestHelper<PlanModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Post).Run();
        }
        /// <summary>
        /// Adds the plan, or writes it when it has an id; the new plan's id is written back to the
        /// model. The answer is the plan as saved, or the refusal.
        /// </summary>
        public PlanModel SavePlan(PlanModel planDetail)
        {
            if (planDetail.PlanId > 0)
            {
                var status = UpdatePlan(planDetail);
                return status != null && string.IsNullOrEmpty(status.ErrorCode) ? GetPlanDetail(planDetail.PlanId) : null;
            }

            var saved = AddPlan(planDetail);
            if (saved != null && saved.PlanId > 0)
            {
                planDetail.PlanId = saved.PlanId;
            }
            return saved;
        }

        /// <summary>
        /// The servers chosen for the plan. The back end keeps a plan's resources, not servers, so
        /// they are handed back to the page as chosen.
        /// </summary>
        public List<PlanServerModel> SavePlanServers(PlanModel planDetail)
        {
            return planDetail.ActiveServerList ?? new List<PlanServerModel>();
        }

        /// <summary>
        /// The server roles the plan's resources are provisioned with (their server types).
        /// </summary>
        public List<PlanRoleModel> GetSelectedServerRoles(int planId)
        {
            var plan = planId > 0 ? GetPlanDetail(planId) : null;
            return (plan?.Resources ?? new List<PlanResourceModel>())
                .Where(r => !string.IsNullOrEmpty(r.ServerType))
                .Select(r => r.ServerType).Distinct()
                .Select(roleName => new PlanRoleModel { RoleName = roleName }).ToList();
        }

        /// <summary>
        /// The composite resources a plan can hold.
        /// </summary>
        public List<CResourceModel> GetCResourceListOnPlan(PlanParameterModel parameters)
        {
            var cResources = new CResourceServiceClient().GetAllCResources(new CResourceSearchModel());
            return cResources?.CompositeResources?.ToList() ?? new List<CResourceModel>();
        }

        /// <summary>
        /// Makes the plan available (or not) by its IsAvailable, keeping the rest of it.
        /// </summary>
        public StatusModel ChangePlanStatus(PlanModel planDetail)
        {
            var plan = GetPlanDetail(planDetail.PlanId);
            if (plan == null)
            {
                return StatusModel.ErrorStatus("PlanNotFound");
            }
            plan.IsAvailable = planDetail.IsAvailable;
            return UpdatePlan(plan);
        }

        /// <summary>
        /// The user's plans as the options of a drop-down, those whose name holds the "text" of the
        /// query when it has one.
        /// </summary>
        public AyncComboboxDataModel GetAllPlansOfUser(NameValueCollection queryString)
        {
            var plans = GetAllPlans(new PlanSearchModel { DisplayName = queryString["text"], IsImport = false });
            return new AyncComboboxDataModel
            {
                Data = (plans?.Plans ?? new List<PlanModel>())
                    .Select(p => new AyncComboboxDataOptionModel { DisplayName = p.DisplayName, Value = p.PlanId.ToString() }).ToList()
            };
        }
        #endregion Public Methods

        #region Internal Methods

        /// <summary>
        /// Internal lookup used within the web layer, as GetPlanDetail.
        /// </summary>
        internal PlanModel GetPlan(int planId)
        {
            return GetPlanDetail(planId);
        }

        #endregion Internal Methods
    }
}
