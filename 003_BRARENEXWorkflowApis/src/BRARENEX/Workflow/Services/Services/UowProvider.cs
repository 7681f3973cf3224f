using BRARENEX.DAL.Core;
using BRARENEX.Workflow.Services.Interfaces;

namespace BRARENEX.Workflow.Services.Services
{
    /// <summary>
    /// Opens units of work on the data kernel's <see cref="UnitOfWorkScope"/>.
    /// </summary>
    public class UowProvider : IUowProvider
    {
        public UnitOfWorkScope CreateUnitOfWork()
        {
            return new UnitOfWorkScope();
        }

        public UnitOfWork CreateUnitOfWorkScope(bool trackChanges = true, bool lazyLoading = true)
        {
            return new UnitOfWork(new UnitOfWorkScope());
        }
    }
}
