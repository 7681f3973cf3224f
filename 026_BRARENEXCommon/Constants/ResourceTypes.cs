namespace BRARENEX.Common.Constants
{
    /// <summary>
    /// Names of the resource types (menu items) whose rights and audit entries are kept.
    /// </summary>
    public static class ResourceTypes
    {
        /// <summary>
        /// Exchange / Office 365 public folders.
        /// </summary>
        public const string PublicFolder = "PublicFolder";
    }
}
