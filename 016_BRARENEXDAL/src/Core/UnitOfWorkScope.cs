namespace BRARENEX.DAL.Core
{
    /// <summary>
    /// Scope a unit of work is opened with, read-only or read/write; the members carry no behaviour
    /// of their own here.
    /// </summary>
    public enum UnitOfWorkScope
    {
        Read,
        Write
    }
}
