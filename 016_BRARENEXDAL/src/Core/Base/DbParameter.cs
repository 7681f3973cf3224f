using System;
using BRARENEX.DAL.Core.Data;
using Npgsql;

namespace BRARENEX.DAL.Core.Base
{
    /// <summary>
    /// A parameter of a repository's procedure call, passed to the function by its name (a leading
    /// @ is dropped); a null value is sent as NULL.
    /// </summary>
    public class DbParameter : NpgsqlParameter
    {
        public DbParameter(string name, object value)
            : base(Db.ParameterName(name), value ?? DBNull.Value)
        {
        }
    }
}
