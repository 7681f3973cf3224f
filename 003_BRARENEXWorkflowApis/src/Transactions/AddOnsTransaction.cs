using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.Workflow.Apis.Models.AddOns;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using DCore = BRARENEX.DAL.Core;
using DEntities = BRARENEX.DAL.Entities;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Sells, updates, deletes and looks up add-ons (resources and composite resources) sold on a
    /// sold plan. The customer holds an add-on's quantity as it holds the plan's limits (the quota
    /// report); the sold plan's owner must hold that much itself unless it is the host.
    /// </summary>
    public class AddOnsTransaction : TransactionBase, IAddOnsTransaction
    {
        #region Constants

        /// <summary>
        /// Role id of the host (UserRoleEnum.Host), which is not bound by a quota.
        /// </summary>
        private const int HostRoleId = 1;

        #endregion

        #region Sold add-ons

        /// <summary>
        /// Sells the add-ons on the sold plan. Refused (IsSuccess false, a StatusCode and Message)
        /// when the sold plan or a resource is missing, a quantity is not more than 0, or the plan's
        /// owner does not hold enough of a resource (ViolationResource tells which); then none is
        /// sold.
        /// </summary>
        public SellAddonDto SellAddon(SellAddonDto addOn)
        {
            using (var scope = new DCore.UnitOfWorkScope())
            {
                var soldPlan = scope.Repository<DEntities.SoldPlan>().GetById(addOn.SoldPlanId);
                if (soldPlan == null)
                {
                    return Refused(addOn, "SoldPlanNotFound", "The sold plan was not found.");
                }

                addOn.SoldAddOnIDs = new List<int>();
                foreach (var item in addOn.AddOns ?? new List<AddOnResourcesDto>())
                {
                    var name = ResourceName(scope, item.ResourceId, item.IsComposite);
                    if (name == null)
                    {
                        return Refused(addOn, "ResourceNotFound", "The resource was not found.");
                    }
                    if (item.Quantity <= 0)
                    {
                        return Refused(addOn, "InvalidQuantity", "The quantity must be more than 0.");
                    }

                    ResourceQtyViolationReportDto violation;
                    if (!IsQuotaOkForOwner(scope, soldPlan.OwnerId, name, item.Quantity, 0, addOn.ApiUserId, out violation))
                    {
                        addOn.ViolationResource = violation;
                        return Refused(addOn, "QuotaExceeded", string.Format("The plan's owner does not hold enough {0}.", name));
                    }

                    var soldAddOn = new DEntities.Addon
                    {
                        SoldPlanId = soldPlan.SoldPlanId,
                        ResourceId = item.ResourceId,
                        IsComposite = item.IsComposite,
                        Quantity = item.Quantity,
                        DisplayName = name,
                        Name = name,
                        SoldAddOnName = name,
                        PlanName = soldPlan.PlanName,
                        SoldPlanName = soldPlan.PlanName,
                        UserId = soldPlan.UserId,
                        UserName = soldPlan.UserName,
                        OwnerId = soldPlan.OwnerId,
                        IsAutomatic = item.IsAutomatic,
                        AddedBy = addOn.ApiUserId,
                        ModifiedBy = addOn.ApiUserId,
                        DateAdded = DateTime.UtcNow,
                        DateModified = DateTime.UtcNow
                    };
                    scope.Repository<DEntities.Addon>().Insert(soldAddOn);
                    addOn.SoldAddOnIDs.Add(soldAddOn.SoldAddOnId);
                }

                scope.Commit();
                addOn.SoldAddOnId = addOn.SoldAddOnIDs.FirstOrDefault();
                addOn.IsSuccess = true;
                addOn.StatusCode = "Success";
                return addOn;
            }
        }

        /// <summary>
        /// Updates the sold add-on's quantity (BillingDetails.Quantity). Refused when the sold
        /// add-on is missing or the plan's owner does not hold the added quantity.
        /// </summary>
        public StatusDto UpdateSoldAddOn(AddUpdateSoldAddOnDto soldplanaddon)
        {
            using (var scope = new DCore.UnitOfWorkScope())
            {
                var soldAddOn = scope.Repository<DEntities.Addon>().GetById(soldplanaddon.SoldAddOnId);
                if (soldAddOn == null)
                {
                    return Refused(new StatusDto(), "SoldAddOnNotFound", "The sold add-on was not found.");
                }

                var quantity = soldplanaddon.BillingDetails == null ? soldAddOn.Quantity : soldplanaddon.BillingDetails.Quantity;
                if (quantity <= 0)
                {
                    return Refused(new StatusDto(), "InvalidQuantity", "The quantity must be more than 0.");
                }

                ResourceQtyViolationReportDto violation;
                if (!IsQuotaOkForOwner(scope, soldAddOn.OwnerId, soldAddOn.DisplayName, quantity, soldAddOn.Quantity, soldplanaddon.ApiUserId, out violation))
                {
                    return Refused(new StatusDto(), "QuotaExceeded", string.Format("The plan's owner does not hold enough {0}.", soldAddOn.DisplayName));
                }

                soldAddOn.Quantity = quantity;
                soldAddOn.ModifiedBy = soldplanaddon.ApiUserId;
                soldAddOn.DateModified = DateTime.UtcNow;
                scope.Repository<DEntities.Addon>().Update(soldAddOn);
                scope.Commit();
                return new StatusDto { IsSuccess = true, StatusCode = "Success", StatusDetail = soldAddOn.SoldAddOnId.ToString() };
            }
        }

        /// <summary>
        /// The add-ons sold on the owner's sold plans (all of them for OwnerId 0), newest first,
        /// narrowed by plan, sold plan, sold add-on and the names holding the text given, one page
        /// of them when PageSize is set.
        /// </summary>
        public SellAddonsDto GetAllAddons(SellAddonSearchDto addOns)
        {
            using (var scope = new DCore.UnitOfWorkScope(true))
            {
                var planIds = addOns.PlanId == 0
                    ? null
                    : new HashSet<int>(scope.Repository<DEntities.SoldPlan>().FindBy(s => s.PlanId == addOns.PlanId).Select(s => s.SoldPlanId));
                var soldAddOns = scope.Repository<DEntities.Addon>().FindBy(a =>
                        (addOns.OwnerId == 0 || a.OwnerId == addOns.OwnerId)
                        && (planIds == null || planIds.Contains(a.SoldPlanId))
                        && (addOns.SoldPlanId == 0 || a.SoldPlanId == addOns.SoldPlanId)
                        && (addOns.SoldAddOnId == 0 || a.SoldAddOnId == addOns.SoldAddOnId)
                        && Holds(a.DisplayName, addOns.SoldAddOnName)
                        && Holds(a.PlanName, addOns.SoldPlanName)
                        && Holds(a.UserName, addOns.UserName))
                    .OrderByDescending(a => a.SoldAddOnId).ToList();

                var page = addOns.PageSize > 0
                    ? soldAddOns.Skip((Math.Max(addOns.CurrentPage, 1) - 1) * addOns.PageSize).Take(addOns.PageSize)
                    : soldAddOns;
                return new SellAddonsDto { SoldAddonList = page.Select(ToDto).ToList(), TotalRecords = soldAddOns.Count, IsSuccess = true };
            }
        }

        /// <summary>
        /// The sold add-on as a sale of one add-on on its sold plan; null when there is none.
        /// </summary>
        public SellAddonDto GetAddonDetails(int soldAddOnId)
        {
            var soldAddOn = GetSoldAddonDetails(soldAddOnId);
            return soldAddOn == null ? null : new SellAddonDto
            {
                SoldAddOnId = soldAddOn.SoldAddOnId,
                SoldPlanId = soldAddOn.SoldPlanId,
                AddOns = new List<AddOnResourcesDto> { soldAddOn },
                IsSuccess = true
            };
        }

        /// <summary>
        /// The sold add-on; null when there is none.
        /// </summary>
        public SoldAddOnDto GetSoldAddonDetails(int soldAddOnId)
        {
            using (var scope = new DCore.UnitOfWorkScope(true))
            {
                var soldAddOn = scope.Repository<DEntities.Addon>().GetById(soldAddOnId);
                return soldAddOn == null ? null : ToDto(soldAddOn);
            }
        }

        /// <summary>
        /// Deletes the sold add-on; the customer no longer holds its quantity.
        /// </summary>
        public SoldAddonStatusDto DeleteAddon(int addonId, int apiUserId)
        {
            using (var scope = new DCore.UnitOfWorkScope())
            {
                var soldAddOn = scope.Repository<DEntities.Addon>().GetById(addonId);
                if (soldAddOn == null)
                {
                    return Refused(new SoldAddonStatusDto(), "SoldAddOnNotFound", "The sold add-on was not found.");
                }

                scope.Repository<DEntities.Addon>().Delete(soldAddOn);
                scope.Commit();
                return new SoldAddonStatusDto { IsSuccess = true, StatusCode = "Success", StatusDetail = addonId.ToString() };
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

        private static bool Holds(string value, string text)
        {
            return string.IsNullOrEmpty(text) || (value ?? string.Empty).IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// Whether the owner holds quantity of the resource when existingQuantity of it is given
        /// up; the host is not bound by a quota.
        /// </summary>
        private bool IsQuotaOkForOwner(DCore.UnitOfWorkScope scope, int ownerId, string resourceName, int quantity, int existingQuantity,
            int apiUserId, out ResourceQtyViolationReportDto violation)
        {
            violation = new ResourceQtyViolationReportDto { ViolatedResources = new List<ResourceQtyViolationDto>() };
            var owner = scope.Repository<DEntities.User>().GetById(ownerId);
            if (owner == null || owner.RoleId == HostRoleId)
            {
                return true;
            }
            return IsQuotaOk(new DCore.UnitOfWork(scope), ownerId, resourceName, string.Empty, string.Empty, string.Empty,
                quantity.ToString(), existingQuantity.ToString(), out violation, apiUserId);
        }

        /// <summary>
        /// A resource's name as the quota report gives it (a composite resource's display name,
        /// else the resource's name or system name); null when there is no such resource.
        /// </summary>
        private static string ResourceName(DCore.UnitOfWorkScope scope, int resourceId, bool isComposite)
        {
            if (isComposite)
            {
                var cResource = scope.Repository<DEntities.CResource>().GetById(resourceId);
                return cResource == null ? null : cResource.DisplayName;
            }
            var resource = scope.Repository<DEntities.Resource>().GetById(resourceId);
            return resource == null ? null : resource.ResourceName ?? resource.SystemName;
        }

        private static SoldAddOnDto ToDto(DEntities.Addon soldAddOn)
        {
            return new SoldAddOnDto
            {
                SoldAddOnId = soldAddOn.SoldAddOnId,
                SoldPlanId = soldAddOn.SoldPlanId,
                ResourceId = soldAddOn.ResourceId,
                IsComposite = soldAddOn.IsComposite,
                Quantity = soldAddOn.Quantity,
                DisplayName = soldAddOn.DisplayName,
                Type = soldAddOn.IsComposite ? "Composite" : "Resource",
                PlanName = soldAddOn.PlanName,
                UserName = soldAddOn.UserName,
                UnitSize = soldAddOn.UnitSize,
                DateAdded = soldAddOn.DateAdded,
                BillingMethod = soldAddOn.BillingMethod,
                IsSuccess = true
            };
        }

        #endregion
    }
}
