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
    }
}
