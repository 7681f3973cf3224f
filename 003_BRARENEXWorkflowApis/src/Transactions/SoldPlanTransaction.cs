using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.Workflow.Apis.Models.Plan;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using DCore = BRARENEX.DAL.Core;
using DEntities = BRARENEX.DAL.Entities;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Plans sold to customers: a sale, its billing details, enabling and disabling it and
    /// switching it to another plan, and the records consumed against it. A plan is sold by its
    /// owner to the owner's own customers, within what the owner still holds (the quota report)
    /// unless the owner is the host.
    /// </summary>
    public class SoldPlanTransaction : TransactionBase, ISoldPlanTransaction
    {
        #region Constants

        /// <summary>
        /// Role id of the host (UserRoleEnum.Host), whose plans are not bound by a quota.
        /// </summary>
        private const int HostRoleId = 1;

        #endregion

        #region Sold plans

        /// <summary>
        /// Sells the plan to the user (by UserId, else by UserName). Refused (IsSuccess false, a
        /// StatusCode and Message) when the user or plan is missing, the user is not a customer of
        /// the plan's owner, or the owner does not hold enough of the plan's resources
        /// (ViolationResource tells which).
        /// </summary>
        public SoldPlanDto AddSoldPlan(SoldPlanDto soldPlanDetails)
        {
            int soldPlanId;
            using (var scope = new DCore.UnitOfWorkScope())
            {
                var user = soldPlanDetails.UserId > 0
                    ? scope.Repository<DEntities.User>().GetById(soldPlanDetails.UserId)
                    : scope.Repository<DEntities.User>().FirstOrDefault(u => string.Equals(u.UserName, soldPlanDetails.UserName, StringComparison.OrdinalIgnoreCase));
                var plan = scope.Repository<DEntities.Plan>().GetById(soldPlanDetails.PlanId);
                if (user == null || user.IsDeleted)
                {
                    return Refused(soldPlanDetails, "UserNotFound", "The user was not found.");
                }
                if (plan == null)
                {
                    return Refused(soldPlanDetails, "PlanNotFound", "The plan was not found.");
                }
                if (user.OwnerId != plan.OwnerId)
                {
                    return Refused(soldPlanDetails, "NotOwnCustomer", string.Format("{0} is not a customer of the plan's owner.", user.UserName));
                }

                var quantity = Math.Max(soldPlanDetails.Quantity, 1);
                ResourceQtyViolationReportDto violation;
                if (!IsQuotaOkForPlan(scope, plan, plan.PlanId, quantity, 0, 0, soldPlanDetails.ApiUserId, out violation))
                {
                    soldPlanDetails.ViolationResource = violation;
                    return Refused(soldPlanDetails, "QuotaExceeded", "The plan's owner does not hold enough of its resources.");
                }

                var soldPlan = new DEntities.SoldPlan
                {
                    PlanId = plan.PlanId,
                    PlanName = plan.DisplayName,
                    UserId = user.UserId,
                    UserName = user.UserName,
                    Quantity = quantity,
                    OwnerId = plan.OwnerId,
                    SoldDate = DateTime.UtcNow,
                    IsDisabled = false,
                    AddedBy = soldPlanDetails.ApiUserId,
                    ZohoPlanId = soldPlanDetails.ZohoPlanId,
                    ZohoSubscriptionId = soldPlanDetails.ZohoSubscriptionId
                };
                scope.Repository<DEntities.SoldPlan>().Insert(soldPlan);
                soldPlanId = soldPlan.SoldPlanId;

                var billing = soldPlanDetails.BillingDetails ?? new SoldPlanBillingDetailDto();
                billing.SoldPlanId = soldPlanId;
                billing.Quantity = quantity;
                SaveBillingDetails(scope, soldPlan, billing);
                scope.Commit();
            }

            return GetSoldPlanDetails(soldPlanId);
        }

        /// <summary>
        /// The sold plan with its billing details; null when there is none.
        /// </summary>
        public SoldPlanDto GetSoldPlanDetails(int soldPlanId)
        {
            using (var scope = new DCore.UnitOfWorkScope(true))
            {
                var soldPlan = scope.Repository<DEntities.SoldPlan>().GetById(soldPlanId);
                return soldPlan == null ? null : ToDto(scope, soldPlan);
            }
        }

        /// <summary>
        /// Deletes the sold plan with its billing details and the add-ons sold on it.
        /// </summary>
        public SoldPlanStatusDto DeleteSoldPlan(int apiUserId, int soldPlanId)
        {
            using (var scope = new DCore.UnitOfWorkScope())
            {
                var soldPlan = scope.Repository<DEntities.SoldPlan>().GetById(soldPlanId);
                if (soldPlan == null)
                {
                    return new SoldPlanStatusDto { IsSuccess = false, StatusCode = "SoldPlanNotFound", ErrorCode = "SoldPlanNotFound" };
                }

                scope.Execute("DELETE FROM \"addon\" WHERE soldplanid = @soldPlanId; DELETE FROM \"soldplanbillingdetail\" WHERE soldplanid = @soldPlanId",
                    new { soldPlanId });
                scope.Repository<DEntities.SoldPlan>().Delete(soldPlan);
                scope.Commit();
                return new SoldPlanStatusDto { IsSuccess = true, StatusCode = "Success", StatusDetail = soldPlanId.ToString() };
            }
        }

        /// <summary>
        /// The sold plans of an owner's plans (of all plans for OwnerId 0), newest first, narrowed by
        /// user, plan and sold plan (ids, or names holding the text given), one page of them when
        /// PageSize is set.
        /// </summary>
        public SoldPlansDto GetAllSoldPlans(SoldPlanSearchDto searchDetails)
        {
            using (var scope = new DCore.UnitOfWorkScope(true))
            {
                var userName = searchDetails.UserName ?? string.Empty;
                var planName = searchDetails.PlanName ?? string.Empty;
                var soldPlans = scope.Repository<DEntities.SoldPlan>().FindBy(s =>
                        (searchDetails.OwnerId == 0 || s.OwnerId == searchDetails.OwnerId)
                        && (searchDetails.UserId == 0 || s.UserId == searchDetails.UserId)
                        && (searchDetails.PlanId == 0 || s.PlanId == searchDetails.PlanId)
                        && (searchDetails.SoldPlanId == 0 || s.SoldPlanId == searchDetails.SoldPlanId)
                        && (s.UserName ?? string.Empty).IndexOf(userName, StringComparison.OrdinalIgnoreCase) >= 0
                        && (s.PlanName ?? string.Empty).IndexOf(planName, StringComparison.OrdinalIgnoreCase) >= 0)
                    .OrderByDescending(s => s.SoldPlanId).ToList();
                var page = searchDetails.PageSize > 0
                    ? soldPlans.Skip((Math.Max(searchDetails.CurrentPage, 1) - 1) * searchDetails.PageSize).Take(searchDetails.PageSize)
                    : soldPlans;
                return new SoldPlansDto
                {
                    SoldPlans = page.Select(s => ToDto(scope, s)).ToList(),
                    TotalRecords = soldPlans.Count,
                    IsSuccess = true
                };
            }
        }

        /// <summary>
        /// Switches the sold plan to SwitchToPlanId when the Flag is "switch" (a plan of the same
        /// owner, within what the owner holds), else disables or enables it by IsDisabled.
        /// </summary>
        public StatusDto UpdateSoldPlan(SoldPlansIsDisabled soldPlans)
        {
            using (var scope = new DCore.UnitOfWorkScope())
            {
                var soldPlan = scope.Repository<DEntities.SoldPlan>().GetById(soldPlans.SoldPlanId);
                if (soldPlan == null)
                {
                    return new StatusDto { IsSuccess = false, StatusCode = "SoldPlanNotFound", ErrorCode = "SoldPlanNotFound" };
                }

                if (soldPlans.Flag == "switch")
                {
                    var plan = scope.Repository<DEntities.Plan>().GetById(soldPlans.SwitchToPlanId);
                    if (plan == null || plan.OwnerId != soldPlan.OwnerId)
                    {
                        return new StatusDto { IsSuccess = false, StatusCode = "PlanNotFound", ErrorCode = "PlanNotFound", Message = "The plan was not found among the owner's plans.", ErrorDesc = "The plan was not found among the owner's plans." };
                    }

                    ResourceQtyViolationReportDto violation;
                    if (!IsQuotaOkForPlan(scope, plan, plan.PlanId, soldPlan.Quantity, soldPlan.Quantity, soldPlan.PlanId, soldPlans.ApiUserId, out violation))
                    {
                        return new StatusDto { IsSuccess = false, StatusCode = "QuotaExceeded", ErrorCode = "QuotaExceeded", Message = "The plan's owner does not hold enough of its resources.", ErrorDesc = "The plan's owner does not hold enough of its resources." };
                    }

                    soldPlan.PlanId = plan.PlanId;
                    soldPlan.PlanName = plan.DisplayName;
                    soldPlan.SwitchToPlanId = plan.PlanId;
                    // the sold plan is billed at the new plan's price (of its duration, else the default one)
                    var billing = scope.Repository<DEntities.SoldPlanBillingDetail>().GetById(soldPlan.SoldPlanId);
                    if (billing != null)
                    {
                        SaveBillingDetails(scope, soldPlan, new SoldPlanBillingDetailDto { RecurringDurationId = billing.RecurringDurationId, RecurringDuration = billing.RecurringDuration, SetupDiscount = billing.SetupDiscount, RecurringDiscount = billing.RecurringDiscount });
                    }
                }
                else
                {
                    soldPlan.IsDisabled = soldPlans.IsDisabled;
                }

                soldPlan.ModifiedBy = soldPlans.ApiUserId;
                scope.Repository<DEntities.SoldPlan>().Update(soldPlan);
                scope.Commit();
                return new StatusDto { IsSuccess = true, StatusCode = "Success", StatusDetail = soldPlan.SoldPlanId.ToString() };
            }
        }

        /// <summary>
        /// Writes the sold plan's recurring duration, discounts and, when given, its new quantity
        /// (an increase must be within what the owner holds).
        /// </summary>
        public StatusDto UpdateSoldPlanBillingDetails(SoldPlanBillingDetailDto soldPlanBillingDetailDto)
        {
            using (var scope = new DCore.UnitOfWorkScope())
            {
                var soldPlan = scope.Repository<DEntities.SoldPlan>().GetById(soldPlanBillingDetailDto.SoldPlanId);
                if (soldPlan == null)
                {
                    return new StatusDto { IsSuccess = false, StatusCode = "SoldPlanNotFound", ErrorCode = "SoldPlanNotFound" };
                }

                if (soldPlanBillingDetailDto.Quantity > 0 && soldPlanBillingDetailDto.Quantity != soldPlan.Quantity)
                {
                    var plan = scope.Repository<DEntities.Plan>().GetById(soldPlan.PlanId);
                    ResourceQtyViolationReportDto violation;
                    if (!IsQuotaOkForPlan(scope, plan, plan.PlanId, soldPlanBillingDetailDto.Quantity, soldPlan.Quantity, plan.PlanId, soldPlanBillingDetailDto.ApiUserId, out violation))
                    {
                        return new StatusDto { IsSuccess = false, StatusCode = "QuotaExceeded", ErrorCode = "QuotaExceeded", Message = "The plan's owner does not hold enough of its resources.", ErrorDesc = "The plan's owner does not hold enough of its resources." };
                    }
                    soldPlan.Quantity = soldPlanBillingDetailDto.Quantity;
                }

                soldPlan.ModifiedBy = soldPlanBillingDetailDto.ApiUserId;
                scope.Repository<DEntities.SoldPlan>().Update(soldPlan);
                SaveBillingDetails(scope, soldPlan, soldPlanBillingDetailDto);
                scope.Commit();
                return new StatusDto { IsSuccess = true, StatusCode = "Success", StatusDetail = soldPlan.SoldPlanId.ToString() };
            }
        }

        /// <summary>
        /// Whether the plan is sold to the user (by the owner, when one is given).
        /// </summary>
        public bool IsPlanSoldtoUser(int planId, int userId, int ownerId)
        {
            using (var scope = new DCore.UnitOfWorkScope(true))
            {
                return scope.Repository<DEntities.SoldPlan>().FirstOrDefault(s =>
                           s.PlanId == planId && s.UserId == userId && (ownerId == 0 || s.OwnerId == ownerId)) != null;
            }
        }

        /// <summary>
        /// How many sales came from the outside billing service's plan and subscription.
        /// </summary>
        public long CheckExistingZohoSubscriptionId(string zohoPlanId, string zohoSubscriptionId)
        {
            using (var scope = new DCore.UnitOfWorkScope(true))
            {
                return scope.Repository<DEntities.SoldPlan>()
                    .FindBy(s => s.ZohoPlanId == zohoPlanId && s.ZohoSubscriptionId == zohoSubscriptionId).LongCount();
            }
        }

        #endregion

        #region Consumed resources

        /// <summary>
        /// Adds the link of a record to the sold plan it counts against, or writes it when it has an
        /// id.
        /// </summary>
        public ConsumedRes2SoldPlanDto AddUpdateConsumedRes2SoldPlan(ConsumedRes2SoldPlanDto consumedRes2SoldPlanDto)
        {
            using (var scope = new DCore.UnitOfWorkScope())
            {
                var consumed = new DEntities.ConsumedRes2SoldPlan
                {
                    ConsumedRes2SoldPlanId = consumedRes2SoldPlanDto.ConsumedRes2SoldPlanId,
                    RecordId = consumedRes2SoldPlanDto.RecordId,
                    SoldPlanId = consumedRes2SoldPlanDto.SoldPlanId,
                    UserId = consumedRes2SoldPlanDto.UserId,
                    IsDeleted = consumedRes2SoldPlanDto.IsDeleted,
                    AddedBy = consumedRes2SoldPlanDto.AddedBy,
                    ModifiedBy = consumedRes2SoldPlanDto.ModifiedBy
                };
                scope.Repository<DEntities.ConsumedRes2SoldPlan>().AddOrUpdate(consumed);
                scope.Commit();
                consumedRes2SoldPlanDto.ConsumedRes2SoldPlanId = consumed.ConsumedRes2SoldPlanId;
                consumedRes2SoldPlanDto.IsSuccess = true;
                return consumedRes2SoldPlanDto;
            }
        }

        public ConsumedRes2SoldPlanDto GetConsumedSoldPlanDetails(int id)
        {
            using (var scope = new DCore.UnitOfWorkScope(true))
            {
                var consumed = scope.Repository<DEntities.ConsumedRes2SoldPlan>().GetById(id);
                return consumed == null ? null : ToDto(consumed);
            }
        }

        /// <summary>
        /// The records not deleted that count against a sold plan, narrowed by sold plan, user and
        /// record.
        /// </summary>
        public ConsumedRes2SoldPlansDto GetConsumedRes2SoldPlans(ConsumedRes2SoldPlanSearchDto searchDetails)
        {
            using (var scope = new DCore.UnitOfWorkScope(true))
            {
                var consumed = scope.Repository<DEntities.ConsumedRes2SoldPlan>().FindBy(c => !c.IsDeleted
                        && (searchDetails.SoldPlanId == 0 || c.SoldPlanId == searchDetails.SoldPlanId)
                        && (searchDetails.UserId == 0 || c.UserId == searchDetails.UserId)
                        && (searchDetails.RecordId == 0 || c.RecordId == searchDetails.RecordId))
                    .Select(ToDto).ToList();
                return new ConsumedRes2SoldPlansDto { ConsumedRes2SoldPlans = consumed, TotalRecords = consumed.Count, IsSuccess = true };
            }
        }

        #endregion

        #region Helpers

        private static T Refused<T>(T status, string code, string message) where T : StatusDto
        {
            status.IsSuccess = false;
            status.StatusCode = status.ErrorCode = code;
            status.Message = status.ErrorDesc = message;
            return status;
        }

        /// <summary>
        /// Whether the plan's owner holds enough of each of the plan's resources for quantity
        /// instances of it, when existingQuantity instances of existingPlanId are given up. The
        /// host is not bound by a quota.
        /// </summary>
        private bool IsQuotaOkForPlan(DCore.UnitOfWorkScope scope, DEntities.Plan plan, int planId, int quantity, int existingQuantity,
            int existingPlanId, int apiUserId, out ResourceQtyViolationReportDto violation)
        {
            violation = new ResourceQtyViolationReportDto { ViolatedResources = new List<ResourceQtyViolationDto>() };
            var owner = scope.Repository<DEntities.User>().GetById(plan.OwnerId);
            if (owner == null || owner.RoleId == HostRoleId)
            {
                return true;
            }

            var resources = scope.Repository<DEntities.PlanResource>().FindBy(r => r.PlanId == planId).ToList();
            var existing = scope.Repository<DEntities.PlanResource>().FindBy(r => r.PlanId == existingPlanId).ToList();
            if (resources.Count == 0)
            {
                return true;
            }

            var names = resources.Select(r => ResourceName(scope, r.ResourceId, r.IsComposite)).ToList();
            var quantities = resources.Select(r => (r.Quantity * quantity).ToString()).ToList();
            var existingQuantities = resources.Select(r => (existing.Where(e => e.ResourceId == r.ResourceId && e.IsComposite == r.IsComposite)
                .Sum(e => e.Quantity) * existingQuantity).ToString()).ToList();
            return IsQuotaOk(new DCore.UnitOfWork(scope), plan.OwnerId, string.Join(",", names), string.Empty, string.Empty, string.Empty,
                string.Join(",", quantities), string.Join(",", existingQuantities), out violation, apiUserId);
        }

        /// <summary>
        /// A resource's name as the quota report gives it: a composite resource's display name,
        /// else the resource's name (its system name when it has none).
        /// </summary>
        private static string ResourceName(DCore.UnitOfWorkScope scope, int resourceId, bool isComposite)
        {
            if (isComposite)
            {
                var cResource = scope.Repository<DEntities.CResource>().GetById(resourceId);
                return cResource == null ? string.Empty : cResource.DisplayName;
            }
            var resource = scope.Repository<DEntities.Resource>().GetById(resourceId);
            return resource == null ? string.Empty : resource.ResourceName ?? resource.SystemName;
        }

        /// <summary>
        /// Writes the sold plan's billing details: its recurring duration (the plan's default one
        /// when none is given), the plan's price for it and the discounts.
        /// </summary>
        private static void SaveBillingDetails(DCore.UnitOfWorkScope scope, DEntities.SoldPlan soldPlan, SoldPlanBillingDetailDto billing)
        {
            var prices = scope.Repository<DEntities.ItemRecurringDurations>()
                .FindBy(d => d.SourceItemId == soldPlan.PlanId && d.SourceItemTypeId == 1).ToList();
            var price = prices.FirstOrDefault(d => d.RecurringDurationId == billing.RecurringDurationId)
                        ?? prices.FirstOrDefault(d => d.IsDefault) ?? prices.FirstOrDefault();

            var repository = scope.Repository<DEntities.SoldPlanBillingDetail>();
            var details = repository.GetById(soldPlan.SoldPlanId);
            var isNew = details == null;
            details = details ?? new DEntities.SoldPlanBillingDetail { SoldPlanId = soldPlan.SoldPlanId, PaidStatus = "Unpaid", NextInvoiceDate = DateTime.UtcNow };
            details.RecurringDurationId = price != null ? price.RecurringDurationId : billing.RecurringDurationId;
            details.RecurringDuration = price != null ? price.RecurringDuration : billing.RecurringDuration;
            details.RecurringPrice = price != null ? price.RecurringPrice * soldPlan.Quantity : 0;
            details.PerMonthRecurringPrice = price != null && price.RecurringMonths > 0 ? details.RecurringPrice / price.RecurringMonths : details.RecurringPrice;
            details.SetupDiscount = billing.SetupDiscount;
            details.RecurringDiscount = billing.RecurringDiscount;
            if (isNew)
            {
                repository.Insert(details);
            }
            else
            {
                repository.Update(details);
            }

            soldPlan.RecurringDurationId = details.RecurringDurationId;
            scope.Repository<DEntities.SoldPlan>().Update(soldPlan);
        }

        private static SoldPlanDto ToDto(DCore.UnitOfWorkScope scope, DEntities.SoldPlan soldPlan)
        {
            var billing = scope.Repository<DEntities.SoldPlanBillingDetail>().GetById(soldPlan.SoldPlanId);
            return new SoldPlanDto
            {
                SoldPlanId = soldPlan.SoldPlanId,
                PlanId = soldPlan.PlanId,
                PlanName = soldPlan.PlanName,
                UserId = soldPlan.UserId,
                UserName = soldPlan.UserName,
                Quantity = soldPlan.Quantity,
                SoldDate = soldPlan.SoldDate,
                IsDisabled = soldPlan.IsDisabled ?? false,
                ZohoPlanId = soldPlan.ZohoPlanId,
                ZohoSubscriptionId = soldPlan.ZohoSubscriptionId,
                BillingDetails = billing == null ? null : new SoldPlanBillingDetailDto
                {
                    SoldPlanId = billing.SoldPlanId,
                    RecurringDurationId = billing.RecurringDurationId,
                    RecurringDuration = billing.RecurringDuration,
                    RecurringPrice = billing.RecurringPrice,
                    PerMonthRecurringPrice = billing.PerMonthRecurringPrice,
                    SetupDiscount = billing.SetupDiscount,
                    RecurringDiscount = billing.RecurringDiscount,
                    NextInvoiceDate = billing.NextInvoiceDate,
                    PaidTillDate = billing.PaidTillDate,
                    DueSince = billing.DueSince,
                    PaidStatus = billing.PaidStatus,
                    Quantity = soldPlan.Quantity,
                    IsSuccess = true
                },
                IsSuccess = true
            };
        }

        private static ConsumedRes2SoldPlanDto ToDto(DEntities.ConsumedRes2SoldPlan consumed)
        {
            return new ConsumedRes2SoldPlanDto
            {
                ConsumedRes2SoldPlanId = consumed.ConsumedRes2SoldPlanId,
                RecordId = consumed.RecordId,
                SoldPlanId = consumed.SoldPlanId,
                UserId = consumed.UserId,
                IsDeleted = consumed.IsDeleted,
                AddedBy = consumed.AddedBy,
                ModifiedBy = consumed.ModifiedBy,
                IsSuccess = true
            };
        }

        #endregion
    }
}
