namespace BRARENEX.Common.Constants
{
    /// <summary>
    /// The alerts a panel page shows after a change.
    /// </summary>
    public static partial class MessageConstants
    {
        public const string SAVED = "Saved.";
        public const string SAVE_FAILED = "It could not be saved.";
        public const string UPDATED = "Updated.";
        public const string UPDATE_FAILED = "It could not be updated.";
        public const string USERPRINCIPALNAME_DELETED = "Deleted.";
        public const string USERPRINCIPALNAME_NOT_DELETED = "It could not be deleted.";
        public const string RECIPIENT_SAVED = "The members are saved.";
        public const string NORECIPIENT_SAVED = "No new member was chosen.";
        public const string RECIPIENT_NODATA = "The members could not be saved.";
        public const string ADD_EXCHANGE_RESOURCE_MAILBOX_FAILED = "The resource mailbox could not be added.";
        public const string ADD_EXCHANGE_RESOURCE_MAILBOX_DEFAULT_MESSAGE = "Changes to the resource mailbox may take a few minutes to apply.";
        public const string REMOVE_ARCHIVE_MAILBOX_FIRST = "Remove the mailbox's archive mailbox first.";
        public const string WIDGET_SETTING_NO_POWERSHLL_SUPPORT = "These settings can't be changed over this connection to Microsoft.";
    }
}
