using System;
using System.Data;

namespace BRARENEX.DAL.Helpers
{
    /// <summary>
    /// A procedure to read and the code that reads its rows, for <see cref="DALAgent.ExecuteSPReader"/>.
    /// </summary>
    public class DalReaderCallback
    {
        public DalReaderCallback(Action<IDataReader> read, DBKeysEnum procedure)
        {
            Read = read;
            Procedure = procedure;
        }

        public Action<IDataReader> Read { get; private set; }

        public DBKeysEnum Procedure { get; private set; }
    }
}
