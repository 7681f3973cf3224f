namespace BRARENEX.Common.Constants
{
    /// <summary>
    /// Values a model holds before it is filled in.
    /// </summary>
    public static class ModelConstant
    {
        /// <summary>
        /// An id that has not been chosen.
        /// </summary>
        public const int DEFAULT_INT_VALUE = 0;
    }
}
