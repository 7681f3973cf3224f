namespace BRARENEX.DAL.Core
{
    /// <summary>
    /// The names the transactions that hold a unit of work for their lifetime (_uow) call it by.
    /// </summary>
    public partial class UnitOfWork
    {
        public Repository<T> Repo<T>() where T : class, new()
        {
            return GenericRepository<T>();
        }

        public Repository<T> GetRepository<T>() where T : class, new()
        {
            return GenericRepository<T>();
        }

        public void Save()
        {
            SaveChanges();
        }
    }
}
