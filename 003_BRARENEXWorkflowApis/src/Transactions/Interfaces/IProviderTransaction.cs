using BRARENEX.Workflow.Apis.Models.Providers;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    ///     IProviderTransaction exposes methods to do providers transactions
    /// </summary>
    public interface IProviderTransaction
    {
        /// <summary>
        /// Lists provider types matching the search DTO.
        /// </summary>
        ProvidersDto GetProviderTypes(ProviderSearchDto providerType);

        /// <summary>
        /// To load the provider details
        /// </summary>
        /// <param name="providerId">The provider identifier</param>
        /// <returns></returns>
        ProviderDto GetProviderDetail(int providerId);

        /// <summary>
        /// The provider an owner's new resource is provisioned with; its Identity is HCAutoProvider when the
        /// caller is to pick it from the owner's holdings.
        /// </summary>
        ProviderDto SetupProvider(int ownerId, string provider);
    }
}
