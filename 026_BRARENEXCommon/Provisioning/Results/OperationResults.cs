namespace BRARENEX.Common.Provisioning.Results
{
    /// <summary>
    /// Status codes and messages of the results the transactions return for a refused or missing
    /// record.
    /// </summary>
    public static class OperationResults
    {
        /// <summary>
        /// The data sent did not pass the transaction's checks.
        /// </summary>
        public const string ValidationErrors = "ValidationErrors";

        /// <summary>
        /// No active record has the id asked for.
        /// </summary>
        public const string RecordNotFound = "RecordNotFound";

        /// <summary>
        /// A composite resource was sent without resources.
        /// </summary>
        public const string NoResources = "A composite resource needs at least one resource.";
    }
}
