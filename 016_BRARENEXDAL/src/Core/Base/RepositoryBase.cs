using System.Runtime.CompilerServices;
using BRARENEX.DAL.Core.Interfaces;

namespace BRARENEX.DAL.Core.Base
{    
    /// <summary>
    /// Gives derived repositories a shared database context, set once through the constructor.
    /// </summary>
    public class RepositoryBase
    {
        protected IDatabaseContext DbContext
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            // The setter is private, so the context cannot be swapped after construction; a null
            // context is stored as it is.
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RepositoryBase(IDatabaseContext dbContext)
        {
            DbContext = dbContext;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected string GetSystemName(string displayName)
        {
            return null;
        }
    }
}
