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
    }
}
