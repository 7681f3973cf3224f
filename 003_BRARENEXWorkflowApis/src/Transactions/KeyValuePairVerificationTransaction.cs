using System;
using System.Linq;
using System.Linq.Expressions;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.KeyValuePairVerification;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The key pairs the host administrator keeps for the servers (table generictableutility).
    /// </summary>
    public class KeyValuePairVerificationTransaction : TransactionBase, IKeyValuePairVerificationTransaction
    {
        #region Key pairs

        /// <summary>
        /// The kept key pairs whose name holds the given name (all without one), by name.
        /// </summary>
        public KeyValuesPairVerificationDto GetAllKeyValuePairs(KeyValuePairVerificationDto keyValuePairDto)
        {
            var name = keyValuePairDto == null ? null : keyValuePairDto.KeyValuePairName;
            using (var scope = new UnitOfWorkScope(true))
            {
                var pairs = scope.Repository<GenericTableUtility>()
                    .Where(p => string.IsNullOrEmpty(name) || p.KeyValuePairName.IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0)
                    .OrderBy(p => p.KeyValuePairName).Select(p => AutoMapper.Mapper.Map<KeyValuePairVerificationDto>(p)).ToList();
                return new KeyValuesPairVerificationDto { KeyValuePairs = pairs, TotalRecords = pairs.Count, IsSuccess = true };
            }
        }

        /// <summary>
        /// Keeps the DTO's key pair (its content, else the file contents given) and answers it with
        /// its new id; the provider's keys, region, platform and role are not kept.
        /// </summary>
        public KeyValuePairVerificationDto CreateKeyValuePair(string accessKeyId, string secretKey, string regionName, string platformName, int roleId, KeyValuePairVerificationDto keyValuePairDto)
        {
            var keyValuePair = AutoMapper.Mapper.Map<GenericTableUtility>(keyValuePairDto);
            keyValuePair.KeyValuePairContent = keyValuePair.KeyValuePairContent ?? keyValuePairDto.FileContents;
            Insert(keyValuePair);
            keyValuePairDto.KeyValuePairId = keyValuePair.Id;
            keyValuePairDto.IsSuccess = true;
            return keyValuePairDto;
        }

        public GenericTableUtility FirstOrDefault(Expression<Func<GenericTableUtility, bool>> predicate, bool exclude = false)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var pair = scope.Repository<GenericTableUtility>().FirstOrDefault(predicate);
                if (pair != null && exclude)
                    pair.KeyValuePairContent = null;
                return pair;
            }
        }

        public void Insert(GenericTableUtility keyValuePair)
        {
            using (var scope = new UnitOfWorkScope())
            {
                scope.Repository<GenericTableUtility>().Insert(keyValuePair);
                scope.Commit();
            }
        }

        #endregion
    }
}
