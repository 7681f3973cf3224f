namespace BRARENEX.DAL.Core
{
    /// <summary>
    /// Integer values with a meaning of their own.
    /// </summary>
    public static class IntegerConstant
    {
        /// <summary>
        /// No id: what a failed save returns and what an unset id holds.
        /// </summary>
        public const int DefaultValue = 0;
    }
}
