using BRARENEX.DAL.Entities;

namespace BRARENEX.DAL.Core
{
    /// <summary>
    /// The registered domains, TLDs, countries and states as the domain registration reaches them on
    /// its scope (uow.RegisteredDomainRepository), and the scope's CommitChanges.
    /// </summary>
    public partial class UnitOfWorkScope
    {
        public Repository<RegisteredDomains> RegisteredDomainRepository => Repository<RegisteredDomains>();

        public Repository<DomainTLDs> DomainTldRepository => Repository<DomainTLDs>();

        public Repository<Country> CountryRepository => Repository<Country>();

        public Repository<State> StateRepository => Repository<State>();

        /// <summary>
        /// Whether the scope, or the outermost scope it runs in, is disposed (its connection closed).
        /// </summary>
        public bool IsDisposed => _disposed || _root._disposed;

        public void CommitChanges()
        {
            Commit();
        }
    }
}
