using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.ActiveDirectory
{
    /// <summary>
    /// Paged search filter for directory objects; the int filters default to zero when not posted.
    /// </summary>
    public class ActiveDirectoryObjectSearchModel:PaginationModel
    {
        public string SystemName { get; set; }
        public string DisplayName { get; set; }
        public string OrganizationalUnit { get; set; }
        public int OrganizationId { get; set; }
        public int OwnerId { get; set; }
        public int ServerRoleId { get; set; }
        public string SubOuName { get; set; }
        /// <summary>
        /// Text the objects are searched for.
        /// </summary>
        public string SearchText { get; set; }

        #region Grid
        /// <summary>
        /// How the grid of the objects shows: where it renders, its caption when empty, what it hides.
        /// </summary>
        public SearchType Type { get; set; }
        public string ContainerId { get; set; }
        public string EmptyDataMessage { get; set; }
        public bool IsHiddenSearchBox { get; set; }
        public bool IsHiddenBackButton { get; set; }
        public bool IsVirtualScroll { get; set; }
        public bool FlagShowAlias { get; set; }
        public string OrganizationName { get; set; }
        public int PageCount { get; set; }
        #endregion
    }
}
