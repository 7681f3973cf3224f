namespace BRARENEX.Workflow.Apis.Resources
{
    /// <summary>
    /// The names of the objects the results speak of (the {0} of Messages.DoesNotExist).
    /// </summary>
    public static class Modules
    {
        public const string Mailbox = "Mailbox";

        public const string PublicFolder = "Public folder";
    }
}
