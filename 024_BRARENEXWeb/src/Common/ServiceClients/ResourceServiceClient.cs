namespace BRARENEX.Web.Common.ServiceClients
{
    #region References

    using System.Collections.Generic;
    using System.Linq;
    using BRARENEX.Common.Configurations;
    using BRARENEX.Common.Constants;
    using BRARENEX.Common.Helpers;
    using BRARENEX.Common.HttpRequest.Method;
    using BRARENEX.Common.HttpRequest.Uri;
    using BRARENEX.Web.Models.CResource;
    using BRARENEX.Web.Models.Resource;
    using BRARENEX.Web.Models.Shared;
    using BRARENEX.Web.Resources.Controllers;

    #endregion References

    /// <summary>
    /// Client for virtual machine settings, resources and base operating system types, on the
    /// back end's addons, virtualization/base-os-types and vm-settings-for-add routes.
    /// </summary>
    public class ResourceServiceClient : ServiceClientBase
    {
        #region Public Methods

        /// <summary>
        /// Gets the add vm settings.
        /// </summary>
        /// <param name="ownerId">The owner identifier.</param>
        /// <returns></returns>
        public VmAddSettingsModel GetAddVmSettings(int ownerId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ResourceController.GetSettingsForAddingVm);
            url.AddParameter("userid", ownerId);
            return HttpRequestHelper<VmAddSettingsModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// Gets the azure add vm settings.
        /// </summary>
        /// <param name="ownerId">The owner identifier.</param>
        /// <returns></returns>
        public CloudVmAddSettingsModel GetAzureAddVmSettings(int ownerId,int organizationId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ResourceController.GetAzureSettingsForAddingVm);
            url.AddParameter("organizationid", organizationId);
            url.AddParameter("userid", ownerId);
            return HttpRequestHelper<CloudVmAddSettingsModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// Gets the amazon add vm settings.
        /// </summary>
        /// <param name="ownerId">The owner identifier.</param>
        /// <returns></returns>
        public CloudVmAddSettingsModel GetAmazonAddVmSettings(int ownerId)
        {
            // Unlike the Azure variant, this one takes no organization id.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ResourceController.GetAmazonSettingsForAddingVm);
            url.AddParameter("userid", ownerId);
            return HttpRequestHelper<CloudVmAddSettingsModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// The quota report of a server role's resources (of one user; 0 for all), grouped by role, for the home page.
        /// </summary>
        public BRARENEX.Web.Models.Reports.QuotaResourceOrderStatsModel FilterSummaryForHome(string serverRole, int userId)
        {
            var report = new ReportServiceClient().GetQuotaReport(new BRARENEX.Web.Models.Reports.QuotaReportSearchModel { ServerRole = serverRole, UserId = userId });
            return new BRARENEX.Web.Models.Reports.QuotaResourceOrderStatsModel
            {
                Quotas = (report?.ReportResources ?? new List<BRARENEX.Web.Models.Reports.QuotaResourceModel>()).GroupBy(r => r.RoleName ?? string.Empty).ToList()
            };
        }

        /// <summary>
        /// Gets all resources.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <returns></returns>
        public ResourcesModel GetAllResources(ResourceSearchModel model)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ResourceController.GetAllResources);
            return HttpRequestHelper<ResourcesModel, ResourceSearchModel>.Instance.Urlsetting(url, model)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// Gets the base os types list.
        /// </summary>
        /// <returns></returns>
        public BaseOsTypesModel GetBaseOsTypesList()
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ResourceController.GetAllBaseOsTypes);
            return HttpRequestHelper<BaseOsTypesModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();

        }

        /// <summary>
        /// Gets the base os type detail.
        /// </summary>
        /// <param name="baseOsTypeId">The base os type identifier.</param>
        /// <returns></returns>
        public BaseOsTypeModel GetBaseOsTypeDetail(int baseOsTypeId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ResourceController.GetBaseOsTypeDetails);
            url.AddParameter("baseOsTypeId", baseOsTypeId);
            return HttpRequestHelper<BaseOsTypeModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();

        }

        /// <summary>
        /// Gets all base os types.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns></returns>
        public ResourceComponentModel GetAllBaseOsTypes(BaseOsSearchModel input)
        {
            // This returns a ResourceComponentModel rather than BaseOsTypesModel, unlike
            // GetBaseOsTypesList: the properties of the named resource component.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ResourceController.GetComponentProperties);
            url.AddParameter("componentName", input.ResourceComponentName);
            return HttpRequestHelper<ResourceComponentModel, BaseOsSearchModel>.Instance.Urlsetting(url, input)
                                   .HttpMethod(HttpMethod.Get).Run();

        }

        /// <summary>
        /// Deletes the base os type.
        /// </summary>
        /// <param name="resourceId">The resource identifier.</param>
        /// <returns></returns>
        public StatusModel DeleteBaseOsType(int resourceId)
        {
            // Despite the parameter name resourceId, this deletes a base OS type.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ResourceController.DeleteBaseOsType);
            url.AddParameter("baseOsTypeId", resourceId);
            return HttpRequestHelper<StatusModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Delete).Run();

        }

        /// <summary>
        /// Adds the resource.
        /// </summary>
        /// <param name="resourceDetail">The resource detail.</param>
        /// <returns></returns>
        public AddUpdateResourceModel AddResource(AddUpdateResourceModel resourceDetail)
        {
            // This returns the add/update model rather than a status.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ResourceController.AddResource);
            return HttpRequestHelper<AddUpdateResourceModel, AddUpdateResourceModel>.Instance.Urlsetting(url, resourceDetail)
                                   .HttpMethod(HttpMethod.Post).Run();

        }

        /// <summary>
        /// Updates the resource.
        /// </summary>
        /// <param name="resourceDetail">The resource detail.</param>
        /// <returns></returns>
        public StatusModel UpdateResource(AddUpdateResourceModel resourceDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ResourceController.UpdateResource);
            url.AddParameter("addonId", resourceDetail.ResourceId);
            return HttpRequestHelper<StatusModel, AddUpdateResourceModel>.Instance.Urlsetting(url, resourceDetail)
                                   .HttpMethod(HttpMethod.Put).Run();

        }

        /// <summary>
        /// Deletes the resource.
        /// </summary>
        /// <param name="resourceId">The resource identifier.</param>
        /// <returns></returns>
        public StatusModel DeleteResource(int resourceId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ResourceController.DeleteResource);
            url.AddParameter("addonId", resourceId);
            return HttpRequestHelper<StatusModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Delete).Run();

        }

        /// <summary>
        /// Gets the resource detail.
        /// </summary>
        /// <param name="searchModel">The search model.</param>
        /// <returns></returns>
        public ResourceModel GetResourceDetail(ResourceSearchModel searchModel)
        {
            // This takes a search model rather than an id; its ResourceId names the resource.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ResourceController.GetResourceDetails);
            url.AddParameter("addonId", searchModel.ResourceId);
            return HttpRequestHelper<ResourceModel, ResourceSearchModel>.Instance.Urlsetting(url, searchModel)
                                   .HttpMethod(HttpMethod.Get).Run();

        }
        /// <summary>
        /// Adds a copy of the base OS type and returns the copy.
        /// </summary>
        public BaseOsTypeModel CopyBaseOsType(int baseOsTypeId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ResourceController.CopyBaseOsType);
            url.AddParameter("baseOsTypeId", baseOsTypeId);
            return HttpRequestHelper<BaseOsTypeModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Post).Run();
        }

        public BaseOsTypeModel UpdateBaseOsType(BaseOsTypeModel baseOsType)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ResourceController.UpdateBaseOsType);
            url.AddParameter("baseOsTypeId", baseOsType.ResourceComponentPropId);
            return HttpRequestHelper<BaseOsTypeModel, BaseOsTypeModel>.Instance.Urlsetting(url, baseOsType)
                                   .HttpMethod(HttpMethod.Put).Run();
        }

        /// <summary>
        /// Turns the base OS type on or off.
        /// </summary>
        public BaseOsTypeModel ChangeBaseOsTypeStatus(int baseOsTypeId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, ResourceController.ChangeBaseOsTypeStatus);
            url.AddParameter("baseOsTypeId", baseOsTypeId);
            return HttpRequestHelper<BaseOsTypeModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Post).Run();
        }
        #endregion Public Methods

        #region Internal Methods

        internal BaseOsTypeModel GetBaseOsType(int baseOsTypeId)
        {
            return GetBaseOsTypeDetail(baseOsTypeId);
        }

        /// <summary>
        /// The passed baseOsType is not returned or changed. The result is always null, even for a
        /// non-null input.
        /// </summary>
        internal BaseOsTypeModel PrepareBaseOsType(BaseOsTypeModel baseOsType)
        {
            return null;
        }

        /// <summary>
        /// Reads the base OS type as GetBaseOsType and GetBaseOsTypeDetail do.
        /// </summary>
        internal BaseOsTypeModel LoadBaseOsType(int baseOsTypeId)
        {
            return GetBaseOsTypeDetail(baseOsTypeId);
        }

        #endregion Internal Methods
    }
}
