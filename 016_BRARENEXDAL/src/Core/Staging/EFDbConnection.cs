using System;
using System.Data.Common;
using BRARENEX.DAL.Core.Data;

namespace BRARENEX.DAL
{
    /// <summary>
    /// An open connection to the database for the span of a using block.
    /// </summary>
    public class EFDbConnection : IDisposable
    {
        private readonly DbConnection _connection;

        public EFDbConnection()
        {
            _connection = Db.CreateConnection();
            _connection.Open();
        }

        public void Dispose()
        {
            _connection.Dispose();
        }
    }
}
