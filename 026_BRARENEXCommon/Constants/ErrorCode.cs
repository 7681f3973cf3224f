using System;
using System.ComponentModel;
using System.Reflection;

namespace BRARENEX.Common.Constants
{
    /// <summary>
    /// Texts of the <see cref="Enums.ErrorCode"/> values.
    /// </summary>
    public static class ErrorCode
    {
        /// <summary>
        /// The description of the error code with the given value; its name when it has no
        /// description, and the number itself when no code has that value.
        /// </summary>
        public static string GetEnumDescription(int value)
        {
            var code = (Enums.ErrorCode)value;
            var name = Enum.GetName(typeof(Enums.ErrorCode), code);
            if (name == null)
            {
                return value.ToString();
            }
            var description = typeof(Enums.ErrorCode).GetField(name).GetCustomAttribute<DescriptionAttribute>();
            return description != null ? description.Description : name;
        }
    }
}
