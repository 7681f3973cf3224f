namespace BRARENEX.Workflow.Apis.Constants
{
    /// <summary>
    /// Reasons the transactions answer with a status, shared by their members.
    /// </summary>
    public static class Shared
    {
        /// <summary>
        /// The reason given with a record that was found.
        /// </summary>
        public const string FoundMsg = "Found";
    }
}
