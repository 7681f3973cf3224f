using BRARENEX.Workflow.Apis.Constants;

namespace BRARENEX.Workflow.Apis.Environment
{
    /// <summary>
    /// The back end's own settings the controllers hand on to the transactions.
    /// </summary>
    public static class ApiEnvironment
    {
        /// <summary>
        /// The key the kept secrets (the servers' passwords) are encrypted with.
        /// </summary>
        public static string Key => GlobalConstants.Key;
    }
}
