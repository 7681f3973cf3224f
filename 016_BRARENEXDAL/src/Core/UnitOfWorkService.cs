namespace BRARENEX.DAL.Core
{
    /// <summary>
    /// Opens the units of work of the transactions that take them from a service: each is a
    /// <see cref="UnitOfWorkScope"/> (it joins the one open in the flow, if any).
    /// </summary>
    public class UnitOfWorkService
    {
        public UnitOfWorkScope Create()
        {
            return new UnitOfWorkScope();
        }

        /// <summary>
        /// A unit of work without the named data filters; the kernel applies no data filters, so
        /// every row is read as in <see cref="Create"/>.
        /// </summary>
        public UnitOfWorkScope CreateWithDisabledFilters(params string[] filterNames)
        {
            return new UnitOfWorkScope();
        }
    }
}
