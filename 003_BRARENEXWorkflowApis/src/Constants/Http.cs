namespace BRARENEX.Workflow.Apis.Constants
{
    /// <summary>
    /// The status messages the routes answer with their results.
    /// </summary>
    public static class Http
    {
        public static class Success
        {
            public const string RecordsFetchedSuccess = "The records were fetched.";
            public const string NoRecordsFetchedNoDataSuccess = "No records were found.";
            public const string RecordsFetchedNoDataSuccess = "The record has no data.";
        }

        public static class Errors
        {
            public const string SomeErrorOccured = "Some error occurred";
        }
    }

    /// <summary>
    /// The names the management operations give the objects they act on.
    /// </summary>
    public static class ManagementModuleNames
    {
        public const string ExchangePublicFolder = "ExchangePublicFolder";
    }
}
