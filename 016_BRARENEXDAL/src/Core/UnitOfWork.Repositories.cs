using System;
using System.Linq;

namespace BRARENEX.DAL.Core
{
    /// <summary>
    /// unitOfWork.Repository&lt;IXRepository&gt;(): the hand-written repository of an IXRepository
    /// interface (the class of the interface's assembly that implements it), made with the scope
    /// its caller works in. An entity type goes to UnitOfWork.Repository&lt;T&gt;() itself.
    /// </summary>
    public static class UnitOfWorkRepositories
    {
        public static TRepository Repository<TRepository>(this UnitOfWork unitOfWork) where TRepository : class
        {
            var type = typeof(TRepository).Assembly.GetTypes()
                .First(t => t.IsClass && !t.IsAbstract && typeof(TRepository).IsAssignableFrom(t));
            return (TRepository)Activator.CreateInstance(type);
        }
    }
}
