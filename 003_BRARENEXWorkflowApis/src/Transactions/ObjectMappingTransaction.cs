using AutoMapper;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// A mapper between two types by their properties of the same name.
    /// </summary>
    public class ObjectMappingTransaction : IObjectMappingTransaction
    {
        public IMapper CreateMap<TSource, TDestination>()
        {
            return new MapperConfiguration(cfg => cfg.CreateMap<TSource, TDestination>()).CreateMapper();
        }
    }
}
