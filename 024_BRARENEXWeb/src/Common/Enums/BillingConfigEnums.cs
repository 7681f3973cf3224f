namespace BRARENEX.Web.Common.Enums
{
    /// <summary>
    /// What a change written to the panel's log did.
    /// </summary>
    public enum LogTypes
    {
        Add = 1,
        Update = 2,
        Delete = 3
    }

    /// <summary>
    /// The parts of the owner's billing configuration a page shows.
    /// </summary>
    public enum ConfigEnum
    {
        /// <summary>
        /// Billing, tax and gateways turned on or off.
        /// </summary>
        Config = 1,
        /// <summary>
        /// The default and gateway currency with the exchange rate.
        /// </summary>
        Currency = 2
    }

    /// <summary>
    /// Whether a record is in use.
    /// </summary>
    public enum ActivationStatus
    {
        NotActivated = 0,
        Activated = 1
    }
}
