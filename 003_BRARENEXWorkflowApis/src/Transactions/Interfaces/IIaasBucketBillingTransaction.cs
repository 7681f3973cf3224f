/*
 * Contract for IaaS bucket billing: searching billing records, updating unidentified records for a
 * bucket file, and adding and searching VM usage data.
 */
using BRARENEX.Workflow.Apis.Models.Iaas;
using BRARENEX.Workflow.Apis.Models.Shared;

using BRARENEX.Workflow.Apis.Models.Virtualization;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IIaasBucketBillingTransaction

    {
        IaasBucketBillingsDto GetIaasBucketBilling(IaasBucketBillingSearchDto iaasBucketConfig);
        StatusDto UpdateUnidentifiedIaasBucketUdrs(UpdateIaasBucketBillingDto updateIaasBucket, IaasBucketFileDto iaaSBucketFileDto);
       
        /// <summary>
        /// Takes the same UpdateIaasBucketBillingDto as UpdateUnidentifiedIaasBucketUdrs, alongside
        /// the usage data.
        /// </summary>
        StatusDto AddVmUsageData(VmUsageDataDto vmUsageData, UpdateIaasBucketBillingDto updateIaasBucket);
        VmsUsageDataDtoDto GetVmUsageData(VmUsageDataDtoSearchDto vmUsageSerachDto);
    }
}
