namespace BRARENEX.DAL.Core
{
    public partial class UnitOfWorkScope
    {
        /// <summary>
        /// The outermost scope this one joined (itself when it joined none), which holds the transaction.
        /// </summary>
        internal UnitOfWorkScope Root => _root;
    }
}
