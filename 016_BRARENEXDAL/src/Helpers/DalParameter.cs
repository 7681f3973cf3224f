using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Helpers
{
    /// <summary>
    /// A named procedure parameter as <see cref="DALAgent"/> creates it.
    /// </summary>
    public class DalParameter : DbParameter, IDalParameter
    {
        public DalParameter(string name, object value)
            : base(name, value)
        {
        }
    }
}
