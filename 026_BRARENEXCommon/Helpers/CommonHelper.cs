namespace BRARENEX.Common.Helpers
{
    /// <summary>
    /// Small checks the panel's controllers share.
    /// </summary>
    public static partial class CommonHelper
    {
        /// <summary>
        /// True when value is set (not null).
        /// </summary>
        public static bool IsNotNull(object value)
        {
            return value != null;
        }
    }
}
