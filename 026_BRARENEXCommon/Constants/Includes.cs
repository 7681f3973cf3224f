namespace BRARENEX.Common.Constants
{
    /// <summary>
    /// What a licence may include.
    /// </summary>
    public static class Includes
    {
        /// <summary>
        /// The modules a licence entitles a user to, by their codes.
        /// </summary>
        public static class Modules
        {
            public const string ExchangeIntegrity = "ExchangeIntegrity";
        }
    }
}
