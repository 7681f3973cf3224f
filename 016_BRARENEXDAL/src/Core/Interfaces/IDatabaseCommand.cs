/*
 * Describes a database command that is filled with parameters and then run. The AddParameter
 * overloads take a name and a DbType plus any mix of value, direction, size and precision. Execute
 * returns an int, and ExecuteRecordset returns the rows as IDataRecord. FirstOrDefault and ToList
 * map rows to objects. The command is disposable, so it should be disposed after use.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Core.Interfaces
{
    public interface IDatabaseCommand : IDisposable
    {
        /// <summary>
        /// Each overload returns an IDbDataParameter; a caller can keep it to read an output
        /// parameter after running the command.
        /// </summary>
        IDbDataParameter AddParameter(string paramName, DbType paramType, object paramValue);
        IDbDataParameter AddParameter(string paramName, DbType paramType, ParameterDirection direction);
        IDbDataParameter AddParameter(string paramName, DbType paramType, object paramValue, ParameterDirection direction);
        IDbDataParameter AddParameter(string paramName, DbType paramType, ParameterDirection direction, int size);
        IDbDataParameter AddParameter(string paramName, DbType paramType, object paramValue, int size);
        IDbDataParameter AddParameter(string paramName, DbType paramType, object paramValue, int size, ParameterDirection direction);
        IDbDataParameter AddParameter(string paramName, DbType paramType, object paramValue, int size, byte precision);
        IDbDataParameter AddParameter(string paramName, DbType paramType, object paramValue, int size, byte precision, ParameterDirection direction);

        IList<IDataRecord> ExecuteRecordset();
        int Execute();

        T FirstOrDefault<T>() where T : new();
        /// <summary>
        /// ToList requires T to be a BusinessBaseObject with a parameterless constructor, while
        /// FirstOrDefault only requires the parameterless constructor.
        /// </summary>
        EntityCollection<T> ToList<T>() where T : BusinessBaseObject, new();


        object GetParameter(string p);

    }
}
