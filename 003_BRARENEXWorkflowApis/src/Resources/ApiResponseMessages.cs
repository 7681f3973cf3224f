namespace BRARENEX.Workflow.Apis.Resources
{
    /// <summary>
    /// Texts of the SharePoint users' answers, by subject.
    /// </summary>
    public static class ApiResponseMessages
    {
        public static class SharePointUser
        {
            public const string SuccessAdd = "The SharePoint user was added.";
            public const string SuccessGet = "The SharePoint user was found.";
            public const string SuccessGetNoresult = "No SharePoint user was found.";
            public const string SuccessDelete = SharePointMessages.UserDeleted;
            public const string SuccessDeleteNoresult = SharePointMessages.UserNotFound;
            public const string SuccessUpdateProfile = "The SharePoint user was updated.";
            public const string Duplicate = "The user is a user of the site already.";
            public const string DuplicateDisplayName = "Another user of the site has that display name.";
            public const string UnknownFailed = "The SharePoint user could not be handled.";
        }

        public static class SharePoint
        {
            public const string AdminUserLogin = "The site has no administrator login and password.";
            public const string AdminUserLoginNotPresent = "The site's administrator login or password is wrong.";
        }
    }

    /// <summary>
    /// Texts named by a transaction's outcome code (TransactionStatus), read by that name.
    /// </summary>
    public static class MessagesAndLabelResources
    {
        public const string Failed = Messages.Failure;
        public const string NotFound = "There is no such item.";
        public const string BadRequest = "The request is not valid.";
        public const string DataDuplication = "An item with these details exists already.";
        public const string MaxLimit = "The owner's plans allow no more of these.";
        public const string InvalidServerRole = SharePointMessages.NotASharePointRole;

        /// <summary>
        /// The text of that name (the texts are English, whatever the culture), or the name itself when there is none.
        /// </summary>
        public static string ReadResourceByName(string name, string culture)
        {
            var field = typeof(MessagesAndLabelResources).GetField(name ?? string.Empty);
            return field == null ? name : (string)field.GetValue(null);
        }
    }
}
