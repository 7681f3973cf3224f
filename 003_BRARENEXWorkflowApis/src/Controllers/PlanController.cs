using BRARENEX.Common.Constants;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.Plan;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// Every plan action is routed under "plans" and checked by ValidateRights first.
    /// </summary>
    [RoutePrefix("plans")]
    [ValidateRights]
    public class PlanController : BaseController
    {
        private readonly IUserPermissionsTransaction _userPermTransaction;
        private readonly IPlanTransaction _planTransaction;
        private readonly ISoldPlanTransaction _soldPlanTransaction;
        private readonly IUserTransaction _userTransaction;
        private readonly IItemRecurringDurationsTransaction _itemRecurringDurationsTransaction;
        private readonly IPurchasedPlanTransaction _purchasedPlanTransaction;

        /// <summary>
        /// The parameter order differs from the field order, but constructor injection matches
        /// parameters by type, so either order works.
        /// </summary>
        public PlanController(IPlanTransaction planTransaction, IUserPermissionsTransaction userPermTransaction,
            IUserTransaction userTransaction, ISoldPlanTransaction soldPlanTransaction,
            IItemRecurringDurationsTransaction itemRecurringDurationsTransaction, IPurchasedPlanTransaction purchasedPlanTransaction)
        {
            _planTransaction = planTransaction;
            _userPermTransaction = userPermTransaction;
            _userTransaction = userTransaction;
            _soldPlanTransaction = soldPlanTransaction;
            _itemRecurringDurationsTransaction = itemRecurringDurationsTransaction;
            _purchasedPlanTransaction = purchasedPlanTransaction;
        }

        /// <summary>
        ///     Adds new plan (POST plan)
        /// </summary>
        /// <param name="input">PlanDto</param>
        /// <returns>HttpResponseMessage</returns>
        [Route("")]
        [HttpPost]
        [Audit("Plans", "AddPlan", "", "input.DisplayName")]
        [ValidateModel]
        public HttpResponseMessage AddPlan(PlanDto input)
        {
            input.OwnerId = ApiUserOwnerId;
            input.ApiUserId = ApiUserId;
            var result = _planTransaction.AddPlan(input);
            return Request.CreateResponse(result.IsSuccess ? HttpStatusCode.Created : HttpStatusCode.BadRequest, result);
        }

        /// <summary>
        ///     Updates an existing plan.
        /// </summary>
        /// <param name="planId">plan id</param>
        /// <param name="input">PlanDto</param>
        /// <param name="updateType">Whether to update prices and/or plan variations</param>
        /// <returns></returns>
        [Route("")]
        [Route("{planId:int:min(1)}")]
        [HttpPut]
        [Audit("Plans", "UpdatePlan", "", "input.DisplayName")]
        [ValidateModel]
        public HttpResponseMessage UpdatePlan(int planId, PlanDto input, string updateType = "")
        {
            if (!IsOwnPlan(planId))
            {
                return Request.CreateResponse(HttpStatusCode.NotFound);
            }

            input.PlanId = planId;
            input.UpdateType = updateType;
            input.ApiUserId = ApiUserId;
            var result = _planTransaction.UpdatePlan(input);
            return Request.CreateResponse(result.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.BadRequest, result);
        }

        /// <summary>
        ///     Get plan details
        /// </summary>
        /// <param name="planId"></param>
        /// <returns>HttpResponseMessage</returns>
        [Route("{planId:int:min(1)}", Name = "GetPlanDetails")]
        [HttpGet]
        public HttpResponseMessage GetPlanDetails(int planId)
        {
            // the owner's plan, or one the caller may buy or has bought
            var plan = _planTransaction.GetPlanDetails(planId);
            if (plan == null || !(IsHost || plan.OwnerId == ApiUserOwnerId
                                  || _planTransaction.IsPlanVisibletoUser(planId, ApiUserOwnerId)
                                  || _soldPlanTransaction.IsPlanSoldtoUser(planId, ApiUserOwnerId, 0)))
            {
                return Request.CreateResponse(HttpStatusCode.NotFound);
            }

            return Request.CreateResponse(HttpStatusCode.OK, plan);
        }

        /// <summary>
        ///     Deletes singular plan. If child elements don't exist.
        /// </summary>
        /// <param name="planId">plan id</param>
        /// <returns>HttpResponseMessage</returns>
        [Audit("Plans", "DeletePlan", "planId", "")]
        [Route("{planId:int:min(1)}")]
        [HttpDelete]
        public HttpResponseMessage DeletePlan(int planId)
        {
            if (!IsOwnPlan(planId))
            {
                return Request.CreateResponse(HttpStatusCode.NotFound);
            }

            var result = _planTransaction.DeletePlan(planId, ApiUserId);
            return Request.CreateResponse(result.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.BadRequest, result);
        }

        /// <summary>
        ///     Returns list of plans
        /// </summary>
        /// <param name="searchDto">PlanSearchDto</param>
        /// <returns>HttpResponseMessage</returns>
        [Route("")]
        [HttpGet]
        [ValidateModel]
        public HttpResponseMessage GetAllPlans([FromUri] PlanSearchDto searchDto)
        {
            searchDto = searchDto ?? new PlanSearchDto();
            searchDto.OwnerId = ApiUserOwnerId;
            searchDto.IsAvailable = false;
            return Request.CreateResponse(HttpStatusCode.OK, _planTransaction.GetAllPlans(searchDto));
        }

        /// <summary>
        /// Returns master user summary list for stats
        /// </summary>
        /// <returns>HttpResponseMessage</returns>
        [HttpGet]
        [Route("stats")]
        [ValidateModel]
        public HttpResponseMessage GetAllStats()
        {
            return Request.CreateResponse(HttpStatusCode.OK, _planTransaction.ListStats(new StatsSearchDto { OwnerId = ApiUserOwnerId }));
        }

        /// <summary>
        /// Returns single user summary list for stats
        /// </summary>
        /// <returns>HttpResponseMessage</returns>
        [Route("stats/{ownerId:int:min(1)}")]
        [HttpGet]
        [ValidateModel]
        public HttpResponseMessage GetAllStatsUserList(int ownerId, [FromUri] StatsUserSearchDto statsUserSearchDto)
        {
            statsUserSearchDto = statsUserSearchDto ?? new StatsUserSearchDto();
            statsUserSearchDto.OwnerId = IsHost ? ownerId : ApiUserOwnerId;
            return Request.CreateResponse(HttpStatusCode.OK, _planTransaction.ListStatsUsersList(statsUserSearchDto));
        }

        /// <summary>
        ///     Checks whether the passed plan name is available
        /// </summary>
        /// <param name="planName">plan name to check</param>
        /// <returns></returns>
        [HttpGet]
        [Route("plan-names/{planName}")]
        public HttpResponseMessage IsPlanNameAvailable(string planName)
        {
            return Request.CreateResponse(HttpStatusCode.OK, _planTransaction.IsPlanNameAvailable(planName, ApiUserOwnerId));
        }

        /// <summary>
        ///     Imports the plans the caller's owner offers it: each becomes the caller's own plan
        /// </summary>
        /// <param name="selectedPlans">the selected plans' ids, comma-separated</param>
        /// <returns>HttpResponseMessage</returns>
        [HttpPost]
        [ValidateModel]
        [Route("import/{selectedPlans}")]
        [Audit("Plans", "SaveImportPlan", "", "selectedPlans")]
        public HttpResponseMessage SaveImportPlan(string selectedPlans)
        {
            // the selected plans (their ids, comma-separated) are those the caller's owner offers it (as to buy); each
            // becomes the caller's own plan under its name, with its resources, limits and prices
            var ids = (selectedPlans ?? string.Empty).Split(',').Select(id => id.Trim()).ToList();
            var offered = _purchasedPlanTransaction.GetPlansToPurchase(ApiUserId, new PlanSearchDto()).Plans
                .Where(p => p.OwnerId != ApiUserOwnerId && ids.Contains(p.PlanId.ToString())).ToList();
            var imported = offered.Select(p =>
            {
                var plan = _planTransaction.GetPlanDetails(p.PlanId);
                plan.PlanId = 0;
                plan.OwnerId = ApiUserOwnerId;
                plan.ApiUserId = ApiUserId;
                plan.VisibleToUserIds = new List<int>();
                return _planTransaction.SaveImportPlan(plan);
            }).ToList();
            var refused = imported.FirstOrDefault(p => !p.IsSuccess);
            return refused != null || imported.Count == 0
                ? Request.CreateResponse(HttpStatusCode.BadRequest, refused ?? new StatusDto { IsSuccess = false, ErrorCode = "PlanNotFound", Message = ValidationMessages.NotFound, ErrorDesc = ValidationMessages.NotFound })
                : Request.CreateResponse(HttpStatusCode.OK, new StatusDto { IsSuccess = true, StatusDetail = string.Join(",", imported.Select(p => p.PlanId)) });
        }

        /// <summary>
        ///     Copies an existing plan
        /// </summary>
        /// <param name="planId">To be copied plan id</param>
        /// <returns></returns>        
        [HttpPost]
        [Route("{planId:int:min(1)}/copy")]
        public HttpResponseMessage CopyPlan(int planId)
        {
            if (!IsOwnPlan(planId))
            {
                return Request.CreateResponse(HttpStatusCode.NotFound);
            }

            // the copy takes the first name "Copy of <name>" (then "Copy (2) of <name>", …) that is free
            var plan = _planTransaction.GetPlanDetails(planId);
            var name = "Copy of " + plan.DisplayName;
            for (var i = 2; !_planTransaction.IsPlanNameAvailable(name, ApiUserOwnerId).IsSuccess; i++)
            {
                name = string.Format("Copy ({0}) of {1}", i, plan.DisplayName);
            }

            plan.PlanId = 0;
            plan.DisplayName = name;
            plan.SystemName = name;
            plan.ApiUserId = ApiUserId;
            var result = _planTransaction.AddPlan(plan);
            return Request.CreateResponse(result.IsSuccess ? HttpStatusCode.Created : HttpStatusCode.BadRequest, result);
        }

        /// <summary>
        /// Returns plan recurring durations
        /// </summary>
        /// <param name="planId">plan Id</param>
        /// <returns>HttpResponseMessage</returns>
        [Route("{planId:int:min(1)}/recurring-durations")]
        [HttpGet]
        public HttpResponseMessage GetItemRecurringDurations(int planId)
        {
            return Request.CreateResponse(HttpStatusCode.OK, _itemRecurringDurationsTransaction.GetItemRecurringDurations(planId, "plan", ApiUserOwnerId));
        }

        /// <summary>
        /// Whether the plan exists and is the caller's (any plan, for the host).
        /// </summary>
        private bool IsOwnPlan(int planId)
        {
            var plan = _planTransaction.GetPlanDetails(planId);
            return plan != null && (IsHost || plan.OwnerId == ApiUserOwnerId);
        }
    }
}
