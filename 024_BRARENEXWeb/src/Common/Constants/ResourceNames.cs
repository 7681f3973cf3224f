namespace BRARENEX.Web.Common
{
    /// <summary>
    /// The resources (lower-case names) whose usage is summed without their protocol entries.
    /// </summary>
    public static class ResourceNames
    {
        public const string DISKSIZE = "disksize";

        public const string PAGINGSPACE = "pagingspace";
    }
}
