namespace BRARENEX.Common
{
    /// <summary>
    /// The outcome of an action the panel asked the back end for.
    /// </summary>
    public enum ActionStatus
    {
        Successful,
        Failed,
        /// <summary>
        /// The action failed with an error.
        /// </summary>
        Error,
        /// <summary>
        /// The action was refused and an alert was raised (a cloud account's keys refused).
        /// </summary>
        Alert
    }
}
