/*
 * Fulfils IRepository<OperationJobs> without touching the database. AddOrUpdate returns 0, Delete
 * does nothing, and Get and List return null, so callers receive a null collection rather than an
 * empty one.
 */
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Entities;

namespace BRARENEX.DAL.Repositories
{
    public class OperationJobsRepository : RepositoryBase, IRepository<OperationJobs>
    {
        public OperationJobsRepository(IDatabaseContext dbContext)
            : base(dbContext)
        {
        }

        public int AddOrUpdate(OperationJobs obj)
        {
            return 0;
        }

        public void Delete(int id, int deletedBy)
        {
        }

        public OperationJobs Get(int id)
        {
            return null;
        }

        public EntityCollection<OperationJobs> List(OperationJobs creteria)
        {
            return null;
        }
    }
}
