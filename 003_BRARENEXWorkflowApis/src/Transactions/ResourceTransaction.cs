using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.Workflow.Apis.Models.BillingConfig;
using BRARENEX.Workflow.Apis.Models.CResource;
using BRARENEX.Workflow.Apis.Models.Providers;
using BRARENEX.Workflow.Apis.Models.Resource;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using DCore = BRARENEX.DAL.Core;
using DEntities = BRARENEX.DAL.Entities;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The resource catalogue: resources (and composite resources) with their default unit and the
    /// prices they are sold at as add-ons, their components' properties, the base OS types (the
    /// properties of the BaseOsType component) and what a new virtual machine can be made of.
    /// </summary>
    public class ResourceTransaction : TransactionBase, IResourceTransaction
    {
        #region Constants

        /// <summary>
        /// Sellable item types of a resource and of a composite resource sold as an add-on.
        /// </summary>
        private const int ResourceItemType = 2, CompositeItemType = 3;

        /// <summary>
        /// The component whose properties are the base OS types.
        /// </summary>
        private const string BaseOsTypeComponent = "BaseOsType";

        #endregion

        #region Resources

        /// <summary>
        /// The resources (the composite resources when IsComposite is set) of the owner and the
        /// host, narrowed by name, hosting service, provider type and role, with the owner's add-on
        /// prices.
        /// </summary>
        public ResourcesDto GetAllResources(ResourceSearchDto resourceSearchDetails)
        {
            using (var scope = new DCore.UnitOfWorkScope(true))
            {
                var name = resourceSearchDetails.ResourceName ?? string.Empty;
                List<ResourceDto> resources;
                if (resourceSearchDetails.IsComposite)
                {
                    resources = scope.Repository<DEntities.CResource>().FindBy(c => c.IsActive
                            && (resourceSearchDetails.OwnerId == 0 || c.OwnerId == resourceSearchDetails.OwnerId || c.OwnerId <= 1)
                            && (c.DisplayName ?? string.Empty).IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0)
                        .OrderBy(c => c.DisplayName)
                        .Select(c => ToDto(scope, c, resourceSearchDetails.OwnerId)).ToList();
                }
                else
                {
                    resources = scope.Repository<DEntities.Resource>().FindBy(r =>
                            (resourceSearchDetails.OwnerId == 0 || r.OwnerId == resourceSearchDetails.OwnerId || r.OwnerId == 1)
                            && ((r.ResourceName ?? string.Empty) + " " + r.DisplayName).IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0
                            && (string.IsNullOrEmpty(resourceSearchDetails.HostingService) || r.HostingService == resourceSearchDetails.HostingService)
                            && (string.IsNullOrEmpty(resourceSearchDetails.ProviderType) || r.ProviderType == resourceSearchDetails.ProviderType)
                            && (string.IsNullOrEmpty(resourceSearchDetails.RoleName) || r.RoleName == resourceSearchDetails.RoleName))
                        .OrderBy(r => r.DisplayIndex).ThenBy(r => r.DisplayName)
                        .Select(r => ToDto(scope, r, resourceSearchDetails.OwnerId)).ToList();
                }
                return new ResourcesDto { Resources = resources, TotalRecords = resources.Count, IsSuccess = true };
            }
        }

        /// <summary>
        /// Adds a resource to the catalogue with its add-on prices; for a resource (or composite
        /// resource) that exists, sets the owner's prices. A name the owner already uses is refused.
        /// </summary>
        public AddUpdateResourceDto AddResource(AddUpdateResourceDto resource)
        {
            if (resource.ResourceId > 0)
            {
                var status = UpdateResource(resource);
                resource.IsSuccess = status.IsSuccess;
                resource.StatusCode = status.StatusCode;
                return resource;
            }

            using (var scope = new DCore.UnitOfWorkScope())
            {
                if (!IsNameFree(scope, resource.SystemName, resource.OwnerId, 0))
                {
                    resource.IsSuccess = false;
                    resource.StatusCode = resource.ErrorCode = "ResourceNameExists";
                    resource.Message = resource.ErrorDesc = string.Format("A resource named {0} already exists.", resource.SystemName);
                    return resource;
                }

                var entity = new DEntities.Resource { OwnerId = resource.OwnerId, AddedBy = resource.ApiUserId };
                CopyResource(resource, entity);
                scope.Repository<DEntities.Resource>().Insert(entity);
                resource.ResourceId = entity.ResourceId;
                SaveBillingDetails(scope, resource);
                scope.Commit();
                resource.IsSuccess = true;
                return resource;
            }
        }

        /// <summary>
        /// Writes a resource's names, platform, description and default unit (the owner's own
        /// resources only) and the owner's add-on prices of it.
        /// </summary>
        public StatusDto UpdateResource(AddUpdateResourceDto vlan)
        {
            using (var scope = new DCore.UnitOfWorkScope())
            {
                if (!vlan.IsComposite)
                {
                    var entity = scope.Repository<DEntities.Resource>().GetById(vlan.ResourceId);
                    if (entity == null)
                    {
                        return new StatusDto { IsSuccess = false, StatusCode = "ResourceNotFound", ErrorCode = "ResourceNotFound" };
                    }
                    if (entity.OwnerId == vlan.OwnerId)
                    {
                        if (!IsNameFree(scope, vlan.SystemName, entity.OwnerId, entity.ResourceId))
                        {
                            return new StatusDto { IsSuccess = false, StatusCode = "ResourceNameExists", ErrorCode = "ResourceNameExists" };
                        }
                        CopyResource(vlan, entity);
                        entity.ModifiedBy = vlan.ApiUserId;
                        scope.Repository<DEntities.Resource>().Update(entity);
                    }
                }
                else if (scope.Repository<DEntities.CResource>().GetById(vlan.ResourceId) == null)
                {
                    return new StatusDto { IsSuccess = false, StatusCode = "ResourceNotFound", ErrorCode = "ResourceNotFound" };
                }

                SaveBillingDetails(scope, vlan);
                scope.Commit();
                return new StatusDto { IsSuccess = true, StatusCode = "Success", StatusDetail = vlan.ResourceId.ToString() };
            }
        }

        /// <summary>
        /// Deletes a resource of the catalogue with its prices; one a plan holds is kept (IsSuccess
        /// false, the code ResourceInUse).
        /// </summary>
        public StatusDto DeleteResource(int userId, int apiUserId)
        {
            using (var scope = new DCore.UnitOfWorkScope())
            {
                var resource = scope.Repository<DEntities.Resource>().GetById(userId);
                if (resource == null)
                {
                    return new StatusDto { IsSuccess = false, StatusCode = "ResourceNotFound", ErrorCode = "ResourceNotFound" };
                }
                if (scope.Repository<DEntities.PlanResource>().FirstOrDefault(p => !p.IsComposite && p.ResourceId == userId) != null)
                {
                    return new StatusDto { IsSuccess = false, StatusCode = "ResourceInUse", ErrorCode = "ResourceInUse", Message = "A plan holds the resource.", ErrorDesc = "A plan holds the resource." };
                }

                scope.Execute("DELETE FROM \"itemrecurringdurations\" WHERE sourceitemid = @id AND sourceitemtypeid = @type; "
                              + "DELETE FROM \"itembillingdetails\" WHERE sourceitemid = @id AND sellableitemtypeid = @type",
                    new { id = userId, type = ResourceItemType });
                scope.Repository<DEntities.Resource>().Delete(resource);
                scope.Commit();
                return new StatusDto { IsSuccess = true, StatusCode = "Success", StatusDetail = userId.ToString() };
            }
        }

        /// <summary>
        /// A resource (or composite resource) with the owner's add-on prices and its components
        /// with their properties; null when there is none.
        /// </summary>
        public ResourceDto GetResourceDetails(int resourceId, int ownerId, bool isComposite = false)
        {
            using (var scope = new DCore.UnitOfWorkScope(true))
            {
                if (isComposite)
                {
                    var cResource = scope.Repository<DEntities.CResource>().GetById(resourceId);
                    return cResource == null || !cResource.IsActive ? null : ToDto(scope, cResource, ownerId);
                }

                var resource = scope.Repository<DEntities.Resource>().GetById(resourceId);
                if (resource == null)
                {
                    return null;
                }
                var resourceDto = ToDto(scope, resource, ownerId);
                resourceDto.ResourceComponents = scope.Repository<DEntities.ResourceComponent>().FindBy(c => c.ResourceId == resourceId)
                    .Select(c => ToDto(scope, c, null)).ToList();
                return resourceDto;
            }
        }

        public ResourceDto GetResourcBasiceDetails(int resourceId)
        {
            using (var scope = new DCore.UnitOfWorkScope(true))
            {
                var resource = scope.Repository<DEntities.Resource>().GetById(resourceId);
                return resource == null ? null : ToDto(scope, resource, -1);
            }
        }

        /// <summary>
        /// Whether no resource of the owner (or of the host) has the name yet.
        /// </summary>
        public StatusDto IsResourceNameAvailable(string resourceName, int ownerId)
        {
            using (var scope = new DCore.UnitOfWorkScope(true))
            {
                var isFree = IsNameFree(scope, resourceName, ownerId, 0);
                return new StatusDto { IsSuccess = isFree, StatusCode = isFree ? "Success" : "ResourceNameExists" };
            }
        }

        /// <summary>
        /// A component (by name) with its properties, those of the provider when one is given.
        /// </summary>
        public ResourceComponentDto GetAllResourceComponentProps(BaseOsSearchDto baseOsType)
        {
            using (var scope = new DCore.UnitOfWorkScope(true))
            {
                var component = scope.Repository<DEntities.ResourceComponent>()
                                    .FirstOrDefault(c => string.Equals(c.SystemName, baseOsType.ResourceComponentName, StringComparison.OrdinalIgnoreCase))
                                ?? new DEntities.ResourceComponent { SystemName = baseOsType.ResourceComponentName, DisplayName = baseOsType.ResourceComponentName };
                return ToDto(scope, component, baseOsType.ProviderName);
            }
        }

        #endregion

        #region Base OS types

        public BaseOsTypesDto GetBaseOsTypesList()
        {
            using (var scope = new DCore.UnitOfWorkScope(true))
            {
                var types = BaseOsTypes(scope).OrderBy(p => p.DisplayIndex).ThenBy(p => p.DisplayName).Select(ToDto).ToList();
                return new BaseOsTypesDto { BaseOsTypes = types, TotalRecords = types.Count, IsSuccess = true };
            }
        }

        public BaseOsTypeDto GetBaseOsTypeDetails(int resourceCompId)
        {
            using (var scope = new DCore.UnitOfWorkScope(true))
            {
                var type = BaseOsTypes(scope).FirstOrDefault(p => p.ResourceComponentPropId == resourceCompId);
                return type == null ? null : ToDto(type);
            }
        }

        /// <summary>
        /// Adds a base OS type, or writes the one with the id given; with the flag "copy" adds a
        /// copy of it, with "enable-disable" turns it on or off.
        /// </summary>
        public BaseOsTypeDto AddUpdateBaseOsType(BaseOsTypeDto baseOsTyeDetails, string flag = "")
        {
            using (var scope = new DCore.UnitOfWorkScope())
            {
                var repository = scope.Repository<DEntities.ResourceComponentProp>();
                var type = baseOsTyeDetails.ResourceComponentPropId > 0
                    ? BaseOsTypes(scope).FirstOrDefault(p => p.ResourceComponentPropId == baseOsTyeDetails.ResourceComponentPropId)
                    : null;
                if (baseOsTyeDetails.ResourceComponentPropId > 0 && type == null)
                {
                    return null;
                }

                if (flag == "enable-disable")
                {
                    type.IsActive = !type.IsActive;
                    repository.Update(type);
                }
                else if (flag == "copy")
                {
                    type = new DEntities.ResourceComponentProp
                    {
                        SystemName = type.SystemName,
                        DisplayName = "Copy of " + type.DisplayName,
                        Providers = type.Providers,
                        ResourceComponentName = BaseOsTypeComponent,
                        ResourceComponentId = type.ResourceComponentId,
                        DetailValue = type.DetailValue,
                        OwnerId = type.OwnerId,
                        IsWindows = type.IsWindows,
                        IsActive = type.IsActive,
                        DisplayIndex = type.DisplayIndex,
                        ProviderName = type.ProviderName
                    };
                    repository.Insert(type);
                }
                else
                {
                    type = type ?? new DEntities.ResourceComponentProp { ResourceComponentName = BaseOsTypeComponent, IsActive = true };
                    type.SystemName = string.IsNullOrEmpty(baseOsTyeDetails.SystemName) ? baseOsTyeDetails.DisplayName : baseOsTyeDetails.SystemName;
                    type.DisplayName = baseOsTyeDetails.DisplayName;
                    type.IsWindows = baseOsTyeDetails.IsWindows;
                    type.IsDefault = baseOsTyeDetails.IsDefault;
                    type.DetailValue = baseOsTyeDetails.DetailValue;
                    type.DisplayIndex = baseOsTyeDetails.DisplayIndex;
                    if (type.ResourceComponentPropId > 0)
                    {
                        repository.Update(type);
                    }
                    else
                    {
                        repository.Insert(type);
                    }
                }

                scope.Commit();
                return ToDto(type);
            }
        }

        public StatusDto DeleteBaseOsType(int baseOsTypeId, int apiUserId)
        {
            using (var scope = new DCore.UnitOfWorkScope())
            {
                var type = BaseOsTypes(scope).FirstOrDefault(p => p.ResourceComponentPropId == baseOsTypeId);
                if (type == null)
                {
                    return null;
                }
                scope.Repository<DEntities.ResourceComponentProp>().Delete(type);
                scope.Commit();
                return new StatusDto { IsSuccess = true, StatusCode = "Success", StatusDetail = baseOsTypeId.ToString() };
            }
        }

        #endregion

        #region Virtual machine settings

        /// <summary>
        /// What the owner can make a new virtual machine of: the active base OS types and the
        /// owner's composite resources of virtual machines.
        /// </summary>
        public VmAddSettingsDto GetSettingsForAddingVm(int ownerId)
        {
            var settings = GetCloudSettings(ownerId, "VirtualMachine");
            return new VmAddSettingsDto
            {
                ComponentProps = settings.ComponentProps,
                CompositeResources = settings.CompositeResources,
                ProviderTypes = new List<ProviderDto>(),
                IsSuccess = true
            };
        }

        public CloudVmAddSettingsDto GetAzureSettingsForAddingVm(int ownerId, int organizationId)
        {
            return GetCloudSettings(ownerId, "Azure");
        }

        public CloudVmAddSettingsDto GetAmazonSettingsForAddingVm(int ownerId)
        {
            return GetCloudSettings(ownerId, "Amazon");
        }

        #endregion

        #region Helpers

        private static IEnumerable<DEntities.ResourceComponentProp> BaseOsTypes(DCore.UnitOfWorkScope scope)
        {
            return scope.Repository<DEntities.ResourceComponentProp>().FindBy(p => p.ResourceComponentName == BaseOsTypeComponent);
        }

        private static bool IsNameFree(DCore.UnitOfWorkScope scope, string name, int ownerId, int exceptResourceId)
        {
            return scope.Repository<DEntities.Resource>().FirstOrDefault(r => r.ResourceId != exceptResourceId
                       && (r.OwnerId == ownerId || r.OwnerId == 1)
                       && string.Equals(r.SystemName, name, StringComparison.OrdinalIgnoreCase)) == null;
        }

        private static void CopyResource(AddUpdateResourceDto resource, DEntities.Resource entity)
        {
            entity.SystemName = resource.SystemName;
            entity.ResourceName = resource.SystemName;
            entity.DisplayName = string.IsNullOrEmpty(resource.DisplayName) ? resource.SystemName : resource.DisplayName;
            entity.Platform = resource.Platform;
            entity.Decription = resource.Decription;
            entity.DefaultUnit = resource.DefaultUnit;
        }

        /// <summary>
        /// Replaces the owner's add-on prices of the resource: its setup price and its price for
        /// the recurring duration given.
        /// </summary>
        private static void SaveBillingDetails(DCore.UnitOfWorkScope scope, AddUpdateResourceDto resource)
        {
            if (resource.BillingDetails == null)
            {
                return;
            }

            var itemType = resource.IsComposite ? CompositeItemType : ResourceItemType;
            scope.Execute("DELETE FROM \"itemrecurringdurations\" WHERE sourceitemid = @id AND sourceitemtypeid = @type AND ownerid = @owner; "
                          + "DELETE FROM \"itembillingdetails\" WHERE sourceitemid = @id AND sellableitemtypeid = @type AND ownerid = @owner",
                new { id = resource.ResourceId, type = itemType, owner = resource.OwnerId });
            PlanTransaction.SaveBillingDetails(scope, resource.ResourceId, itemType, resource.OwnerId, new ItemBillingDetailsDto
            {
                SetupPrice = resource.BillingDetails.DefaultSetupPrice,
                // the price is for its duration; the add-resource page gives none for a new resource: a month's
                RecurringDurations = new List<ItemRecurringDurationsDto>
                {
                    new ItemRecurringDurationsDto
                    {
                        RecurringDurationId = resource.BillingDetails.RecurringDurationId,
                        RecurringMonths = 1,
                        RecurringPrice = resource.BillingDetails.DefaultRecurringPrice,
                        IsDefault = true
                    }
                }
            });
        }

        /// <summary>
        /// The owner's add-on prices of an item (none for an owner of -1).
        /// </summary>
        private static ResourceBillingDetailsDto GetBillingDetails(DCore.UnitOfWorkScope scope, int resourceId, int itemType, int ownerId)
        {
            var details = scope.Repository<DEntities.ItemBillingDetails>()
                .FirstOrDefault(d => d.SourceItemId == resourceId && d.SellableItemTypeId == itemType && d.OwnerId == ownerId && !d.IsDeleted);
            if (details == null)
            {
                return null;
            }
            var price = scope.Repository<DEntities.ItemRecurringDurations>().FirstOrDefault(d => d.ItemBillingDetailId == details.ItemBillingDetailId);
            return new ResourceBillingDetailsDto
            {
                DefaultSetupPrice = details.SetupPrice,
                DefaultRecurringPrice = price != null ? price.RecurringPrice : 0,
                RecurringDurationId = price != null ? price.RecurringDurationId : 0,
                ItemRecurringDurationId = price != null ? price.ItemRecurringDurationId : 0
            };
        }

        private static ResourceDto ToDto(DCore.UnitOfWorkScope scope, DEntities.Resource r, int ownerId)
        {
            return new ResourceDto
            {
                ResourceId = r.ResourceId,
                SystemName = r.SystemName,
                DisplayName = r.DisplayName,
                Platform = r.Platform,
                Decription = r.Decription,
                OwnerId = r.OwnerId,
                DefaultUnit = r.DefaultUnit,
                DefaultValue = r.DefaultValue,
                DependentOn = r.DependentOn,
                ResourceBehaviourType = r.ResourceBehaviourType,
                ResourceType = r.ResourceType,
                ProvisioningTypes = r.ProvisioningTypes,
                ServerRoleTypes = r.ServerRoleTypes,
                SupportedRoleProviders = r.SupportedRoleProviders,
                ProviderSelection = r.ProviderSelection,
                Role = r.RoleName,
                DisplayIndex = r.DisplayIndex,
                HasComponents = r.HasComponents,
                ResourceMetadata = r.ResourceMetadata,
                Region = r.Region,
                IsUsageBased = r.IsUsageBased,
                BillingDetails = GetBillingDetails(scope, r.ResourceId, ResourceItemType, ownerId),
                IsSuccess = true
            };
        }

        private static ResourceDto ToDto(DCore.UnitOfWorkScope scope, DEntities.CResource c, int ownerId)
        {
            return new ResourceDto
            {
                ResourceId = c.CompositeResourceId,
                SystemName = c.SystemName,
                DisplayName = c.DisplayName,
                OwnerId = c.OwnerId,
                DefaultUnit = 1,
                ResourceType = c.CategoryName,
                ServerRoleTypes = c.ServerRoleTypes,
                HasComponents = c.HasComponents,
                IsComposite = true,
                BillingDetails = GetBillingDetails(scope, c.CompositeResourceId, CompositeItemType, ownerId),
                IsSuccess = true
            };
        }

        private static ResourceComponentDto ToDto(DCore.UnitOfWorkScope scope, DEntities.ResourceComponent c, string providerName)
        {
            return new ResourceComponentDto
            {
                ComponentId = c.ResourceComponentId,
                SystemName = c.SystemName,
                DisplayName = c.DisplayName,
                ComponentProps = scope.Repository<DEntities.ResourceComponentProp>().FindBy(p => p.IsActive
                        && string.Equals(p.ResourceComponentName, c.SystemName, StringComparison.OrdinalIgnoreCase)
                        && (string.IsNullOrEmpty(providerName) || string.IsNullOrEmpty(p.Providers)
                            || p.Providers.Split(',').Contains(providerName, StringComparer.OrdinalIgnoreCase)))
                    .OrderBy(p => p.DisplayIndex)
                    .Select(p => new ResourceComponentPropDto
                    {
                        ResourceComponentPropId = p.ResourceComponentPropId,
                        SystemName = p.SystemName,
                        DisplayName = p.DisplayName,
                        Providers = p.Providers
                    }).ToList(),
                IsSuccess = true
            };
        }

        private static BaseOsTypeDto ToDto(DEntities.ResourceComponentProp p)
        {
            return new BaseOsTypeDto
            {
                ResourceComponentPropId = p.ResourceComponentPropId,
                DisplayName = p.DisplayName,
                IsWindows = p.IsWindows,
                IsActive = p.IsActive,
                IsDefault = p.IsDefault,
                DetailValue = p.DetailValue,
                SystemName = p.SystemName,
                ResourceComponentName = p.ResourceComponentName,
                DisplayIndex = p.DisplayIndex,
                ResourceComponentId = p.ResourceComponentId,
                IsSuccess = true
            };
        }

        /// <summary>
        /// The active base OS types and the owner's composite resources of the category.
        /// </summary>
        private static CloudVmAddSettingsDto GetCloudSettings(int ownerId, string categoryName)
        {
            using (var scope = new DCore.UnitOfWorkScope(true))
            {
                return new CloudVmAddSettingsDto
                {
                    ComponentProps = BaseOsTypes(scope).Where(p => p.IsActive)
                        .Select(p => new ResourceComponentPropDto
                        {
                            ResourceComponentPropId = p.ResourceComponentPropId,
                            SystemName = p.SystemName,
                            DisplayName = p.DisplayName,
                            Providers = p.Providers
                        }).ToList(),
                    CompositeResources = scope.Repository<DEntities.CResource>().FindBy(c => c.IsActive
                            && (c.OwnerId == ownerId || c.OwnerId <= 1)
                            && string.Equals(c.CategoryName, categoryName, StringComparison.OrdinalIgnoreCase))
                        .Select(c => new CResourceDto
                        {
                            CompositeResourceId = c.CompositeResourceId,
                            DisplayName = c.DisplayName,
                            SystemName = c.SystemName,
                            CategoryName = c.CategoryName,
                            ProviderName = c.ProviderName,
                            IsSuccess = true
                        }).ToList(),
                    ProviderTypes = new List<ProviderDto>(),
                    IsSuccess = true
                };
            }
        }

        #endregion
    }
}
