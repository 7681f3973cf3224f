using System;
using System.Linq;

namespace BRARENEX.DAL.Core
{
    public partial class UnitOfWorkScope
    {
        /// <summary>
        /// The domain service of an interface (IMenuService, …): the class of the interface's
        /// assembly that implements it, made on this unit of work.
        /// </summary>
        public TService GetService<TService>() where TService : class
        {
            return CreateRepository<TService>();
        }

        /// <summary>
        /// Starts the transaction the work that follows runs in. A unit of work is always in one
        /// (it begins at the scope's start and after each commit), so the work simply joins it;
        /// EndTransaction commits it.
        /// </summary>
        public void CreateTransaction()
        {
            ThrowIfDisposed();
        }
    }
}
