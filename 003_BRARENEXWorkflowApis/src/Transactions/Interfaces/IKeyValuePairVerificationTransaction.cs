using BRARENEX.Workflow.Apis.Models.KeyValuePairVerification;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Contract for storing and listing access key pairs by region and platform.
    /// </summary>
    public interface IKeyValuePairVerificationTransaction
    {
        KeyValuesPairVerificationDto GetAllKeyValuePairs(KeyValuePairVerificationDto keyValuePairDto);

        /// <summary>
        /// The key id, secret, region, platform and role are passed separately from the DTO that
        /// receives the result.
        /// </summary>
        KeyValuePairVerificationDto CreateKeyValuePair(string accessKeyId, string secretKey,string regionName,string platformName, int roleId, KeyValuePairVerificationDto keyValuePairDto);
    }
}
