namespace BRARENEX.Workflow.Apis.Utils
{
    /// <summary>
    /// Names and texts of the quota and dynamic reports.
    /// </summary>
    public static class ConstantHelper
    {
        /// <summary>
        /// The resources the quota reports count (their ResourceName / QuotaResourceCode).
        /// </summary>
        public static class QuotaResources
        {
            public const string AppDays = "AppDays";
            public const string Branches = "Branches";
            public const string EmailReports = "EmailReports";
            public const string ExportReports = "ExportReports";
            public const string FollowupPages = "FollowupPages";
            public const string GloabalDatabases = "GloabalDatabases";
            public const string HubDatabases = "HubDatabases";
            public const string Interfaces = "Interfaces";
            public const string OrderForms = "OrderForms";
            public const string WorkflowUsers = "WorkflowUsers";
            public const string Web2Forms = "Web2Forms";
            public const string ExposedMails = "ExposedMails";
        }

        /// <summary>
        /// An answer's Status.
        /// </summary>
        public static class ActionStatus
        {
            public const string Success = "Success";
            public const string Warning = "Warning";
        }

        public static class ResponseMessages
        {
            public const string DeleteDynamicReportSuccessMessage = "Report filter deleted successfully";
            public const string DeleteDynamicReportFailMessage = "Report filter not found";
        }

        /// <summary>
        /// A list's sort direction as the search sends it.
        /// </summary>
        public static class SortDirections
        {
            public const string Ascending = "ASC";
            public const string Descending = "DESC";
        }
    }
}
