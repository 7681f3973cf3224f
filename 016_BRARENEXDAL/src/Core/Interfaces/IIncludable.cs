namespace BRARENEX.DAL.Core.Interfaces
{
    /// <summary>
    /// An entity that loads a navigation property of its own when a read asks for it (Include).
    /// </summary>
    public interface IIncludable
    {
        void Include(string navigation, UnitOfWorkScope scope);
    }
}
