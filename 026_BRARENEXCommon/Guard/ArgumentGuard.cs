using System;

namespace BRARENEX.Common.Guard
{
    /// <summary>
    /// Checks of arguments.
    /// </summary>
    public static class ArgumentGuard
    {
        /// <summary>
        /// The value itself when it is set; throws <see cref="ArgumentNullException"/> naming the
        /// argument when it is null.
        /// </summary>
        public static T NotNull<T>(this T value, string argumentName) where T : class
        {
            if (value == null)
            {
                throw new ArgumentNullException(argumentName);
            }
            return value;
        }
    }
}
