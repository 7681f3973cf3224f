/*
 * Declares starting VM operations for a provisioning server, and reading or fetching an IaaS
 * bucket file from Amazon. Both bucket calls take the same config DTO.
 */
using BRARENEX.Workflow.Apis.Models.Iaas;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IVirtualizationServicesTransaction
    {
        StatusDto CreateVmOperation(int provisioningserverid);

        IaasBucketFileDetailFromAmazonDto GetIaaSBucketFileDetailFromAmazon(IaasBucketFileConfigDto iaasBucket);

        StatusDto FetchIaaSBucketFileFromAmazon(IaasBucketFileConfigDto iaasBucket);
    }
}
