namespace BRARENEX.Common.Provisioning.Constants
{
    /// <summary>
    /// Texts of the name checks of the database workflows; {0} is the name.
    /// </summary>
    public static class ConstNotificationMessages
    {
        public const string DatabaseNameAvailable = "The database name is available.";

        public const string DatabaseNameAlreadyExist = "A database named {0} exists already.";

        public const string DatabaseUserNameAvailable = "The database user name is available.";

        public const string DatabaseUserNameAlreadyExist = "A database user named {0} exists already.";
    }
}
