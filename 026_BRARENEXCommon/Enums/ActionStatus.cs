namespace BRARENEX.Common
{
    /// <summary>
    /// The outcome of an action the panel asked the back end for.
    /// </summary>
    public enum ActionStatus
    {
        Successful,
        Failed
    }
}
