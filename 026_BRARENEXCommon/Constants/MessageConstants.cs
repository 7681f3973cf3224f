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
    }
}
