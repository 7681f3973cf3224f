namespace BRARENEX.DAL.EntityFramework
{
    /// <summary>
    /// How a new unit of work stands to the one already open (new UnitOfWorkScope(option)):
    /// joining it or asking for its own. There is one database, so the kernel's scope takes it as
    /// its context argument.
    /// </summary>
    public enum DbContextScopeOption
    {
        JoinExisting = 0,
        RequiresNew = 1
    }
}
