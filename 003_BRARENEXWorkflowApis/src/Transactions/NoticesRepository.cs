using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Managers.Databases.Repositories.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The notices (notification rows) written in the transaction's unit of work.
    /// </summary>
    public class NoticesRepository : INoticesRepository
    {
        private readonly UnitOfWorkScope _unitOfWork;

        public NoticesRepository(UnitOfWorkScope unitOfWork)
        {
            _unitOfWork = unitOfWork;
        }

        public void Add(Notification notice)
        {
            _unitOfWork.Repository<Notification>().Insert(notice);
        }
    }
}
