using AutoMapper;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Contract for the mappers between two types the transactions build on demand.
    /// </summary>
    public interface IObjectMappingTransaction
    {
        IMapper CreateMap<TSource, TDestination>();
    }
}
