namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    /// <summary>
    /// Flag values of an organization sync search.
    /// </summary>
    public static class SyncFlags
    {
        /// <summary>
        /// Lists every organization, whatever its sync state.
        /// </summary>
        public const string All = "All";
    }
}
