namespace BRARENEX.Common.Constants
{
    /// <summary>
    /// The messages the distribution-list calls answer a refusal or failure with.
    /// </summary>
    public static partial class MessageConstants
    {
        public const string NoRecords = "No such record.";
        public const string ListNotFound = "There is no such distribution list.";
        public const string NoAdministrator = "There is no such administrator.";
        public const string ModelInsufficientData = "The request does not name where the list is kept.";
        public const string EndpointCreationFailure = "The list's server could not be reached.";
        public const string ServerRoleNotFound = "The list's server role is not there.";
        public const string DataRetreivingError = "The list could not be read or changed.";
        public const string DatabaseInsertFailure = "The list could not be added.";
        public const string DatabaseUpdateFailure = "The list could not be updated.";
        public const string DatabaseDeleteFailure = "The list could not be deleted.";
    }
}
