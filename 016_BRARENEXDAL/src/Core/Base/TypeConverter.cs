using System;

namespace BRARENEX.DAL.Core.Base
{
    /// <summary>
    /// Reads column values that may be DBNull: null and DBNull give the type's default (0, null,
    /// false).
    /// </summary>
    public static class TypeConverter
    {
        public static int ObjectToInt(object value)
        {
            return IsNull(value) ? 0 : Convert.ToInt32(value);
        }

        public static string ObjectToString(object value)
        {
            return IsNull(value) ? null : Convert.ToString(value);
        }

        public static bool ObjectToBool(object value)
        {
            return !IsNull(value) && Convert.ToBoolean(value);
        }

        private static bool IsNull(object value)
        {
            return value == null || value is DBNull;
        }
    }
}
