namespace BRARENEX.Web.Common.Constants
{
    /// <summary>
    /// The messages the mailbox pages show after an add, an update or a refused operation.
    /// </summary>
    public static class SiteKeys
    {
        public const string AddedMessage = "The record has been added successfully.";
        public const string UpdatedMessage = "The record has been updated successfully.";
        public const string AlreadyExistMessage = "The record already exists.";
        public const string OperationFailedMessage = "The operation failed.";
        public const string DefaultSorryMessage = "Sorry, something went wrong. Please try again.";
        public const string NeedAdmintoveruleMessage = "An administrator is needed to overrule this.";
        public const string NeedOwnerroleMessage = "The owner role is needed for this.";
    }
}
