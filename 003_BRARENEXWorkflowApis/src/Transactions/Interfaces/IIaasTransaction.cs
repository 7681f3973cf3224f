/*
 * Contract supplying IaaS metadata and wizard controls. It also repeats five bucket configuration
 * members of IIaasBucketConfigTransaction, with the id parameter named reportId.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Iaas;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Virtualization;
using BRARENEX.DAL.Core.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IIaasTransaction

    {
        /// <summary>
        /// inputConfigsDto is optional and defaults to null in both metadata members; the OS
        /// template form also takes the server configurations as a JSON string.
        /// </summary>
        IaasConfigMetaDataDto GetIaasMetaData(string iaasName, string roleName, IaasConfigsDto inputConfigsDto = null);
        IaasConfigMetaDataDto GetIaasOSTempMetaData(string iaasName, string roleName, string jsonServerConfigurations, IaasOSTempConfigsDto inputConfigsDto = null);
        IaasBucketConfigDto SaveIaasBucketConfig(IaasBucketConfigDto iaasBucketConfig);
        IaasBucketConfigsDto GetAllIaasBucketConfigs(IaasBucketConfigSearchDto iaasBucketConfig);
        IaasBucketConfigDto GetIaasBucketConfigDetails(int reportId);
        StatusDto DeleteIaasBucketConfig(int reportId, int apiUserId);
        StatusDto AddUpdateIaasBucketConfig(IaasBucketConfigDto iaasBucketConfig);
        /// <summary>
        /// The options of the wizard's first step (Amazon regions, VMware infrastructures).
        /// </summary>
        IEnumerable<DynamicCtrl> GetIaasConfigs(IaasConfigsDto inputConfigsDto);
        /// <summary>
        /// Returns DynamicCtrl items like GetIaasConfigs, but from an IaasOSTempConfigsDto.
        /// </summary>
        IEnumerable<DynamicCtrl> GetIaasOSTempConfigs(IaasOSTempConfigsDto inputConfigsDto);
    }
}
