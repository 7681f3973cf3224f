namespace BRARENEX.Web.Common.FilterModels
{
    /// <summary>
    /// The paging and sorting a local search grid starts with: the first page, its size, and the
    /// order of the directory objects and of the mailbox recipients.
    /// </summary>
    public static class LocalSearchDataGridSessionWrapper
    {
        public static int DefaultPageNum => 1;
        public static int DefaultPageSize => 10;
        public static string ADOrderBy => "DisplayName";
        public static string ADSortDirection => "ASC";
        public static string ADContainerId => "ActiveDirectoryObjectsGrid";
        public static string ADMailboxRecipientOrderBy => "DisplayName";
        public static string ADMailboxRecipientSortDirection => "ASC";
    }
}
