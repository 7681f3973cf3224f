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

        /// <summary>
        /// The first kept key pair the predicate matches, or null; exclude leaves out its content.
        /// </summary>
        BRARENEX.DAL.Entities.GenericTableUtility FirstOrDefault(System.Linq.Expressions.Expression<System.Func<BRARENEX.DAL.Entities.GenericTableUtility, bool>> predicate, bool exclude = false);

        void Insert(BRARENEX.DAL.Entities.GenericTableUtility keyValuePair);
    }
}
