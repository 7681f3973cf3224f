using System.Data;

namespace BRARENEX.DAL.Helpers
{
    /// <summary>
    /// A parameter of a <see cref="DALAgent"/> call.
    /// </summary>
    public interface IDalParameter : IDbDataParameter
    {
    }
}
