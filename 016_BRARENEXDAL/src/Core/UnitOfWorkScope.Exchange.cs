using BRARENEX.DAL.Entities;

namespace BRARENEX.DAL.Core
{
    /// <summary>
    /// The repositories the Exchange rule transactions name on their unit of work.
    /// </summary>
    public partial class UnitOfWorkScope
    {
        public Repository<Resource> Resources => Repository<Resource>();

        public Repository<ServerRoles> ServerRoles => Repository<ServerRoles>();

        public Repository<ExchangeJournalRule> ExchangeJournalRules => Repository<ExchangeJournalRule>();
    }
}
