using BRARENEX.Web.Common.FilterModels;

namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// A search of the recipients to choose from in a selection dialog: the form and field the choice
    /// goes back to, the paging and sorting, the filter, and the ids already chosen.
    /// </summary>
    public class UserMailboxRecipientsSearchModel
    {
        public string FormId { get; set; }
        public string ReturnProperty { get; set; }
        public string ContainerId { get; set; }
        public int PageNum { get; set; }
        public string OrderBy { get; set; }
        public string SortDirection { get; set; }
        public ActiveDirectoryFilterModel ADFiletrModel { get; set; }
        public bool IsHiddenBackButton { get; set; }
        public bool IsHiddenSearchBox { get; set; }
        public bool FlagShowAlias { get; set; }
        public int[] ExistingUserIdArray { get; set; }
    }
}
