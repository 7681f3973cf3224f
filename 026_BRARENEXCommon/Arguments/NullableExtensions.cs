namespace BRARENEX.Common.Arguments
{
    /// <summary>
    /// Helpers of optional arguments.
    /// </summary>
    public static class NullableExtensions
    {
        /// <summary>
        /// The value, or the type's default (false, 0) when it is not set.
        /// </summary>
        public static T DefaultValue<T>(this T? value) where T : struct
        {
            return value.GetValueOrDefault();
        }
    }
}
