namespace BRARENEX.Web.Common.ServiceClients
{
    #region References

    using BRARENEX.Common.Constants;
    using BRARENEX.Web.Models.CResource;
    using BRARENEX.Web.Models.Resource;
    using BRARENEX.Web.Models.Shared;

    #endregion References

    /// <summary>
    /// Client for virtual machine settings, resources and base operating system types. Every method
    /// always returns null.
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
            // The result is the same for any ownerId, including zero or negative values.
            return null;
        }

        /// <summary>
        /// Gets the azure add vm settings.
        /// </summary>
        /// <param name="ownerId">The owner identifier.</param>
        /// <returns></returns>
        public CloudVmAddSettingsModel GetAzureAddVmSettings(int ownerId,int organizationId)
        {
            return null;
        }

        /// <summary>
        /// Gets the amazon add vm settings.
        /// </summary>
        /// <param name="ownerId">The owner identifier.</param>
        /// <returns></returns>
        public CloudVmAddSettingsModel GetAmazonAddVmSettings(int ownerId)
        {
            // Unlike the Azure variant, this one takes no organization id. It also returns null.
            return null;
        }

        /// <summary>
        /// Gets all resources.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <returns></returns>
        public ResourcesModel GetAllResources(ResourceSearchModel model)
        {
            // The search model is not read, so paging or filters in it have no effect.
            return null;
        }

        /// <summary>
        /// Gets the base os types list.
        /// </summary>
        /// <returns></returns>
        public BaseOsTypesModel GetBaseOsTypesList()
        {
            return null;

        }

        /// <summary>
        /// Gets the base os type detail.
        /// </summary>
        /// <param name="baseOsTypeId">The base os type identifier.</param>
        /// <returns></returns>
        public BaseOsTypeModel GetBaseOsTypeDetail(int baseOsTypeId)
        {
            return null;

        }

        /// <summary>
        /// Gets all base os types.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns></returns>
        public ResourceComponentModel GetAllBaseOsTypes(BaseOsSearchModel input)
        {
            // This returns a ResourceComponentModel rather than BaseOsTypesModel, unlike
            // GetBaseOsTypesList.
            return null;

        }

        /// <summary>
        /// Deletes the base os type.
        /// </summary>
        /// <param name="resourceId">The resource identifier.</param>
        /// <returns></returns>
        public StatusModel DeleteBaseOsType(int resourceId)
        {
            // Despite the parameter name resourceId, this deletes a base OS type. The result is
            // always null.
            return null;

        }

        /// <summary>
        /// Adds the resource.
        /// </summary>
        /// <param name="resourceDetail">The resource detail.</param>
        /// <returns></returns>
        public AddUpdateResourceModel AddResource(AddUpdateResourceModel resourceDetail)
        {
            // This returns the add/update model rather than a status, and it is always null.
            return null;

        }

        /// <summary>
        /// Updates the resource.
        /// </summary>
        /// <param name="resourceDetail">The resource detail.</param>
        /// <returns></returns>
        public StatusModel UpdateResource(AddUpdateResourceModel resourceDetail)
        {
            return null;

        }

        /// <summary>
        /// Deletes the resource.
        /// </summary>
        /// <param name="resourceId">The resource identifier.</param>
        /// <returns></returns>
        public StatusModel DeleteResource(int resourceId)
        {
            return null;

        }

        /// <summary>
        /// Gets the resource detail.
        /// </summary>
        /// <param name="searchModel">The search model.</param>
        /// <returns></returns>
        public ResourceModel GetResourceDetail(ResourceSearchModel searchModel)
        {
            // This takes a search model rather than an id. The result is null whatever it holds.
            return null;

        }
        #endregion Public Methods

        #region Internal Methods

        internal BaseOsTypeModel GetBaseOsType(int baseOsTypeId)
        {
            return null;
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
        /// This returns null for every id, as GetBaseOsType and GetBaseOsTypeDetail do.
        /// </summary>
        internal BaseOsTypeModel LoadBaseOsType(int baseOsTypeId)
        {
            return null;
        }

        #endregion Internal Methods
    }
}
