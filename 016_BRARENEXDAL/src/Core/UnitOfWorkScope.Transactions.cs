namespace BRARENEX.DAL.Core
{
    public partial class UnitOfWorkScope
    {
        /// <summary>
        /// A new unit of work (joining the current one, when one is open), as the controllers open
        /// one around their calls.
        /// </summary>
        public static UnitOfWorkScope NewTransaction()
        {
            return new UnitOfWorkScope();
        }

        /// <summary>
        /// The unit of work of this scope, for the repositories made on it (scope.CreateUnitOfWork()).
        /// </summary>
        public UnitOfWorkScope CreateUnitOfWork()
        {
            return this;
        }
    }
}
