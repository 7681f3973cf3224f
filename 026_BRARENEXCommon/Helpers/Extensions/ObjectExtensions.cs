using System;

namespace BRARENEX.Common.Helpers.Extensions
{
    /// <summary>
    /// Conversions of loosely typed values (column values, settings) to a given type.
    /// </summary>
    public static class ObjectExtensions
    {
        /// <summary>
        /// The value as T; null and DBNull give default(T). Throws when the value does not convert.
        /// </summary>
        public static T To<T>(this object value)
        {
            return value.To(default(T));
        }

        /// <summary>
        /// The value as T, or defaultValue when it is null or DBNull.
        /// </summary>
        public static T To<T>(this object value, T defaultValue)
        {
            if (value == null || value is DBNull) return defaultValue;
            if (value is T typed) return typed;
            var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            if (type.IsEnum) return (T)Enum.ToObject(type, value);
            if (type == typeof(Guid)) return (T)(object)Guid.Parse(value.ToString());
            return (T)Convert.ChangeType(value, type);
        }
    }
}
