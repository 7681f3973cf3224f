/*
 * Contract for IaaS bucket configurations and their files: saving, listing, reading and deleting
 * configs, unzipping and checking bucket files, and updating billing data from an
 * IaasBucketFileMergeDto.
 */
using BRARENEX.Workflow.Apis.Models.Iaas;

using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IIaasBucketConfigTransaction

    {
        /// <summary>
        /// SaveIaasBucketConfig and AddUpdateIaasBucketConfig take the same DTO; the first returns
        /// the config, the second only a status.
        /// </summary>
        IaasBucketConfigDto SaveIaasBucketConfig(IaasBucketConfigDto iaasBucketConfig);
        IaasBucketConfigsDto GetAllIaasBucketConfigs(IaasBucketConfigSearchDto iaasBucketConfig);
        IaasBucketConfigDto GetIaasBucketConfigDetails(int bucketId);
        StatusDto DeleteIaasBucketConfig(int bucketId,int apiUserId);
        StatusDto AddUpdateIaasBucketConfig(IaasBucketConfigDto iaasBucketConfig);
        StatusDto UnzipBucketFile(IaasBucketFileConfigDto iaasBucket);
        bool CheckFileExists(string filePath);
        IaasBucketFilesDto GetAllIaasBucketFiles(IaasBucketFileSearchDto iaasBucketFile2SearchDto);
        /// <summary>
        /// The file lookup is by file name, and iaasbacketconfigId defaults to 0 when omitted.
        /// </summary>
        IaasBucketFileDto GetIaasBucketFileDetails(string fileName, int iaasbacketconfigId = 0);
        IaasBucketFileDto AddUpdateIaasBucketFile(IaasBucketFileDto iaaSBucketFile2Dto);
        StatusDto UpdateIaasBillingData(IaasBucketFileMergeDto mergeDto);
    }
}
