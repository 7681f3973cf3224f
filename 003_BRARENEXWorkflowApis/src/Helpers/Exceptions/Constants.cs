namespace BRARENEX.Workflow.Apis.Helpers.Exceptions
{
    /// <summary>
    /// What an HCException is logged under: the log file and the kinds of work.
    /// </summary>
    public static class Constants
    {
        public const string LogFileName = "BRARENEX.Workflow.Apis";

        public const string TypeDatabase = "Database";
    }
}
