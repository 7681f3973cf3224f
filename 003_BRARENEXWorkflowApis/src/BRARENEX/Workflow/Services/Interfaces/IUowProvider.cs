using BRARENEX.DAL.Core;

namespace BRARENEX.Workflow.Services.Interfaces
{
    /// <summary>
    /// Opens the units of work the transactions and services work in.
    /// </summary>
    public interface IUowProvider
    {
        /// <summary>
        /// A new unit of work (joining the one open in the current flow, if any); disposing it without a commit
        /// rolls its writes back.
        /// </summary>
        UnitOfWorkScope CreateUnitOfWork();

        /// <summary>
        /// A new unit of work as the EF-style transactions take it (uow.GetDbSet&lt;T&gt;(),
        /// uow.SaveChanges()); the kernel tracks what is read and loads related rows on demand
        /// whatever the two switches say.
        /// </summary>
        UnitOfWork CreateUnitOfWorkScope(bool trackChanges = true, bool lazyLoading = true);
    }
}
