/*
 * Stores plans in the database as a plan row with child rows for resources, resource components,
 * per-user visibility and prices, and reads them back as DTOs. Every public method opens its own
 * UnitOfWorkScope; writes become permanent only when Commit runs, so an early return leaves
 * nothing saved. Adding and updating share the same path: CopyGeneral fills the plan row, and
 * SavePlanItems writes the child rows, which DeletePlanItems removes first when they are replaced.
 * After a write, the plan is re-read through GetPlanDetails in a fresh scope. The internal static
 * billing helpers key their rows by item id and item type, and the plan code always passes
 * PlanItemType.
 */
using AutoMapper;
using BRARENEX.Common.Constants;
using BRARENEX.Workflow.Apis.Models.BillingConfig;
using BRARENEX.Workflow.Apis.Models.Plan;
using BRARENEX.Workflow.Apis.Models.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using DEntities = BRARENEX.DAL.Entities;
using DCore = BRARENEX.DAL.Core;
using BRARENEX.Workflow.Amazon;
using HCWorkFlowAmazon = BRARENEX.Workflow.Amazon;
using BRARENEX.DAL.Core.Exceptions;
using System.IO.Compression;
using System.Xml.Linq;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Provisioning.Endpoints;
using BRARENEX.Common.Hooks.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public class PlanTransaction : TransactionBase, IPlanTransaction
    {
        #region "public methods"
        
        /// <summary>
        /// Adds a plan with its resources and their limits, the users it is shown to and its
        /// prices. A name the owner already gives another plan is refused (IsSuccess false, the
        /// code PlanNameExists).
        /// </summary>
        public PlanDto AddPlan(PlanDto planDetails)
        {
            // Nothing is written unless Commit is reached, so the name check below can return
            // without any cleanup.
            using (var scope = new DCore.UnitOfWorkScope())
            {
                // Passing 0 as the plan to except means every existing plan of this owner is
                // compared against the new name.
                if (!IsNameFree(scope, planDetails.DisplayName, planDetails.OwnerId, 0))
                {
                    return NameTaken(planDetails);
                }

                var plan = new DEntities.Plan { DateAdded = DateTime.UtcNow, AddedBy = planDetails.ApiUserId };
                CopyGeneral(planDetails, plan);
                scope.Repository<DEntities.Plan>().Insert(plan);
                // The id read back from the inserted entity is the key that SavePlanItems puts
                // into each child row, so this copy must come before that call.
                planDetails.PlanId = plan.PlanId;
                SavePlanItems(scope, planDetails);
                scope.Commit();
            }

            // The re-read happens after the scope closes, so the answer shows what was stored. For
            // example, resources sent with quantity 0 are absent from it.
            return GetPlanDetails(planDetails.PlanId);
        }

        /// <summary>
        /// Writes the plan's general details, then, unless UpdateType is "general", its resources
        /// and limits, visibility and prices as sent (they replace the stored ones).
        /// </summary>
        public PlanDto UpdatePlan(PlanDto planDetails)
        {
            using (var scope = new DCore.UnitOfWorkScope())
            {
                var plan = scope.Repository<DEntities.Plan>().GetById(planDetails.PlanId);
                if (plan == null)
                {
                    return null;
                }

                // The owner is taken from the stored row, not from the request. Excepting this
                // plan's own id lets a plan keep or re-case its current name.
                if (!IsNameFree(scope, planDetails.DisplayName, plan.OwnerId, plan.PlanId))
                {
                    return NameTaken(planDetails);
                }

                // Overwriting the sent owner means CopyGeneral cannot move the plan to another
                // owner.
                planDetails.OwnerId = plan.OwnerId;
                if (planDetails.UpdateType == "general")
                {
                    // the general details (name, description) leave the plan's visibility as it is
                    planDetails.IsAvailable = plan.IsAvailable;
                    planDetails.VisibleToUsers = plan.VisibleToUsers;
                }

                // On a "general" update, the visibility flags copied here are the stored ones set
                // just above, so only name, description, cancelation policy and system name can
                // change.
                CopyGeneral(planDetails, plan);
                plan.ModifiedBy = planDetails.ApiUserId;
                scope.Repository<DEntities.Plan>().Update(plan);
                if (planDetails.UpdateType != "general")
                {
                    // Any other UpdateType replaces all child rows. A request whose Resources,
                    // VisibleToUserIds or BillingDetails is null leaves the plan with none of
                    // them.
                    DeletePlanItems(scope, plan.PlanId);
                    SavePlanItems(scope, planDetails);
                }
                scope.Commit();
            }

            return GetPlanDetails(planDetails.PlanId);
        }

        /// <summary>
        /// The plan with its resources, limits, visibility, prices and the number of its sold
        /// instances; null when there is no such plan.
        /// </summary>
        public PlanDto GetPlanDetails(int planId)
        {
            using (var scope = new DCore.UnitOfWorkScope(true))
            {
                var plan = scope.Repository<DEntities.Plan>().GetById(planId);
                if (plan == null)
                {
                    return null;
                }

                var planDto = ToDto(scope, plan);
                // Resources and components come back in the order of their row ids.
                planDto.Resources = scope.Repository<DEntities.PlanResource>().FindBy(r => r.PlanId == planId)
                    .OrderBy(r => r.PlanResourceId)
                    .Select(r => new PlanResourceDto
                    {
                        ResourceId = r.ResourceId,
                        DisplayName = r.DisplayName,
                        SystemName = r.SystemName,
                        ProviderName = r.ProviderName,
                        ProviderId = r.ProviderId,
                        Quantity = r.Quantity,
                        IsComposite = r.IsComposite,
                        ServerType = r.ServerType
                    }).ToList();
                planDto.ResourceComponents = scope.Repository<DEntities.PlanResourceComponent>().FindBy(c => c.PlanId == planId)
                    .OrderBy(c => c.PlanResourceComponentId)
                    .Select(c => new PlanResourceComponentDto
                    {
                        ResourceId = c.ResourceId,
                        ComponentName = c.ComponentName,
                        Value = c.Value,
                        ComponentPropId = c.ComponentPropId
                    }).ToList();
                planDto.VisibleToUserIds = scope.Repository<DEntities.PlanVisibility>().FindBy(v => v.PlanId == planId)
                    .Select(v => v.UserId).ToList();
                // BillingDetails is null when the plan has no stored billing row.
                planDto.BillingDetails = GetBillingDetails(scope, planId, PlanItemType);
                planDto.IsSuccess = true;
                return planDto;
            }
        }

        /// <summary>
        /// Deletes a plan with its resources, visibility and prices. A plan that is sold is kept:
        /// the answer is IsSuccess false with the code PlanIsSold.
        /// </summary>
        public StatusDto DeletePlan(int planId, int apiUserId)
        {
            using (var scope = new DCore.UnitOfWorkScope())
            {
                var plan = scope.Repository<DEntities.Plan>().GetById(planId);
                if (plan == null)
                {
                    return new StatusDto { IsSuccess = false, StatusCode = "PlanNotFound", ErrorCode = "PlanNotFound" };
                }

                // One sale row of any quantity is enough to keep the plan.
                if (scope.Repository<DEntities.SoldPlan>().FirstOrDefault(s => s.PlanId == planId) != null)
                {
                    return new StatusDto { IsSuccess = false, StatusCode = "PlanIsSold", ErrorCode = "PlanIsSold", Message = "The plan is sold and can't be deleted.", ErrorDesc = "The plan is sold and can't be deleted." };
                }

                // The child rows and the plan row are removed in the same scope, so they are
                // committed together or not at all.
                DeletePlanItems(scope, planId);
                scope.Repository<DEntities.Plan>().Delete(plan);
                scope.Commit();
                return new StatusDto { IsSuccess = true, StatusCode = "Success", StatusDetail = planId.ToString() };
            }
        }

        /// <summary>
        /// The owner's plans (every plan for OwnerId 0), by name: those whose name is DisplayName
        /// (or holds it, without ExactMatch), one page of them when PageSize is set, and only
        /// the available ones when IsAvailable is set. WithBasicDetail leaves out resources and
        /// prices.
        /// </summary>
        public PlansDto GetAllPlans(PlanSearchDto searchDetails)
        {
            List<DEntities.Plan> plans;
            using (var scope = new DCore.UnitOfWorkScope(true))
            {
                // A null or empty name drops the name condition, so all plans that match the other
                // filters are returned.
                var name = searchDetails.DisplayName ?? string.Empty;
                plans = scope.Repository<DEntities.Plan>().FindBy(p =>
                        (searchDetails.OwnerId == 0 || p.OwnerId == searchDetails.OwnerId)
                        && (searchDetails.PlanId == 0 || p.PlanId == searchDetails.PlanId)
                        && (!searchDetails.IsAvailable || p.IsAvailable)
                        && (name.Length == 0 || (searchDetails.ExactMatch
                            ? string.Equals(p.DisplayName, name, StringComparison.OrdinalIgnoreCase)
                            : (p.DisplayName ?? string.Empty).IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0)))
                    .OrderBy(p => p.DisplayName).ToList();
            }

            // A CurrentPage of 0 or 1 both give the first page. For example, page 3 with PageSize
            // 10 skips 20 plans and takes up to 10.
            var page = searchDetails.PageSize > 0
                ? plans.Skip((Math.Max(searchDetails.CurrentPage, 1) - 1) * searchDetails.PageSize).Take(searchDetails.PageSize)
                : plans;
            // TotalRecords counts every match, not only the returned page.
            var result = new PlansDto { TotalRecords = plans.Count, IsSuccess = true };
            using (var scope = new DCore.UnitOfWorkScope(true))
            {
                // The full-detail path calls GetPlanDetails, which opens its own scope for each
                // plan on the page. The basic path reuses this scope.
                result.Plans = page.Select(p => searchDetails.WithBasicDetail ? ToDto(scope, p) : GetPlanDetails(p.PlanId)).ToList();
            }
            return result;
        }

        /// <summary>
        /// The owner's plans, the plans it sold (and how many of them are disabled) and the plans it
        /// bought.
        /// </summary>
        public PlansStatsDto ListStats(StatsSearchDto statsSearchDto)
        {
            using (var scope = new DCore.UnitOfWorkScope(true))
            {
                // The owner's stats carry no user name.
                return Stats(scope, statsSearchDto.OwnerId, null);
            }
        }

        /// <summary>
        /// The plan stats of each user of the owner whose name holds UserName, by name, one page of
        /// them when PageSize is set.
        /// </summary>
        public PlansStatsListDto ListStatsUsersList(StatsUserSearchDto statsSearchDto)
        {
            using (var scope = new DCore.UnitOfWorkScope(true))
            {
                var name = statsSearchDto.UserName ?? string.Empty;
                // Deleted users are skipped. An empty name matches every user, because IndexOf of
                // an empty string returns 0.
                var users = scope.Repository<DEntities.User>().FindBy(u => !u.IsDeleted && u.OwnerId == statsSearchDto.OwnerId
                        && (u.UserName ?? string.Empty).IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0)
                    .OrderBy(u => u.UserName).ToList();
                var page = statsSearchDto.PageSize > 0
                    ? users.Skip((Math.Max(statsSearchDto.CurrentPage, 1) - 1) * statsSearchDto.PageSize).Take(statsSearchDto.PageSize)
                    : users;
                // Stats are computed only for the users on the page, while TotalRecords counts
                // every matching user.
                return new PlansStatsListDto
                {
                    PlanStats = page.Select(u => Stats(scope, u.UserId, u.UserName)).ToList(),
                    TotalRecords = users.Count,
                    IsSuccess = true
                };
            }
        }


        private void MapQuotaViolation(QuotaViolationException qv,
            ref ResourceQtyViolationReportDto resourceQtyViolationReportDto)
        {
        }

        
        /// <summary>
        /// Whether no plan of the owner (of any owner for 0) has the name yet.
        /// </summary>
        public StatusDto IsPlanNameAvailable(string planName, int conditionalApiUser)
        {
            using (var scope = new DCore.UnitOfWorkScope(true))
            {
                // With conditionalApiUser 0, the name is checked against the plans of all owners.
                var isFree = IsNameFree(scope, planName, conditionalApiUser, 0);
                return new StatusDto { IsSuccess = isFree, StatusCode = isFree ? "Success" : "PlanNameExists" };
            }
        }

        /// <summary>
        /// The plan-user pairs of the plans shown only to some users, for a plan and/or a user.
        /// </summary>
        public PlansVisibilityDto GetAllVisiblePlans(PlansVisibilitySearchDto searchDetails)
        {
            using (var scope = new DCore.UnitOfWorkScope(true))
            {
                // A PlanId or UserId of 0 drops that condition, so passing both as 0 returns every
                // visibility row.
                var visible = scope.Repository<DEntities.PlanVisibility>().FindBy(v =>
                        (searchDetails.PlanId == 0 || v.PlanId == searchDetails.PlanId)
                        && (searchDetails.UserId == 0 || v.UserId == searchDetails.UserId))
                    .Select(v => new PlanVisibilityDto { PlanId = v.PlanId, UserId = v.UserId, IsSuccess = true })
                    .ToList();
                return new PlansVisibilityDto { VisiblePlans = visible, TotalRecords = visible.Count, IsSuccess = true };
            }
        }

        /// <summary>
        /// Whether the user may see (and buy) the plan: it is available, and either shown to all
        /// users or to this one.
        /// </summary>
        public bool IsPlanVisibletoUser(int planId, int userId)
        {
            using (var scope = new DCore.UnitOfWorkScope(true))
            {
                var plan = scope.Repository<DEntities.Plan>().GetById(planId);
                // The visibility row is looked up only when the plan is not shown to all users. An
                // unknown plan gives false.
                return plan != null && plan.IsAvailable
                       && (plan.VisibleToUsers
                           || scope.Repository<DEntities.PlanVisibility>().FirstOrDefault(v => v.PlanId == planId && v.UserId == userId) != null);
            }
        }

        #region "Import Virtual Machine Methods"

        /// <summary>
        /// Saves a plan built by an import as a new plan of its owner (a name the owner has taken is refused).
        /// </summary>
        public PlanDto SaveImportPlan(PlanDto planDetails)
        {
            // An import goes through the same name check and writes as a plan added by hand.
            return AddPlan(planDetails);
        }

        #endregion

        public ResourcePropertiesDto SetResourceProperties(ResourcePropertiesDto resourceProperties)
        {
            return null;
        }

        public ResourcePropertiesDto GetAllResourceProperties(ResourcePropertySearchDto searchDetails)
        {
            return null;
        }

        public decimal GetPlanPrice(PlanDto planDto, int ReccDurationId = 0)
        {
            // The durations are read in a scope of their own, separate from any caller's scope.
            List<ItemRecurringDurationsDto> recDurations = GetRecurringDurations();

            // This drops null entries from the caller's own Resources list, so the caller sees that
            // change after the call returns.
            planDto.Resources = planDto.Resources.Where(p => p != null).ToList();

            decimal totalPrice = 0.0M;
            foreach (var prof in planDto.Resources)
            {
                // A resource with a recurring duration is priced by a monthly share scaled to that
                // duration. One without a duration adds its full component sum.
                if (prof.ResourceRecurringDurationId.HasValue)
                {
                    // SingleOrDefault throws if two durations share the id. An id with no match
                    // makes the resource add nothing.
                    var p = recDurations.SingleOrDefault(d => d.RecurringDurationId == prof.ResourceRecurringDurationId.Value);
                    if (p != null)
                    {
                        // For example, components summing to 1200 with a 90-day duration add 1200
                        // / 12 * 90 / 365, about 24.66.
                        decimal durationFactor = (decimal)p.NumberofDays / 365.0M;
                        decimal componentPrice =
                            (decimal)prof.PlanResourceComponent.Sum(rc => rc.Count * rc.UnitPrice) / 12;
                        componentPrice = componentPrice * durationFactor;

                        totalPrice = totalPrice + componentPrice;
                    }
                }
                else
                {
                    decimal price = (decimal)prof.PlanResourceComponent.Sum(rc => rc.Count * rc.UnitPrice);
                    totalPrice = totalPrice + price;
                }
            }

            return totalPrice;
        }
        #endregion

        #region "Private Method"

        /// <summary>
        /// Sellable item type of a plan in the item billing details.
        /// </summary>
        private const int PlanItemType = 1;

        /// <summary>
        /// The recurring durations items are billed by, with their months.
        /// </summary>
        private List<ItemRecurringDurationsDto> GetRecurringDurations()
        {
            // Durations flagged deleted are left out. A null flag counts as not deleted, because
            // the check is != true.
            using (var scope = new DCore.UnitOfWorkScope(true))
            {
                return scope.Repository<DEntities.RecurringDurations>().FindBy(d => d.IsDeleted != true)
                    .Select(d => new ItemRecurringDurationsDto
                    {
                        RecurringDurationId = d.RecurringDurationId,
                        RecurringMonths = d.Months,
                        RecurringDuration = d.DisplayName
                    }).ToList();
            }
        }

        /// <summary>
        /// No other plan of the owner (of any owner for 0) than exceptPlanId has the name.
        /// </summary>
        private static PlansStatsDto Stats(DCore.UnitOfWorkScope scope, int userId, string userName)
        {
            // Sales are counted from both sides. Rows whose OwnerId is the user are plans the user
            // sold, and rows whose UserId is the user are plans the user bought.
            var sold = scope.Repository<DEntities.SoldPlan>().FindBy(p => p.OwnerId == userId).ToList();
            return new PlansStatsDto
            {
                UserId = userId,
                UserName = userName,
                TotalMyPlans = scope.Repository<DEntities.Plan>().FindBy(p => p.OwnerId == userId).Count(),
                SoldPlans = sold.Count,
                SuspendedPlans = sold.Count(p => p.IsDisabled == true),
                PurchasedPlans = scope.Repository<DEntities.SoldPlan>().FindBy(p => p.UserId == userId).Count(),
                IsSuccess = true
            };
        }

        private static bool IsNameFree(DCore.UnitOfWorkScope scope, string planName, int ownerId, int exceptPlanId)
        {
            // The comparison ignores case, so "Gold" and "gold" clash. Excepting a plan id lets an
            // update keep the plan's own name.
            return scope.Repository<DEntities.Plan>().FirstOrDefault(p =>
                       p.PlanId != exceptPlanId && (ownerId == 0 || p.OwnerId == ownerId)
                       && string.Equals(p.DisplayName, planName, StringComparison.OrdinalIgnoreCase)) == null;
        }

        private static PlanDto NameTaken(PlanDto planDetails)
        {
            // The caller's own DTO is returned, marked as failed, with its other fields as they
            // were sent.
            planDetails.IsSuccess = false;
            planDetails.StatusCode = planDetails.ErrorCode = "PlanNameExists";
            planDetails.Message = planDetails.ErrorDesc = string.Format("A plan named {0} already exists.", planDetails.DisplayName);
            return planDetails;
        }

        private static void CopyGeneral(PlanDto planDetails, DEntities.Plan plan)
        {
            plan.DisplayName = planDetails.DisplayName;
            plan.OwnerId = planDetails.OwnerId;
            plan.Description = planDetails.Description;
            plan.CancelationPolicy = planDetails.CancelationPolicy;
            plan.IsAvailable = planDetails.IsAvailable;
            plan.VisibleToUsers = planDetails.VisibleToUsers;
            // An empty or null SystemName falls back to DisplayName. The dates and the AddedBy and
            // ModifiedBy fields are set by the callers, not here.
            plan.SystemName = string.IsNullOrEmpty(planDetails.SystemName) ? planDetails.DisplayName : planDetails.SystemName;
        }

        /// <summary>
        /// The plan's own fields and the number of its sold instances.
        /// </summary>
        private static PlanDto ToDto(DCore.UnitOfWorkScope scope, DEntities.Plan plan)
        {
            // Resources, components, visibility and billing are not filled here. For example,
            // sales of quantity 3 and 2 give SoldInstances 5.
            return new PlanDto
            {
                PlanId = plan.PlanId,
                DisplayName = plan.DisplayName,
                OwnerId = plan.OwnerId,
                Description = plan.Description,
                CancelationPolicy = plan.CancelationPolicy,
                IsAvailable = plan.IsAvailable,
                VisibleToUsers = plan.VisibleToUsers,
                SystemName = plan.SystemName,
                DateAdded = plan.DateAdded,
                SoldInstances = scope.Repository<DEntities.SoldPlan>().FindBy(s => s.PlanId == plan.PlanId).Sum(s => s.Quantity),
                IsSuccess = true
            };
        }

        /// <summary>
        /// Writes the plan's resources and their limits, the users it is shown to and its prices.
        /// </summary>
        private static void SavePlanItems(DCore.UnitOfWorkScope scope, PlanDto planDetails)
        {
            // a resource given no quantity is not part of the plan
            foreach (var resource in (planDetails.Resources ?? new List<PlanResourceDto>()).Where(r => r != null && r.Quantity != 0))
            {
                // Only resources with a non-zero quantity are inserted.
                scope.Repository<DEntities.PlanResource>().Insert(new DEntities.PlanResource
                {
                    PlanId = planDetails.PlanId,
                    ResourceId = resource.ResourceId,
                    Quantity = resource.Quantity,
                    IsComposite = resource.IsComposite,
                    ProviderId = resource.ProviderId,
                    ProviderName = resource.ProviderName,
                    DisplayName = resource.DisplayName,
                    SystemName = resource.SystemName,
                    ServerType = resource.ServerType
                });
            }

            // Components are not filtered by quantity, so the components of a resource skipped
            // above are still stored.
            foreach (var component in planDetails.ResourceComponents ?? new List<PlanResourceComponentDto>())
            {
                scope.Repository<DEntities.PlanResourceComponent>().Insert(new DEntities.PlanResourceComponent
                {
                    PlanId = planDetails.PlanId,
                    ResourceId = component.ResourceId,
                    ComponentName = component.ComponentName,
                    Value = component.Value,
                    ComponentPropId = component.ComponentPropId
                });
            }

            // Distinct keeps duplicate user ids from creating duplicate rows. For example, [5, 5,
            // 7] inserts two rows.
            foreach (var userId in (planDetails.VisibleToUserIds ?? new List<int>()).Distinct())
            {
                scope.Repository<DEntities.PlanVisibility>().Insert(new DEntities.PlanVisibility { PlanId = planDetails.PlanId, UserId = userId });
            }

            // Prices are stored under the plan's owner with the plan item type, which is how
            // GetBillingDetails and DeleteBillingDetails find them again.
            SaveBillingDetails(scope, planDetails.PlanId, PlanItemType, planDetails.OwnerId, planDetails.BillingDetails);
        }

        private static void DeletePlanItems(DCore.UnitOfWorkScope scope, int planId)
        {
            // All three child tables are cleared in one parameterised statement. The plan row
            // itself is left for the caller to update or delete.
            scope.Execute("DELETE FROM \"planresource\" WHERE planid = @planId; DELETE FROM \"planresourcecomponent\" WHERE planid = @planId; "
                          + "DELETE FROM \"planvisibility\" WHERE planid = @planId", new { planId });
            DeleteBillingDetails(scope, planId, PlanItemType);
        }

        /// <summary>
        /// Writes an item's setup price, discounts and its price for each recurring duration.
        /// </summary>
        internal static void SaveBillingDetails(DCore.UnitOfWorkScope scope, int sourceItemId, int itemType, int ownerId, ItemBillingDetailsDto billing)
        {
            // Without billing, no price rows are written. After an update's DeletePlanItems, that
            // leaves the item with no prices at all.
            if (billing == null)
            {
                return;
            }

            var details = new DEntities.ItemBillingDetails
            {
                SourceItemId = sourceItemId,
                SellableItemTypeId = itemType,
                OwnerId = ownerId,
                SetupPrice = billing.SetupPrice,
                DefaultSetupDiscount = billing.DefaultSetupDiscount,
                DefaultRecurringDiscount = billing.DefaultRecurringDiscount,
                PromotionalPrice = billing.PromotionalPrice,
                PromotionalDurationId = billing.PromotionalDurationId,
                PromotionalDuration = billing.PromotionalDuration,
                IsUsageBased = billing.IsUsageBased
            };
            // The id read from the inserted row links each recurring price row written below.
            scope.Repository<DEntities.ItemBillingDetails>().Insert(details);

            var durations = scope.Repository<DEntities.RecurringDurations>().GetAll().ToList();
            // Prices of zero or less are skipped.
            foreach (var price in (billing.RecurringDurations ?? new List<ItemRecurringDurationsDto>()).Where(p => p != null && p.RecurringPrice > 0))
            {
                // a price is for the duration of its id, or, without one, for the duration of its months
                var duration = durations.FirstOrDefault(d => d.RecurringDurationId == price.RecurringDurationId)
                               ?? durations.FirstOrDefault(d => price.RecurringDurationId == 0 && d.Months == price.RecurringMonths && d.IsDeleted != true);
                scope.Repository<DEntities.ItemRecurringDurations>().Insert(new DEntities.ItemRecurringDurations
                {
                    ItemBillingDetailId = details.ItemBillingDetailId,
                    SourceItemId = sourceItemId,
                    SourceItemTypeId = itemType,
                    OwnerId = ownerId,
                    RecurringDurationId = duration != null ? duration.RecurringDurationId : price.RecurringDurationId,
                    RecurringMonths = duration != null ? duration.Months : price.RecurringMonths,
                    RecurringDuration = duration != null ? duration.DisplayName : price.RecurringDuration,
                    RecurringPrice = price.RecurringPrice,
                    IsDefault = price.IsDefault
                });
            }
        }

        internal static void DeleteBillingDetails(DCore.UnitOfWorkScope scope, int sourceItemId, int itemType)
        {
            // The recurring rows are deleted before their billing row. The two tables name the
            // item-type column differently, sourceitemtypeid and sellableitemtypeid.
            scope.Execute("DELETE FROM \"itemrecurringdurations\" WHERE sourceitemid = @sourceItemId AND sourceitemtypeid = @itemType; "
                          + "DELETE FROM \"itembillingdetails\" WHERE sourceitemid = @sourceItemId AND sellableitemtypeid = @itemType",
                new { sourceItemId, itemType });
        }

        /// <summary>
        /// An item's prices (those of the owner given), its recurring durations by their months; null when it has none.
        /// </summary>
        internal static ItemBillingDetailsDto GetBillingDetails(DCore.UnitOfWorkScope scope, int sourceItemId, int itemType, int? ownerId = null)
        {
            // Soft-deleted billing rows are ignored. Without an owner, any owner's row may be
            // returned, and only the first match is used.
            var details = scope.Repository<DEntities.ItemBillingDetails>()
                .FirstOrDefault(d => d.SourceItemId == sourceItemId && d.SellableItemTypeId == itemType && !d.IsDeleted
                    && (ownerId == null || d.OwnerId == ownerId));
            if (details == null)
            {
                return null;
            }

            return new ItemBillingDetailsDto
            {
                ItemBillingDetailId = details.ItemBillingDetailId,
                SetupPrice = details.SetupPrice,
                DefaultSetupDiscount = details.DefaultSetupDiscount,
                DefaultRecurringDiscount = details.DefaultRecurringDiscount,
                PromotionalPrice = details.PromotionalPrice,
                PromotionalDurationId = details.PromotionalDurationId,
                PromotionalDuration = details.PromotionalDuration,
                IsUsageBased = details.IsUsageBased,
                RecurringDurations = scope.Repository<DEntities.ItemRecurringDurations>()
                    .FindBy(d => d.ItemBillingDetailId == details.ItemBillingDetailId)
                    .OrderBy(d => d.RecurringMonths)
                    .Select(d => new ItemRecurringDurationsDto
                    {
                        ItemRecurringDurationId = d.ItemRecurringDurationId,
                        RecurringDurationId = d.RecurringDurationId,
                        RecurringMonths = d.RecurringMonths,
                        RecurringPrice = d.RecurringPrice,
                        IsDefault = d.IsDefault,
                        RecurringDuration = d.RecurringDuration,
                        IsSuccess = true
                    }).ToList(),
                IsSuccess = true
            };
        }

        private ResourceQtyViolationAffacteesDto ParseViolationReport(XElement xml)
        {
            return null;
        }

        private ResourceQtyViolationDto ParseLegacyViolation(XElement xml)
        {
            return null;
        }
        #endregion
    }
}
