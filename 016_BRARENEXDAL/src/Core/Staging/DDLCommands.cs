using System;

namespace BRARENEX.DAL
{
    /// <summary>
    /// Pieces of the data definition statements the staging tables are made with.
    /// </summary>
    public static class DDLCommands
    {
        /// <summary>
        /// The PostgreSQL type of a column that holds values of the given .NET type; text for any
        /// other.
        /// </summary>
        public static string GetSqlTypeMapper(Type type)
        {
            switch (Type.GetTypeCode(Nullable.GetUnderlyingType(type) ?? type))
            {
                case TypeCode.Boolean: return "boolean";
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.Int16: return "smallint";
                case TypeCode.UInt16:
                case TypeCode.Int32: return "integer";
                case TypeCode.UInt32:
                case TypeCode.Int64: return "bigint";
                case TypeCode.UInt64:
                case TypeCode.Decimal: return "numeric";
                case TypeCode.Single: return "real";
                case TypeCode.Double: return "double precision";
                case TypeCode.DateTime: return "timestamp";
                default: return "text";
            }
        }
    }
}
