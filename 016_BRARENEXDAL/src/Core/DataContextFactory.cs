namespace BRARENEX.DAL.Core
{
    /// <summary>
    /// The data context of a piece of work: a unit of work scope over the one database whose writes are kept when it
    /// ends.
    /// </summary>
    public static class DataContextFactory
    {
        public static UnitOfWorkScope CreateContext()
        {
            var scope = new UnitOfWorkScope();
            scope.SetAutoComplete();
            return scope;
        }
    }
}
