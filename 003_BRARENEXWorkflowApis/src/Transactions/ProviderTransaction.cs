using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Providers;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using Newtonsoft.Json;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Implements IProviderTransaction; the provider types come from the database, while the detail
    /// lookup returns null for every input, so callers must handle a null result.
    /// </summary>
    public class ProviderTransaction : TransactionBase, IProviderTransaction
    {
        /// <summary>
        /// The providers by name, of the search's role and type when they are given.
        /// </summary>
        public ProvidersDto GetProviderTypes(ProviderSearchDto providerType)
        {
            providerType = providerType ?? new ProviderSearchDto();
            using (var scope = new UnitOfWorkScope(true))
            {
                var providers = scope.Repository<DAL.Entities.Providers>()
                    .Where(p => (string.IsNullOrEmpty(providerType.RoleName) || p.RoleName == providerType.RoleName)
                                && (string.IsNullOrEmpty(providerType.ProviderType) || p.ProviderType == providerType.ProviderType))
                    .OrderBy(p => p.DisplayName).ToList();
                return new ProvidersDto { ProviderTypes = AutoMapper.Mapper.Map<List<ProviderDto>>(providers), IsSuccess = true };
            }
        }
        /// <summary>
        /// providerId is never read; any number, including zero or negative, yields null.
        /// </summary>
        public ProviderDto GetProviderDetail(int providerId)
        {
            return null;
        }

        /// <summary>
        /// The provider asked for, or HCAutoProvider when none is named.
        /// </summary>
        public ProviderDto SetupProvider(int ownerId, string provider)
        {
            return new ProviderDto { Identity = string.IsNullOrEmpty(provider) ? "HCAutoProvider" : provider };
        }
    }
}
