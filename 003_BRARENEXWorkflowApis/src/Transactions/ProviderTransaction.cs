using AutoMapper;
using BRARENEX.DAL.Core;
using BRARENEX.Workflow.Apis.Models.Providers;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using Newtonsoft.Json;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Implements IProviderTransaction; both lookups return null for every input, so callers must
    /// handle a null result.
    /// </summary>
    public class ProviderTransaction : TransactionBase, IProviderTransaction
    {
        public ProvidersDto GetProviderTypes(ProviderSearchDto providerType)
        {
            return null;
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
