namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's add-ons (resources), base OS types and settings for adding a
    /// virtual machine (ResourceController, prefix "addons"; the base OS type and VM settings
    /// routes stand outside the prefix). A {placeholder} is filled by the client's parameter of
    /// that name.
    /// </summary>
    public static class ResourceController
    {
        public const string GetAllResources = "addons";
        public const string AddResource = "addons";
        public const string UpdateResource = "addons/{addonId}";
        public const string DeleteResource = "addons/{addonId}";
        public const string GetResourceDetails = "addons/{addonId}";
        public const string GetComponentProperties = "addons/components/{componentName}/properties";
        public const string GetAllBaseOsTypes = "virtualization/base-os-types";
        public const string GetBaseOsTypeDetails = "virtualization/base-os-types/{baseOsTypeId}";
        public const string DeleteBaseOsType = "virtualization/base-os-types/{baseOsTypeId}";
        public const string UpdateBaseOsType = "virtualization/base-os-types/{baseOsTypeId}";
        public const string CopyBaseOsType = "virtualization/base-os-types/{baseOsTypeId}/copy";
        public const string ChangeBaseOsTypeStatus = "virtualization/base-os-types/{baseOsTypeId}/enable-disable";
        public const string GetSettingsForAddingVm = "virtualization/vm-settings-for-add/{userid}";
        public const string GetAzureSettingsForAddingVm = "office365/{organizationid}/azure/vm-settings-for-add/{userid}";
        public const string GetAmazonSettingsForAddingVm = "amazon/vm-settings-for-add/{userid}";
    }
}
