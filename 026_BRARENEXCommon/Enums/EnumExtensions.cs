using System;
using System.ComponentModel;
using System.Reflection;

namespace BRARENEX.Common.Enums
{
    /// <summary>
    /// Helpers of enum values.
    /// </summary>
    public static class EnumExtensions
    {
        /// <summary>
        /// The value's [Description] text, or its name when it has none.
        /// </summary>
        public static string ToDescriptionString(this Enum value)
        {
            var name = value.ToString();
            var field = value.GetType().GetField(name);
            var description = field != null ? field.GetCustomAttribute<DescriptionAttribute>() : null;
            return description != null ? description.Description : name;
        }
    }
}
