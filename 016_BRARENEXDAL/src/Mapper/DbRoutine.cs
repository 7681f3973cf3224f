using System.Data;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Core.Data;

namespace BRARENEX.DAL.Mapper
{
    /// <summary>
    /// One procedure call of a <see cref="DbOperation"/>, with its named parameters.
    /// </summary>
    public class DbRoutine : ProcedureCommand
    {
        public DbRoutine(UnitOfWorkScope scope, string routineName)
            : base(scope, routineName)
        {
        }

        public IDbDataParameter AddInParameter(string name, DbType type, object value)
        {
            return AddParameter(name, type, value);
        }

        /// <summary>
        /// An output, filled after the call from the function's result column of the same name.
        /// </summary>
        public IDbDataParameter AddOutParameter(string name, DbType type, int size)
        {
            return AddParameter(name, type, ParameterDirection.Output, size);
        }
    }
}
