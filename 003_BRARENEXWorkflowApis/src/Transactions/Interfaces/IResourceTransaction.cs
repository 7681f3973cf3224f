/*
 * Declares the resource catalogue calls: resources and their component properties, and base OS
 * types. It also covers the settings needed before adding a VM, on-premises, on Azure or on
 * Amazon. A name availability check is scoped to an owner.
 */
using BRARENEX.Workflow.Apis.Models.Resource;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IResourceTransaction
    {
        ResourcesDto GetAllResources(ResourceSearchDto resourceSearchDetails);

        ResourceComponentDto GetAllResourceComponentProps(BaseOsSearchDto baseOsType);

        AddUpdateResourceDto AddResource(AddUpdateResourceDto resource);

        StatusDto UpdateResource(AddUpdateResourceDto vlan);

        StatusDto DeleteResource(int userId, int apiUserId);

        /// <summary>
        /// A caller that omits isComposite passes false.
        /// </summary>
        ResourceDto GetResourceDetails(int resourceId,int ownerId,bool isComposite=false);
        ResourceDto GetResourcBasiceDetails(int resourceId);

        BaseOsTypesDto GetBaseOsTypesList();

        StatusDto DeleteBaseOsType(int baseOsTypeId, int apiUserId);

        BaseOsTypeDto GetBaseOsTypeDetails(int resourceCompId);

        BaseOsTypeDto AddUpdateBaseOsType(BaseOsTypeDto baseOsTyeDetails, string flag="");

        VmAddSettingsDto GetSettingsForAddingVm(int ownerId);

        /// <summary>
        /// Unlike the Amazon form, the Azure settings also take an organization id.
        /// </summary>
        CloudVmAddSettingsDto GetAzureSettingsForAddingVm(int ownerId,int organizationId);

        CloudVmAddSettingsDto GetAmazonSettingsForAddingVm(int ownerId);

        StatusDto IsResourceNameAvailable(string resourceName, int ownerId);
    }
}
