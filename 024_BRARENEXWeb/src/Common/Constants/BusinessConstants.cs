namespace BRARENEX.Web.Common.Constants
{
    /// <summary>
    /// The names the Skype response queue pages read: session and cookie keys, form fields, role names, views and
    /// the grids' texts.
    /// </summary>
    public static class BusinessConstants
    {
        /// <summary>
        /// The cookie holding the signed-in user's role (encrypted with EncryptionPassPhrase), and the one holding
        /// the organization a partner belongs to.
        /// </summary>
        public const string role = "role";

        public const string EncryptionPassPhrase = "BRARENEX.role";

        public const string BelongToOrganizationId = "BelongToOrganizationId";

        /// <summary>
        /// The role names the queues are limited by organization for.
        /// </summary>
        public const string Customer = "Client";

        public const string Partner = "Reseller";

        /// <summary>
        /// Session keys: the organizations the user may pick, the call actions of response groups and workflows.
        /// </summary>
        public const string OrganizationsDataSource = "OrganizationsDataSource";

        public const string ResponseGroupActionTypes = "ResponseGroupActionTypes";

        public const string CallActionTypes = "CallActionTypes";

        /// <summary>
        /// The form field naming the queue a saved form changes (none or 0: a new queue).
        /// </summary>
        public const string CallActionId = "CallActionId";

        /// <summary>
        /// The column lists are ordered by unless asked otherwise.
        /// </summary>
        public const string OrderBy = "QueueId";

        /// <summary>
        /// The TempData key of the message the next page shows.
        /// </summary>
        public const string SuccessMessage = "SuccessMessage";

        public static class SortOrder
        {
            public const string Ascending = "asc";

            public const string Descending = "desc";
        }

        public static class LibraryGeneralMessages
        {
            public const string NoRecordsExists = "No response queue found.";

            public const string NoRecordsFoundMessageToDisplay = "No record found.";
        }

        /// <summary>
        /// The kinds of type items (TypeItem.TypeId).
        /// </summary>
        public enum TypeItemType
        {
            CallActionType = 1
        }

        /// <summary>
        /// The views of the response queue pages.
        /// </summary>
        public static class SkypeQueue
        {
            public const string SkypeResponseGroupGridPartialViewPath = "~/Views/SkypeResponseQueues/_SkypeResponseQueuesGrid.cshtml";

            public const string AddResponseGroupPartialViewPath = "~/Views/SkypeResponseQueues/AddResponseQueue.cshtml";

            public const string MembersControlPartial = "~/Views/SkypeResponseQueues/GetResponseGroups.cshtml";

            public const string MemberGridPartialView = "~/Views/SkypeResponseQueues/ListResponseGroups.cshtml";
        }
    }
}
