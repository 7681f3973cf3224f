using System.Data;
using System.Data.Common;
using System.Linq;
using BRARENEX.DAL.Core.Data;
using Dapper;

namespace BRARENEX.DAL.Core
{
    public partial class UnitOfWorkScope
    {
        #region Reports

        /// <summary>
        /// Runs a procedure by name with the parameters as its named arguments (the PostgreSQL function of
        /// that name) and gives its rows as the first table of a data set.
        /// </summary>
        public DataSet ExecuteQuery(string procedureName, params DbParameter[] parameters)
        {
            var call = Db.ProcedureCall(procedureName + " " + string.Join(", ", (parameters ?? new DbParameter[0])
                .Select(p => "@" + Db.ParameterName(p.ParameterName))), false);
            var args = new DynamicParameters();
            foreach (var parameter in parameters ?? new DbParameter[0])
            {
                args.Add(Db.ParameterName(parameter.ParameterName), parameter.Value is System.DBNull ? null : parameter.Value, parameter.DbType);
            }
            var dataSet = new DataSet();
            using (var reader = Connection.ExecuteReader(call, args, Transaction))
            {
                dataSet.Load(reader, LoadOption.OverwriteChanges, "Table");
            }
            return dataSet;
        }

        #endregion
    }
}
