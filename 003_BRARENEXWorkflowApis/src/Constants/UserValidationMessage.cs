namespace BRARENEX.Workflow.Apis.Constants
{
    /// <summary>
    /// Messages of the user checks.
    /// </summary>
    public static class UserValidationMessage
    {
        public const string InvalidLegalNameMsg = "The user name is already taken.";
        public const string UserNotFound = "No user has this name.";
    }
}
