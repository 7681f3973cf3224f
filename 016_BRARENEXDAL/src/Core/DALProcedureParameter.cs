using System.Data;

namespace BRARENEX.DAL.Core
{
    /// <summary>
    /// One named parameter of a <see cref="CommonFunctions"/> procedure call.
    /// </summary>
    public class DALProcedureParameter
    {
        public string Name { get; set; }

        public DbType DbType { get; set; }

        public object Value { get; set; }

        public ParameterDirection Direction { get; set; }

        /// <summary>
        /// 0 when the type gives the size.
        /// </summary>
        public int Size { get; set; }

        public byte? Precision { get; set; }
    }
}
