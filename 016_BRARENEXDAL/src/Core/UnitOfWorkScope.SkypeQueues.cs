using BRARENEX.DAL.Entities;

namespace BRARENEX.DAL.Core
{
    /// <summary>
    /// The repositories SkypeQueueTransaction names on its unit of work.
    /// </summary>
    public partial class UnitOfWorkScope
    {
        public SkypeQueueRepository SkypeQueueRepository => new SkypeQueueRepository(this);

        public SkypeQueueEndpointMapRepository SkypeQueueEndpointMapRepository => new SkypeQueueEndpointMapRepository(this);
    }

    public class SkypeQueueRepository : Repository<SkypeQueue>
    {
        public SkypeQueueRepository(UnitOfWorkScope scope) : base(scope)
        {
        }

        /// <summary>
        /// A new row, written at once; what is set on it is written by the scope's SaveChanges.
        /// </summary>
        public SkypeQueue Create()
        {
            return Insert(new SkypeQueue { Created = System.DateTime.UtcNow });
        }

        /// <summary>
        /// Deletes the row of that id at once (committed); false when there is none.
        /// </summary>
        public new bool Delete(int id)
        {
            var row = GetById(id);
            if (row == null) return false;
            Delete(row);
            Commit();
            return true;
        }
    }

    public class SkypeQueueEndpointMapRepository : Repository<SkypeQueueEndpointMap>
    {
        public SkypeQueueEndpointMapRepository(UnitOfWorkScope scope) : base(scope)
        {
        }

        /// <summary>
        /// A new row, written at once; what is set on it is written by the scope's SaveChanges.
        /// </summary>
        public SkypeQueueEndpointMap Create()
        {
            return Insert(new SkypeQueueEndpointMap { Created = System.DateTime.UtcNow });
        }

        /// <summary>
        /// Deletes the row of that id at once (committed); false when there is none.
        /// </summary>
        public new bool Delete(int id)
        {
            var row = GetById(id);
            if (row == null) return false;
            Delete(row);
            Commit();
            return true;
        }
    }
}
